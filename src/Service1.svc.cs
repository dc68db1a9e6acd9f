/*
 * Implements IService1. GetData formats an integer into a message, and GetDataUsingDataContract
 * appends text to the contract's string when its flag is set.
 */
using System;
using System.ServiceModel;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.ServiceModel.Web;
namespace NorleLin
{
    public class Service1 : IService1
    {
        public string GetData(int value)
        {
            return string.Format("You entered: {0}", value);
        }

        public CompositeType GetDataUsingDataContract(CompositeType composite)
        {
            if (composite == null)
            {
                throw new ArgumentNullException("composite");
            }
            if (composite.BoolValue)
            {
                // Mutates and returns the same instance; with the defaults true and "Hello ", the
                // result text is "Hello Suffix".
                composite.StringValue += "Suffix";
            }
            return composite;
        }
    }
}
