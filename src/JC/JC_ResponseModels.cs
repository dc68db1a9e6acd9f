/*
 * Shapes for two kinds of service replies: a customer lookup and an OTP validation result. Each
 * reply nests a top-level Status beside its payload, under a property named response. The types
 * hold only properties and no logic, so property names have to line up with the payload's keys for
 * values to be filled.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Web;

namespace NorleLin.JC
{
    /// <summary>
    /// This class has no [DataContract], so its [DataMember] tags don't limit serialization to the
    /// tagged members; every public property takes part.
    /// </summary>
    public class OtpResponce
    {
         [DataMember]
        public string statusCode { get; set; }

        [DataMember]
        public string status { get; set; }

        [DataMember]
        public string mobileNO { get; set; }
        [DataMember]
        public string Points { get; set; }

    }


    public class GetCustInfo
    {
        [DataMember]
        public CustResponse response { get; set; }
    }

     [DataContract]
   
    public class Status
    {
        [DataMember]
        public string success { get; set; }
        [DataMember]
        public string code { get; set; }
        [DataMember]
        public string message { get; set; }
    }

     [DataContract]
    public class CustomFields
    {
        /// <summary>
        /// Entries are typed as object, so each one keeps whatever shape the deserializer produces
        /// and has no declared fields.
        /// </summary>
        [DataMember]
        public List<object> field { get; set; }

    }

     [DataContract]
    public class Coupons
    {
        [DataMember]
        public List<object> coupon { get; set; }

    }

     [DataContract]
    public class Transactions
    {
        [DataMember]
        public List<object> transaction { get; set; }

    }
     [DataContract]
    public class JCCustomer
    {
        [DataMember]
        public string firstname { get; set; }

        [DataMember]
        public string lastname { get; set; }

        [DataMember]
        public string mobile { get; set; }

        [DataMember]
        public string external_id { get; set; }

        [DataMember]
        public string email { get; set; }

        [DataMember]
        public string gender { get; set; }

        /// <summary>
        /// Point and value figures are strings here, so callers must parse them before doing
        /// arithmetic, unlike Code.points.
        /// </summary>
        [DataMember]
        public string lifetime_points { get; set; }

        [DataMember]
        public string lifetime_purchases { get; set; }

        [DataMember]
        public string loyalty_points { get; set; }

        [DataMember]
        public string loyalty_point_value { get; set; }

        [DataMember]
        public string loyalty_point_value_conversion_ratio { get; set; }

        [DataMember]
        public string currency_code { get; set; }

        [DataMember]
        public string current_slab { get; set; }

        [DataMember]
        public string registered_on { get; set; }

        [DataMember]
        public string updated_on { get; set; }

        [DataMember]
        public string type { get; set; }

        [DataMember]
        public string registered_by { get; set; }

        [DataMember]
        public CustomFields custom_fields { get; set; }

        [DataMember]
        public Coupons coupons { get; set; }

        [DataMember]
        public Transactions transactions { get; set; }
    }



     [DataContract]
     public class Customers
     {
          [DataMember]
         public List< JCCustomer> customer { get; set; }
     }

     [DataContract]
     public class CustResponse{
         
          [DataMember]
         public Status status { get; set; }
          [DataMember]
         public Customers customers { get; set; }

     }


    public class getOTP
    {
        /// <summary>
        /// Mirrors GetCustInfo: the OTP payload sits under a response key.
        /// </summary>
        public GetOTPResponse response { get; set; }
    }

    public class ItemStatus
    {
        public string success { get; set; }
        /// <summary>
        /// Unlike Status.code, this is an int, so text that isn't a whole number fails to convert.
        /// </summary>
        public int code { get; set; }
        public string message { get; set; }
    }

    public class Code
    {
        public string mobile { get; set; }
        /// <summary>
        /// Typed as object so a null or non-string email still binds.
        /// </summary>
        public object email { get; set; }
        public string external_id { get; set; }
        public int points { get; set; }
        public ItemStatus item_status { get; set; }
    }

    public class ValidationCode
    {
        public Code code { get; set; }
    }

    public class GetOTPResponse
    {
        public Status status { get; set; }
        public ValidationCode validation_code { get; set; }
    }

}
