/*
 * Declares a sales register result shape made of two classes. A response envelope holds a status
 * code, a message and a list. A row type has 26 string properties, each wrapping a private backing
 * field. All values are typed as string, including dates, amounts and Qty, so any formatting or
 * parsing is left to whoever fills or reads the rows. Neither class carries [DataContract], and
 * nothing here populates them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Data.SqlClient;


namespace NorleLin.OBLAVEL
{
    /// <summary>
    /// Response envelope for sales register lookups. It has the same three members as
    /// StyleDataResponse; its list carries the sales register lines.
    /// </summary>
    public class SalesRegDataResponse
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
        /// The list is exposed under the name styleDatas, the same member name the style-data
        /// envelopes use, even though its items are SalesRegData.
        /// </summary>
        private List<SalesRegData> _styleDatas;

        [DataMember]

        public List<SalesRegData> styleDatas

        {
            get { return _styleDatas; }
            set { _styleDatas = value; }
        }
    }
    /// <summary>
    /// One sales register line; apart from MAPDS, whose field is _mapds, each backing field is the
    /// property name with a leading underscore.
    /// </summary>
    public class SalesRegData
    {
        private string _mapds;

        [DataMember]
        public string MAPDS
        {
            get { return _mapds; }
            set { _mapds = value; }
        }
        private string _DSG_DESC;

        [DataMember]
        public string DSG_DESC
        {
            get { return _DSG_DESC; }
            set { _DSG_DESC = value; }
        }
        private string _ART_DESC;

        [DataMember]
        public string ART_DESC
        {
            get { return _ART_DESC; }
            set { _ART_DESC = value; }
        }
        private string _LOT_COLOR;

        [DataMember]
        public string LOT_COLOR
        {
            get { return _LOT_COLOR; }
            set { _LOT_COLOR = value; }
        }

        private string _BRAND_DESC;

        [DataMember]
        public string BRAND_DESC
        {
            get { return _BRAND_DESC; }
            set { _BRAND_DESC = value; }
        }

        private string _COLECT_DESC;

        [DataMember]
        public string COLECT_DESC
        {
            get { return _COLECT_DESC; }
            set { _COLECT_DESC = value; }
        }

        private string _CONSIN;

        [DataMember]
        public string CONSIN
        {
            get { return _CONSIN; }
            set { _CONSIN = value; }
        }

        private string _LOC;

        [DataMember]
        public string LOC
        {
            get { return _LOC; }
            set { _LOC = value; }
        }

        private string _LCDESC1;

        [DataMember]
        public string LCDESC1
        {
            get { return _LCDESC1; }
            set { _LCDESC1 = value; }
        }

        private string _CUSTOMER;

        [DataMember]
        public string CUSTOMER
        {
            get { return _CUSTOMER; }
            set { _CUSTOMER = value; }
        }

        private string _CUSTNAME;

        [DataMember]
        public string CUSTNAME
        {
            get { return _CUSTNAME; }
            set { _CUSTNAME = value; }
        }

        /// <summary>
        /// PURDATE, like INVDATE and LASTDOCDATE, is plain text with no enforced format, so any
        /// ordering or comparison on it is by string.
        /// </summary>
        private string _PURDATE;

        [DataMember]
        public string PURDATE
        {
            get { return _PURDATE; }
            set { _PURDATE = value; }
        }

        private string _MARSP;

        [DataMember]
        public string MARSP
        {
            get { return _MARSP; }
            set { _MARSP = value; }
        }

        private string _MALATC;

        [DataMember]
        public string MALATC
        {
            get { return _MALATC; }
            set { _MALATC = value; }
        }

        /// <summary>
        /// ORGCOST has no [DataMember] attribute; TAX is the only other property in this class
        /// without one.
        /// </summary>
        private string _ORGCOST;

        public string ORGCOST
        {
            get { return _ORGCOST; }
            set { _ORGCOST = value; }
        }

        private string _INVNO;

        [DataMember]
        public string INVNO
        {
            get { return _INVNO; }
            set { _INVNO = value; }
        }

        private string _INVDATE;

        [DataMember]
        public string INVDATE
        {
            get { return _INVDATE; }
            set { _INVDATE = value; }
        }

        private string _LOCCLASSI;

        [DataMember]
        public string LOCCLASSI
        {
            get { return _LOCCLASSI; }
            set { _LOCCLASSI = value; }
        }

        private string _LOCSEG;

        [DataMember]
        public string LOCSEG
        {
            get { return _LOCSEG; }
            set { _LOCSEG = value; }
        }

        /// <summary>
        /// SALESAMT is text, so combining it with Qty or TAX requires the reader to parse each
        /// value; an empty or non-numeric string passes through unchanged.
        /// </summary>
        private string _SALESAMT;

        [DataMember]
        public string SALESAMT
        {
            get { return _SALESAMT; }
            set { _SALESAMT = value; }
        }

        private string _TAX;

        public string TAX
        {
            get { return _TAX; }
            set { _TAX = value; }
        }

        private string _SHIPTOCD;

        [DataMember]
        public string SHIPTOCD
        {
            get { return _SHIPTOCD; }
            set { _SHIPTOCD = value; }
        }

        private string _SHIPTONAME;

        [DataMember]
        public string SHIPTONAME
        {
            get { return _SHIPTONAME; }
            set { _SHIPTONAME = value; }
        }

        private string _LASTDOC;

        [DataMember]
        public string LASTDOC
        {
            get { return _LASTDOC; }
            set { _LASTDOC = value; }
        }

        private string _LASTDOCDATE;

        [DataMember]
        public string LASTDOCDATE
        {
            get { return _LASTDOCDATE; }
            set { _LASTDOCDATE = value; }
        }
        /// <summary>
        /// Qty is the last member and, like the rest, only stores and returns whatever string was
        /// assigned.
        /// </summary>
        private string _Qty;

        [DataMember]
        public string Qty
        {
            get { return _Qty; }
            set { _Qty = value; }
        }
    }
}
