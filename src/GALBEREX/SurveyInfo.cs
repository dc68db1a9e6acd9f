/*
 * Defines serializable data shapes for survey and customer exchanges. Each class keeps private
 * backing fields and exposes them through DataMember properties, so only the properties reach the
 * wire. Four of the classes pair a Response_Code and Response_Message string with a payload: a
 * list of Surveys, a survey header with SrDetails, a Customer, or a Survey_ID and Result_ID pair.
 * SurveyRequest and SurveyDetailResponce both carry a List<SrDetails>, so the same detail type
 * travels in both directions. No class validates or initializes anything, and every field stays
 * null until a setter or the serializer fills it.
 */
using System.Collections.Generic;

namespace NorleLin.GALBEREX
{
    /// <summary>
    /// Members are opted in by DataMember, and with no Order set the DataContract serializer writes
    /// them alphabetically by name, so Response_Code comes before Response_Message and Surveys
    /// comes last.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class SurveyResponce
    {
        /// <summary>
        /// The backing fields carry no DataMember, so they are not serialized themselves; wire
        /// names come from the property names, and renaming a property changes the contract.
        /// </summary>
        private string Response_CodeField;
        private string Response_MessageField;
        /// <summary>
        /// Has no initializer, so Surveys returns null on a fresh instance and after deserializing
        /// a payload that omits it; callers must null-check before iterating.
        /// </summary>
        private List<Surveys> SurveysField;
        /// <summary>
        /// Response_Code is a string, not an enum or number, so any code value round-trips as text
        /// and comparisons have to be done by string.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Response_Code
        {
            get
            {
                return this.Response_CodeField;
            }

            set
            {
                this.Response_CodeField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Response_Message
        {
            get
            {
                return this.Response_MessageField;
            }

            set
            {
                this.Response_MessageField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public List<Surveys> Surveys
        {
            get
            {
                return this.SurveysField;
            }

            set
            {
                this.SurveysField = value;
            }
        }
    }
   
    /// <summary>
    /// Combines the status pair with one survey's Survey_ID, its Survey_Name and Survey_NameAR
    /// strings, and its SrDetails list.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class SurveyDetailResponce
    {
        private string Response_CodeField;
        private string Response_MessageField;
        private string Survey_IDField;
        private string Survey_NameField;
        private string Survey_NameARField;
        /// <summary>
        /// Null until assigned, like every field here; an empty list and an unset one serialize
        /// differently, as an empty array versus null.
        /// </summary>
        private List<SrDetails> SrDetailsField;
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Response_Code
        {
            get
            {
                return this.Response_CodeField;
            }

            set
            {
                this.Response_CodeField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Response_Message
        {
            get
            {
                return this.Response_MessageField;
            }

            set
            {
                this.Response_MessageField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Survey_ID
        {
            get
            {
                return this.Survey_IDField;
            }

            set
            {
                this.Survey_IDField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Survey_Name
        {
            get
            {
                return this.Survey_NameField;
            }

            set
            {
                this.Survey_NameField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Survey_NameAR
        {
            get
            {
                return this.Survey_NameARField;
            }

            set
            {
                this.Survey_NameARField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public List<SrDetails> SrDetails
        {
            get
            {
                return this.SrDetailsField;
            }

            set
            {
                this.SrDetailsField = value;
            }
        }
    }
    /// <summary>
    /// Wraps a single Customer, so the body holds a Customer member rather than the customer's own
    /// fields at the top level.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class CutomerRequest
    {
        private Customer CustomerField;
        [System.Runtime.Serialization.DataMemberAttribute]
        public Customer Customer
        {
            get
            {
                return this.CustomerField;
            }

            set
            {
                this.CustomerField = value;
            }
        }
    }
    /// <summary>
    /// Carries the same status pair as the survey classes plus the Customer object, which stays
    /// null if the sender leaves it out.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class CutomerResponce
    {
        private string Response_CodeField;
        private string Response_MessageField;
        private Customer CustomerField;
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Response_Code
        {
            get
            {
                return this.Response_CodeField;
            }

            set
            {
                this.Response_CodeField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Response_Message
        {
            get
            {
                return this.Response_MessageField;
            }

            set
            {
                this.Response_MessageField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public Customer Customer
        {
            get
            {
                return this.CustomerField;
            }

            set
            {
                this.CustomerField = value;
            }
        }
    }
    /// <summary>
    /// Unlike the other classes it has no Response_Code or Response_Message; it carries the two
    /// identifiers, a MobileNo string and the SrDetails list in one body.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class SurveyRequest
    {
        private string Survey_IDField;
        private string Result_IDField;
        /// <summary>
        /// Kept as a string, so leading zeros or a plus sign survive serialization unchanged and no
        /// numeric format is enforced.
        /// </summary>
        private string MobileNoField;
        private List<SrDetails> SrDetailsField;
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Survey_ID
        {
            get
            {
                return this.Survey_IDField;
            }

            set
            {
                this.Survey_IDField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Result_ID
        {
            get
            {
                return this.Result_IDField;
            }

            set
            {
                this.Result_IDField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public string MobileNo
        {
            get
            {
                return this.MobileNoField;
            }

            set
            {
                this.MobileNoField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public List<SrDetails> SrDetails
        {
            get
            {
                return this.SrDetailsField;
            }

            set
            {
                this.SrDetailsField = value;
            }
        }
    }
    /// <summary>
    /// Returns the Survey_ID and Result_ID strings next to the status pair, without any SrDetails.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class SaveSurveyResponce
    {
        private string Response_CodeField;
        private string Response_MessageField;
        private string Survey_IDField;
        private string Result_IDField;
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Response_Code
        {
            get
            {
                return this.Response_CodeField;
            }

            set
            {
                this.Response_CodeField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Response_Message
        {
            get
            {
                return this.Response_MessageField;
            }

            set
            {
                this.Response_MessageField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Survey_ID
        {
            get
            {
                return this.Survey_IDField;
            }

            set
            {
                this.Survey_IDField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Result_ID
        {
            get
            {
                return this.Result_IDField;
            }

            set
            {
                this.Result_IDField = value;
            }
        }
    }
}
