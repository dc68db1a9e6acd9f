/*
 * Declares a WCF service contract whose operations are exposed as JSON web endpoints: one GET that
 * lists active surveys and four POSTs whose request bodies are JSON-serialized data-contract
 * objects. It also declares DoWork, which carries no web attribute. Every web operation returns a
 * response object carrying a code and a message.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;

namespace NorleLin.GALBEREX
{
    [ServiceContract]
    public interface IsrvSurvey
    {

        [OperationContract]
        void DoWork();

        /// <summary>
        /// Reached with a plain GET on the template path; it takes no input, so there is nothing to
        /// bind from the URL.
        /// </summary>
        [OperationContract, WebGet(ResponseFormat =WebMessageFormat.Json, UriTemplate ="GetAllActiveSurveys")]
        SurveyResponce GetAllActiveSurveys();

        /// <summary>
        /// For the POST operations the JSON body is bound to the single parameter.
        /// </summary>
        [OperationContract, WebInvoke(UriTemplate = "/GetSurveyDetail", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json , Method = "POST")]
        SurveyDetailResponce GetSurveyDetail(Surveys Survey);

        [OperationContract, WebInvoke(UriTemplate = "/GetCustomer", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json , Method = "POST")]
        
        CutomerResponce GetCustomer(Customer Customer);

        [OperationContract, WebInvoke(UriTemplate = "/UpdateCustomer", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json , Method = "POST")]
        CutomerResponce UpdateCustomer(CutomerRequest Customer);

        [OperationContract, WebInvoke(UriTemplate = "/SaveSurvey", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json , Method = "POST")]
        SaveSurveyResponce SaveSurvey(SurveyRequest Survey);

    }

}
