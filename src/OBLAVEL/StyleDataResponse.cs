/*
 * Response envelope for style-data lookups, made of a status code, a message and a list of
 * StyleData rows. It is marked [DataContract], so all three members serialize under their property
 * names.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Data.SqlClient;


namespace NorleLin.OBLAVEL
{
    [DataContract]
    public class StyleDataResponse
    {
        private string _Response_Code;

        [DataMember]

        public string Response_Code
        {
            get { return _Response_Code; }
            set { _Response_Code = value; }
        }

        private string _Response_Message;

        [DataMember]

        public string Response_Message
        {
            get { return _Response_Message; }
            set { _Response_Message = value; }
        }

        /// <summary>
        /// Starts as null; the list exists only after a caller assigns one.
        /// </summary>
        private List<StyleData> _styleDatas;

        [DataMember]

        public List<StyleData> styleDatas
        {
            get { return _styleDatas; }
            set { _styleDatas = value; }
        }
    }

}
