/*
 * Declares a WCF contract with a DoWork operation and one JSON POST operation that accepts an
 * order body.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;

namespace NorleLin.LandeRo
{
    /// <summary>
    /// Landero order contract.
    /// </summary>
    [ServiceContract]
    public interface IsrLandeRo
    {

        [OperationContract]
        void DoWork();

        /// <summary>
        /// Clients call /add; the method name SaveOrder does not appear in the URL.
        /// </summary>
        [OperationContract, WebInvoke(UriTemplate = "/add", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "POST")]
        productResponse SaveOrder(order objorder);

    }

}
