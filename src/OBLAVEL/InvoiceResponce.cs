/*
 * Wraps an invoice list with the same Response_Code and Response_Message pair used by the CRM
 * wrappers; each property passes straight through to its field, and the list is null until a
 * caller assigns one.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace NorleLin.OBLAVEL
{
    public class InvoiceResponce
    {
        string response_code;
        string response_message;
        List<Invoice> invoices;
        [DataMember]
        public string Response_Code
        {
            get
            {
                return response_code;
            }
            set
            {
                response_code = value;
            }
        }
        [DataMember]
        public string Response_Message
        {
            get
            {
                return response_message;
            }
            set
            {
                response_message = value;
            }
        }

        [DataMember]
        public List<Invoice> Invoices { get => invoices; set => invoices = value; }
    }
}
