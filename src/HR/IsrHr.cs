/*
 * Declares a WCF contract whose getEmpDet operation answers GET /getEmpDet, reads code from the
 * query string and returns GetemployeeResponse as JSON.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;

namespace NorleLin.HR
{
    [ServiceContract]
    public interface IsrHr
    {

        [OperationContract]
        void DoWork();

        [OperationContract, WebInvoke(UriTemplate = "/getEmpDet?code={code}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json , Method = "GET")]
        GetemployeeResponse getEmpDet(string code);

    }

}
