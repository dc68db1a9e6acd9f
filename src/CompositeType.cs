/*
 * Serializable data contract holding a flag and a text value, defaulting to true and "Hello " so
 * an instance that is never set still carries both values.
 */
using System.Runtime.Serialization;
using System.Web;

namespace NorleLin
{
    [DataContract]
    public class CompositeType
    {
        bool boolValue = true;
        string stringValue = "Hello ";

        [DataMember]
        public bool BoolValue
        {
            get { return boolValue; }
            set { boolValue = value; }
        }

        [DataMember]
        public string StringValue
        {
            get { return stringValue; }
            set { stringValue = value; }
        }
    }
}
