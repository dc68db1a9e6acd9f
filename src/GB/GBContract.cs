/*
 * Holds the request and reply shapes for the GB user check: user carries the id and password that
 * srGB.isUserValid reads, and ValidResp carries the result it returns.
 */
using System.Runtime.Serialization;

namespace NorleLin.GB
{
    public class GBContract
    {
        public GBContract()
        { }     
    }

    public class user
    {
        private string _userID;
        private string _Password;

        [DataMember]
        public string userID
        {
            get { return _userID; }
            set { _userID = value; }
        }

        [DataMember]
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

    }

    /// <summary>
    /// status alone tells the outcome, because srGB fills emailID from the submitted userID whether
    /// the check passes or fails.
    /// </summary>
    public class ValidResp
    {
        private bool _status;
        private string _emailID;

        [DataMember]
        public bool status
        {
            get { return _status; }
            set { _status = value; }
        }

        [DataMember]
        public string emailID
        {
            get { return _emailID; }
            set { _emailID = value; }
        }

    }
}
