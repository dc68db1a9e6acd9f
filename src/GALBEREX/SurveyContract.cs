/*
 * Defines the data-contract types that the survey service reads from and writes to JSON. Surveys
 * carries a survey header, SrDetails carries one question with up to five answers, and Customer
 * carries a customer profile. Every property is a string, including dates and question numbers.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace NorleLin.GALBEREX
{
    public class SurveyContract
    {
    }

    /// <summary>
    /// srvSurvey fills these from ToString() of database columns, so the date text has whatever
    /// format ToString gives for the column's type.
    /// </summary>
    [DataContract]
    public class Surveys
    {
        [DataMember]
        public string Survey_ID { get; set; }
        [DataMember]
        public string Survey_Name { get; set; }

        [DataMember]
        public string Survey_NameAR { get; set; }

        [DataMember]
        public string Date_From { get; set; }

        [DataMember]
        public string Date_To { get; set; }
    }
    /// <summary>
    /// Each question has five fixed answer slots, each paired with an AR variant. When saving, an
    /// entry is skipped if QuestionNo or Answer1 is an empty string.
    /// </summary>
    [DataContract]
    public class SrDetails
    {
        [DataMember]
        public string QuestionNo { get; set; }
        [DataMember]
        public string Question { get; set; }
        [DataMember]
        public string QuestionAR { get; set; }
        [DataMember]
        public string QuestionType { get; set; }
        [DataMember]
        public string Answer1 { get; set; }
        [DataMember]
        public string Answer1AR { get; set; }
        [DataMember]
        public string Answer2 { get; set; }
        [DataMember]
        public string Answer2AR { get; set; }
        [DataMember]
        public string Answer3 { get; set; }
        [DataMember]
        public string Answer3AR { get; set; }
        [DataMember]
        public string Answer4 { get; set; }
        [DataMember]
        public string Answer4AR { get; set; }
        [DataMember]
        public string Answer5 { get; set; }
        [DataMember]
        public string Answer5AR { get; set; }

    }


    /// <summary>
    /// GetCustomer reads only MobileNo from the request as its lookup key. UpdateCustomer sends
    /// every field to the database.
    /// </summary>
    [DataContract]
    public class Customer
    {
        [DataMember]
        public string MobileNo { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Nationality { get; set; }
        [DataMember]
        public string PhoneNo { get; set; }
        [DataMember]
        public string Email { get; set; }
        [DataMember]
        public string Remarks { get; set; }
        [DataMember]
        public string DOB { get; set; }
        [DataMember]
        public string Sex { get; set; }
        [DataMember]
        public string Country { get; set; }
        [DataMember]
        public string City { get; set; }
        [DataMember]
        public string Area { get; set; }
        [DataMember]
        public string Type { get; set; }
    }
}
