/*
 * Declares a WCF contract of JSON HTTP operations. Most are parameterless GET reads that each
 * return a single response object. The POST operations each take one body object. GetData is the
 * only GET with input, and it takes that input from the URI path.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;

namespace NorleLin.OBLAVEL
{
    [ServiceContract]
    public interface IsrOblavel
    {

        [OperationContract]
        void DoWork();

        /// <summary>
        /// The route is /Register even though the method is GetProductStatus; clients address it by
        /// the route, so renaming the method leaves the URL unchanged.
        /// </summary>
        [OperationContract, WebInvoke(UriTemplate = "/Register", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "POST")]
        ProductStatus GetProductStatus(Product objProduct);

        ProductStatus Claim(WaranteeRequest ObjReq);

        [OperationContract, WebInvoke(UriTemplate = "/GetCrmData", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "GET")]
        CrmResponce GetCrmData();

        [OperationContract, WebInvoke(UriTemplate = "/GetInvData", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "GET")]
        InvoiceResponce GetInvData();

        [OperationContract, WebInvoke(UriTemplate = "/GetPrdData", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "GET")]
        CrmProductResponce GetPrdData();

        [OperationContract, WebInvoke(UriTemplate = "/InsertContact", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "POST")]
        ZohoContactResponce InsertContact(ZohoContact objContact);

        [OperationContract, WebInvoke(UriTemplate = "/InsertProduct", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "POST")]
        ZohoProductResponce InsertProduct(ZohoProduct objProduct);

        [OperationContract, WebInvoke(UriTemplate = "/GetCrmDetails", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "GET")]
        CrmDetailsResponse GetCrmDetails();

        /// <summary>
        /// StyleDataResponse is both the request body and the result type, so one JSON shape is
        /// posted and returned.
        /// </summary>
        [OperationContract, WebInvoke(UriTemplate = "/GetStyleData", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "POST")]
        StyleDataResponse GetStyleData(StyleDataResponse objStyles);

        /// <summary>
        /// Type is a path segment and therefore a string; a call to GET /GetData/x binds "x" to
        /// Type.
        /// </summary>
        [OperationContract, WebInvoke(UriTemplate = "/GetData/{Type}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "GET")]
        List<SalesRegData> GetData(string Type);

        /// <summary>
        /// Like GetCrmData, this is a parameterless GET, and the whole result comes back in one
        /// StyleDataVDSResponse.
        /// </summary>
        [OperationContract, WebInvoke(UriTemplate = "/GetStyleVDS", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "GET")]
        StyleDataVDSResponse GetStyleVDS();

    }

}
