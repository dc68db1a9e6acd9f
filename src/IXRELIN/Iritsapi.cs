/*
 * Declares a WCF contract for locations over HTTP with JSON. GetLocations is a GET with no input,
 * and POST /GetMessage takes a Location body and returns LocationDetails.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;

namespace NorleLin.IXRELIN
{
    [ServiceContract]
    public interface Iritsapi
    {

        [OperationContract]
        void DoWork();

        /// <summary>
        /// WebGet sends no request body, so only ResponseFormat matters here.
        /// </summary>
        [OperationContract, WebGet(ResponseFormat = WebMessageFormat.Json , UriTemplate = "GetLocations")]
        LocationResponse GetLocations();
            
        [OperationContract, WebInvoke(UriTemplate = "/GetMessage", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "POST")]
       LocationDetails GetMessage(Location objLoc);

    }

}
