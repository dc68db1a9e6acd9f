/*
 * Decides whether a WCF REST request may proceed by checking HTTP Basic credentials against four
 * fixed user names. Each name's password is read from appSettings under a key equal to that name.
 * A request without a Basic Authorization header gets a 401 carrying a WWW-Authenticate challenge.
 * A malformed header or wrong credentials return false, which makes WCF deny the call.
 */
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
            // The prefix check ignores case, so "basic " is accepted as well.
            if (authHeader != null && authHeader.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                string[] svcCredentials;
                try
                {
                    // Substring(6) drops the "Basic " prefix and the rest is Base64-decoded as
                    // ASCII. Only the first two split parts are used, so a password containing ':'
                    // is cut at its first colon.
                    svcCredentials = System.Text.ASCIIEncoding.ASCII.GetString(Convert.FromBase64String(authHeader.Substring(6)))
                        .Split(':');
                }
                catch (FormatException)
                {
                    // A header whose payload is not valid Base64 is refused rather than raising an
                    // error.
                    return false;
                }
                // A decoded value with no colon yields a single part and is refused.
                if (svcCredentials.Length < 2)
                    return false;
                Credential<string, string> user = new Credential<string, string>(svcCredentials[0], svcCredentials[1]);

                // Both name and password use the ordinal, case-sensitive string equality operator,
                // and the password is re-read from configuration on every request.
                if (user.Name == "client_a" && user.Password == System.Configuration.ConfigurationManager.AppSettings["client_a"])
                    return true;

                if (user.Name == "client_b" && user.Password == System.Configuration.ConfigurationManager.AppSettings["client_b"])
                    return true;


                if (user.Name == "client_c" && user.Password == System.Configuration.ConfigurationManager.AppSettings["client_c"])
                    return true;

                if (user.Name == "client_d" && user.Password == System.Configuration.ConfigurationManager.AppSettings["client_d"])
                    return true;

                // Any name other than the four listed, or a wrong password, ends here.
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
