/*
 * Declares the request and response shapes for certificate, warranty, contact, and invoice data,
 * with every member typed as a string. Product and ProductStatus carry the DataContract attribute,
 * so only their DataMember properties are serialized. The response types pair Response_Code and
 * Response_Message with their payload. Dates, quantities, and prices travel as text, so parsing
 * them is left to whatever code consumes them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorleLin.OBLAVEL
{
    #region Contract

    /// <summary>
    /// Has no members; the contract types are declared beside it in this namespace.
    /// </summary>
    public class OblavelContract
    {

    }

    /// <summary>
    /// Holds a certificate number, a unique id, and customer details. Birthdate and Wedding_date
    /// are plain strings, so their format is whatever the sender uses.
    /// </summary>
    [DataContract]
    public class Product
    {
        /// <summary>
        /// Plain private backing fields; only the properties below carry DataMember.
        /// </summary>
        String _CertificateNo;
        String _unique_ID;
        String _Customer_name;
        String _Email_Id;
        String _Gender;
        String _Address;
        String _Birthdate;
        String _Wedding_date;

        [DataMember]
        public String CertificateNo { get { return _CertificateNo; } set { _CertificateNo = value; } }
        [DataMember]
        public String unique_ID { get { return _unique_ID; } set { _unique_ID = value; } }
        [DataMember]
        public String Customer_name { get { return _Customer_name; } set { _Customer_name = value; } }
        [DataMember]
        public String Email_Id { get { return _Email_Id; } set { _Email_Id = value; } }
        [DataMember]
        public String Gender { get { return _Gender; } set { _Gender = value; } }
        [DataMember]
        public String Address { get { return _Address; } set { _Address = value; } }
        [DataMember]
        public String Birthdate { get { return _Birthdate; } set { _Birthdate = value; } }
        [DataMember]
        public String Wedding_date { get { return _Wedding_date; } set { _Wedding_date = value; } }


    }

    /// <summary>
    /// Pairs a response code and message with a design number and its status text.
    /// </summary>
    [DataContract]
    public class ProductStatus
    {
        String _Response_Code;
        String _Response_Message;

        String _design_Number;
        String _Status;

        [DataMember]
        public String Response_Code { get { return _Response_Code; } set { _Response_Code = value; } }
        [DataMember]
        public String Response_Message { get { return _Response_Message; } set { _Response_Message = value; } }
        [DataMember]
        public String design_Number { get { return _design_Number; } set { _design_Number = value; } }
        [DataMember]
        public String Status { get { return _Status; } set { _Status = value; } }

    }


    /// <summary>
    /// Lacks the DataContract attribute, so a DataContractSerializer ignores the DataMember marks
    /// and serializes every public read-write property. Here that gives the same set of members,
    /// because every property is marked.
    /// </summary>
    public class WaranteeRequest
    {
        String _design_Number;
        String _Customer_name;
        String _Email_Id;
        String _code;
        String _unique_ID;


        [DataMember]
        public String design_Number { get { return _design_Number; } set { _design_Number = value; } }
        [DataMember]
        public String Customer_name { get { return _Customer_name; } set { _Customer_name = value; } }
        [DataMember]
        public String Email_Id { get { return _Email_Id; } set { _Email_Id = value; } }
        [DataMember]
        public String code { get { return _code; } set { _code = value; } }
        [DataMember]
        public String unique_ID { get { return _unique_ID; } set { _unique_ID = value; } }

    }
    /// <summary>
    /// Uses auto-properties instead of explicit backing fields. Like WaranteeRequest, it has no
    /// DataContract attribute, and its upper-case property names are the serialized names.
    /// </summary>
    public class Contact
    {
        [DataMember]
        public string CONTACTID { get; set; }
        [DataMember]
        public string CONTACTOWNER { get; set; }
        [DataMember]
        public string CONTACTNAME { get; set; }
        [DataMember]
        public string ADDRESS1 { get; set; }
        [DataMember]
        public string EMAIL { get; set; }
        [DataMember]
        public string POBOXNO { get; set; }
        [DataMember]
        public string MOBILE1 { get; set; }
        [DataMember]
        public string CITY { get; set; }
        [DataMember]
        public string COUNTRY { get; set; }
    }

    /// <summary>
    /// Wraps a list of Contact entries with a code and message, following the same pattern as the
    /// employee response.
    /// </summary>
    public class CrmResponce
    {
        String _Response_Code;
        String _Response_Message;

        /// <summary>
        /// Null until assigned; nothing here initializes it.
        /// </summary>
        List<Contact> _Contacts;
       
        [DataMember]
        public String Response_Code { get { return _Response_Code; } set { _Response_Code = value; } }
        [DataMember]
        public String Response_Message { get { return _Response_Message; } set { _Response_Message = value; } }
        [DataMember]
        public List<Contact> Contacts { get { return _Contacts; } set { _Contacts = value; } }
        
    }

    /// <summary>
    /// A flat invoice-line record. Quantity, list price, and document date are strings, so
    /// deserialization applies no numeric or date checks to them.
    /// </summary>
    public class Invoice
    {
        //SNO
        //ZOHOCONTACTID
        //LOCATION
        //TH_DOC_DATE
        //ERPINVOICENO
        //PRODUCTNAME
        //QTY
        //TH_CUR
        //LISTPRICE
        //UNIQUEID
        //PRODUCTCODE
        //ZOHOPRODUCTID
        //GOLDDETAILS
        //IMAGEVIEW

        String _SNO;
        String _ZOHOCONTACTID;
        String _LOCATION;
        String _TH_DOC_DATE;
        String _ERPINVOICENO;
        String _PRODUCTNAME;
        String _QTY;
        String _TH_CUR;
        String _LISTPRICE;
        String _UNIQUEID;
        String _PRODUCTCODE;
        String _ZOHOPRODUCTID;
        String _GOLDDETAILS;
        String _IMAGEVIEW;


        [DataMember]
        public String SNO { get { return _SNO; } set { _SNO = value; } }
        [DataMember]
        public String ZOHOCONTACTID { get { return _ZOHOCONTACTID; } set { _ZOHOCONTACTID = value; } }
        [DataMember]
        public String LOCATION { get { return _LOCATION; } set { _LOCATION = value; } }

        [DataMember]
        public String TH_DOC_DATE { get { return _TH_DOC_DATE; } set { _TH_DOC_DATE = value; } }

        [DataMember]
        public String ERPINVOICENO { get { return _ERPINVOICENO; } set { _ERPINVOICENO = value; } }

        [DataMember]
        public String PRODUCTNAME { get { return _PRODUCTNAME; } set { _PRODUCTNAME = value; } }

        [DataMember]
        public String QTY { get { return _QTY; } set { _QTY = value; } }

        [DataMember]
        public String TH_CUR { get { return _TH_CUR; } set { _TH_CUR = value; } }
        /// <summary>
        /// Kept as text, so any currency or decimal formatting passes through unchanged alongside
        /// TH_CUR.
        /// </summary>
        [DataMember]
        public String LISTPRICE { get { return _LISTPRICE; } set { _LISTPRICE = value; } }

        [DataMember]
        public String UNIQUEID { get { return _UNIQUEID; } set { _UNIQUEID = value; } }
        [DataMember]
        public String PRODUCTCODE { get { return _PRODUCTCODE; } set { _PRODUCTCODE = value; } }
        [DataMember]
        public String ZOHOPRODUCTID { get { return _ZOHOPRODUCTID; } set { _ZOHOPRODUCTID = value; } }
        [DataMember]
        public String GOLDDETAILS { get { return _GOLDDETAILS; } set { _GOLDDETAILS = value; } }
        /// <summary>
        /// The last of the members named in the field list above; it is serialized like the others.
        /// </summary>
        [DataMember]
        public String IMAGEVIEW { get { return _IMAGEVIEW; } set { _IMAGEVIEW = value; } }

    }


    #endregion
}
