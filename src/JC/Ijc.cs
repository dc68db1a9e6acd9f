/*
 * Declares a WCF contract of HTTP operations with JSON in and out. Each POST operation that
 * carries a body takes one object. With the default bare body style, the JSON body is that object
 * itself, not one wrapped in a property named after the parameter. Operations bound to routes read
 * their inputs from URI segments, which is why those parameters are strings.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using NorleLin.IXRELIN;

namespace NorleLin.JC
{
    [ServiceContract]
    public interface Ijc
    {

        [OperationContract]
        void DoWork();

        [OperationContract, WebInvoke(UriTemplate = "/order", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json , Method = "POST")]
        OrderResponse order(order objorder);

        [OperationContract, WebInvoke(UriTemplate = "/GetStyleData", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "POST")]
        List<StockSearchModel> GetStyleData(StockSearchModel StyleID);

        /// <summary>
        /// The method is POST, yet StyleID comes from the path segment, not the body; a value that
        /// contains a slash would not match this template.
        /// </summary>
        [OperationContract, WebInvoke(UriTemplate = "/GetStyle/{StyleID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "POST")]
        List<styleData> GetStyle(string StyleID);

        [OperationContract, WebInvoke(UriTemplate = "/GetAdvData/{userID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "POST")]

        List<advanceData> GetAdvData(string userID);

        /// <summary>
        /// Returns the same OrderResponse type as order, so clients can handle both results alike.
        /// </summary>
        [OperationContract, WebInvoke(UriTemplate = "/reserve", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json , Method = "POST")]
        OrderResponse reserve(StockSearchModel objReserve);

        [OperationContract, WebInvoke(UriTemplate = "/GetLocation/{userID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "POST")]
        List<Location> GetLocation(string userID);

        [OperationContract, WebInvoke(UriTemplate = "/addCustomer", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json , Method = "POST")]
        Response addCustomer(RootObject objcust);

        [OperationContract, WebInvoke(UriTemplate = "/getCustomer/{Mobile}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "GET")]
        GetCustInfo getCustomer(string Mobile);

        /// <summary>
        /// The template requires both segments, and points travels as a string, so any numeric
        /// check belongs to the implementation.
        /// </summary>
        [OperationContract, WebInvoke(UriTemplate = "/getOTP/{mobileNO}/{points}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "GET")]
        getOTP sentOTP(string mobileNO, string points);

        [OperationContract, WebInvoke(UriTemplate = "/redeem", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json , Method = "POST")]
        RedeemResponse redeem(redeemRequest objcust);


    }

}
