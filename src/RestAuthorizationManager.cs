using System;
using System.Text;
using System.ServiceModel;
using System.Net;
using System.ServiceModel.Web;

namespace NorleLin
{
    public class RestAuthorizationManager : ServiceAuthorizationManager
    {
        #region CheckAccessCore
        protected override bool CheckAccessCore(OperationContext operationContext)
        {
            string authHeader = WebOperationContext.Current.IncomingRequest.Headers["Authorization"];
            if (authHeader != null && authHeader != string.Empty)
            {
                string[] svcCredentials = System.Text.ASCIIEncoding.ASCII.GetString(Convert.FromBase64String(authHeader.Substring(6)))
                    .Split(':');
                Credential<string, string> user = new Credential<string, string>(svcCredentials[0], svcCredentials[1]);

                if (user.Name == "client_a" && user.Password == "<CLIENT_A_PASSWORD>")
                    return true;

                if (user.Name == "client_b" && user.Password == "<CLIENT_B_PASSWORD>")
                    return true;


                if (user.Name == "client_c" && user.Password == "<CLIENT_C_PASSWORD>")
                    return true;

                if (user.Name == "client_d" && user.Password == "<CLIENT_D_PASSWORD>")
                    return true;

                return false;
            }
            else
            {
                // Return appropriate WebFaultException so that client will given proper error message
                WebOperationContext.Current.OutgoingResponse.Headers.Add("WWW-Authenticate: Basic realm=\"MyWCFService\"");
                throw new WebFaultException(HttpStatusCode.Unauthorized);

            }
        }
        #endregion
    }
}
