/*
 * Declares a WCF contract of JSON HTTP operations for user validation, leave records and sales
 * figures. Every sales query is a POST that carries a request object in the body, so filters
 * travel in JSON rather than in the URL. GetLeaveData is the only GET, and it takes no input.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace NorleLin.Shared
{
    [ServiceContract]
    public interface IsrLayout
    {

        [OperationContract]
        void DoWork();

        /// <summary>
        /// Has the same route, verb and signature as isUserValid in the IsrGB contract.
        /// </summary>
        [OperationContract, WebInvoke(UriTemplate = "/validate", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json , Method = "POST")]
        ValidResp isUserValid(user objUser);


        [OperationContract, WebInvoke(UriTemplate = "/GetLeaveData", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "GET")]
        List<LeaveApp> GetLeaveData();


        /// <summary>
        /// Returns a LeaveApp rather than a status code, so the caller receives an object of the
        /// same type it posted.
        /// </summary>
        [OperationContract, WebInvoke(UriTemplate = "/InsertLeave", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "POST")]
        LeaveApp InsertLeave(LeaveApp objLeave);

        [OperationContract, WebInvoke(UriTemplate = "/GetSalesData", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "POST")]
        List<salesdata> GetSalesData(salesdataRequest objReq);

        [OperationContract, WebInvoke(UriTemplate = "/monthlySalesData", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "POST")]
        List<monthlySalesData> monthlySalesData(monthlySalesDataRequest objReq);

        [OperationContract, WebInvoke(UriTemplate = "/GetSalesDataSman", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "POST")]
        List<salesdataSman> GetSalesDataSman(SmansalesdataRequest objReq);

        /// <summary>
        /// Clients call /GetSalesDataASM while the method is named GetSalesASM. It shares
        /// SmansalesdataRequest and the salesdataSman result list with GetSalesDataSman.
        /// </summary>
        [OperationContract, WebInvoke(UriTemplate = "/GetSalesDataASM", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "POST")]
        List<salesdataSman> GetSalesASM(SmansalesdataRequest objReq);

        /// <summary>
        /// Takes the SmansalesdataRequest shape but returns the same salesdata rows that
        /// GetSalesData returns.
        /// </summary>
        [OperationContract, WebInvoke(UriTemplate = "/GetSalesDataStore", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "POST")]
        List<salesdata> GetSalesDataStore(SmansalesdataRequest objReq);

        [OperationContract, WebInvoke(UriTemplate = "/getNosalesData", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "POST")]
        List<NoSalesLocation> getNosalesData(salesdataRequest objReq);

        /// <summary>
        /// Uses the same request type as getNosalesData but returns NoSalesSman items instead of
        /// NoSalesLocation.
        /// </summary>
        [OperationContract, WebInvoke(UriTemplate = "/getNosalesDataSman", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "POST")]

        List<NoSalesSman> getNosalesDataSman(salesdataRequest objReq);


    }

}
