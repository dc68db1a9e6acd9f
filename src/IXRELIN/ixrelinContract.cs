/*
 * Defines the location data shapes: Location holds a code, name and coordinates as strings,
 * LocationResponse wraps a status code, message and list of Location rows, and LocationDetails
 * carries a status plus one location's code and message text. ritsapi fills these from
 * stored-procedure results, setting "0" and "Success" first and replacing them with "-1" and the
 * exception text when anything fails.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace NorleLin.IXRELIN
{
    public class ixrelinContract
    {
    }

    [DataContract]

    public class Location
    {
        private string _LocCode;

        [DataMember]

        public string LocCode
        {
            get { return _LocCode; }
            set { _LocCode = value; }
        }

        private string _LocationName;

        [DataMember]

        public string LocationName
        {
            get { return _LocationName; }
            set { _LocationName = value; }
        }

        /// <summary>
        /// Latitude and Longitude stay as text, exactly as ToString() of their columns returns
        /// them; nothing here parses or range-checks them.
        /// </summary>
        private string _Latitude;

        [DataMember]

        public string Latitude
        {
            get { return _Latitude; }
            set { _Latitude = value; }
        }

        private string _Longitude;

        [DataMember]

        public string Longitude
        {
            get { return _Longitude; }
            set { _Longitude= value; }
        }

    }

        public class LocationResponse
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
        /// A public field rather than a property; ritsapi assigns it only inside its row loop, so
        /// it stays null when the procedure returns zero rows.
        /// </summary>
        [DataMember]

        public List<Location> Locations;
    }

    public class LocationDetails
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

        private string _LocCode;

        [DataMember]

        public string LocCode
        {
            get { return _LocCode; }
            set { _LocCode = value; }
        }

        /// <summary>
        /// Filled from the LOC_DETAILS column; when several rows come back, ritsapi keeps the
        /// values of the last row it reads.
        /// </summary>
        private string _LocationMessage;

        [DataMember]

        public string LocationMessage
        {
            get { return _LocationMessage; }
            set { _LocationMessage = value; }
        }
    }


}
