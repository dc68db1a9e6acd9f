/*
 * Defines a style-data contract made of two classes. A response envelope holds a status code, a
 * message and a list. A row type exposes 16 string properties. Both classes are [DataContract], so
 * only members marked [DataMember] are serialized, and each appears under its property name, not
 * its backing field's name. Nothing here fills the objects, and all values, including price and
 * age, are kept as text.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Data.SqlClient;


namespace NorleLin.OBLAVEL
{
    [DataContract]
    public class StyleDataVDSResponse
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
        /// Serialized as styleDatas, the same member name StyleDataResponse uses for its list; it
        /// is null until a caller assigns one.
        /// </summary>
        private List<StyleDataVDS> _styleDatas;

        [DataMember]

        public List<StyleDataVDS> styleDatas
        {
            get { return _styleDatas; }
            set { _styleDatas = value; }
        }
    }

    [DataContract]

    public class StyleDataVDS
    {
        /// <summary>
        /// Backing field names differ from the public names, as with _StyleCode behind DSG_STYLEID.
        /// The wire name comes from the property, so renaming a field leaves the contract intact,
        /// but renaming a property changes it.
        /// </summary>
        private string _StyleCode;

        [DataMember]



        public string DSG_STYLEID
        {
            get { return _StyleCode; }
            set { _StyleCode = value; }
        }

        private string _ArtCd;

        [DataMember]


        public string DSG_ART_CODE
        {
            get { return _ArtCd; }
            set { _ArtCd = value; }
        }

        private string _ArtName;

        [DataMember]


        public string ART_DESC
        {
            get { return _ArtName; }
            set { _ArtName = value; }
        }

        private string _BrandCd;

        [DataMember]

        public string ST_BRAND
        {
            get { return _BrandCd; }
            set { _BrandCd = value; }
        }

        private string _BrandName;

        /// <summary>
        /// brand_desc is lower-case unlike its neighbours; data contract member names are
        /// case-sensitive, so clients must match this exact casing.
        /// </summary>
        [DataMember]


        public string brand_desc
        {
            get { return _BrandName; }
            set { _BrandName = value; }
        }

        private string _CollectionCd;

        [DataMember]


        public string ST_COLLN
        {
            get { return _CollectionCd; }
            set { _CollectionCd = value; }
        }

        private string _CollectionName;

        [DataMember]


        public string COLECT_DESC
        {
            get { return _CollectionName; }
            set { _CollectionName = value; }
        }

        private string _FileName;

        [DataMember]


        public string DSG_FILENAME
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        private string _Classification;

        [DataMember]


        public string DSG_Classification
        {
            get { return _Classification; }
            set { _Classification = value; }
        }

        private string _Color;

        [DataMember]

        public string DSG_Color
        {
            get { return _Color; }
            set { _Color = value; }
        }

        private string _BoM;

        [DataMember]


        public string DSG_BOM
        {
            get { return _BoM; }
            set { _BoM = value; }
        }


        /// <summary>
        /// DSG_TagPrice is stored as text, so whatever number formatting the filler used is sent
        /// unchanged.
        /// </summary>
        private string _TagPrice;

        [DataMember]


        public string DSG_TagPrice
        {
            get { return _TagPrice; }
            set { _TagPrice = value; }
        }

        private string _Age;

        [DataMember]


        public string DSG_Age
        {
            get { return _Age; }
            set { _Age = value; }
        }

        private string _Cat;

        [DataMember]


        public string DSG_CAT
        {
            get { return _Cat; }
            set { _Cat = value; }
        }

        /// <summary>
        /// DSG_CUST1 and DSG_CUST2 are plain pass-through strings; this class gives them no further
        /// rule.
        /// </summary>
        private string _Cust1;

        [DataMember]


        public string DSG_CUST1
        {
            get { return _Cust1; }
            set { _Cust1 = value; }
        }

        private string _Cust2;

        [DataMember]


        public string DSG_CUST2
        {
            get { return _Cust2; }
            set { _Cust2 = value; }
        }

    }
}
