/*
 * Carries the result of an employee lookup as serialized data members: a status code, a message,
 * and the list of employee records found.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorleLin.HR
{
    [DataContract]
    public class GetemployeeResponse
    {
        String _Response_Code;
        String _Response_Message;

        /// <summary>
        /// Left null when the lookup finds no rows or fails.
        /// </summary>
        List<employee> _employees;
       
        [DataMember]
        public String Response_Code { get { return _Response_Code; } set { _Response_Code = value; } }
        [DataMember]
        public String Response_Message { get { return _Response_Message; } set { _Response_Message = value; } }
        [DataMember]
        public List<employee> employees { get { return _employees; } set { _employees = value; } }
        
    }
}
