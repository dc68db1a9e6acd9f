/*
 * Declares a WCF contract with a DoWork operation and a POST /validate operation that takes a user
 * as JSON and returns ValidResp.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace NorleLin.GB
{
    [ServiceContract]
    public interface IsrGB
    {

        [OperationContract]
        void DoWork();

        [OperationContract, WebInvoke(UriTemplate = "/validate", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json , Method = "POST")]
        ValidResp isUserValid(user objUser);

    }

}
