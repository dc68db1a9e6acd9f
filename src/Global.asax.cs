/*
 * Adds a CORS origin header to every request at the start of the ASP.NET pipeline and answers
 * preflight OPTIONS requests directly; the other application and session event handlers are empty.
 */
using System;
using System.Web;

namespace NorleLin
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            //for cross domain access
            HttpContext.Current.Response.AddHeader("Access-Control-Allow-Origin","http://localhost");
            // A preflight request gets the allowed methods and headers and then ends here, while
            // other methods carry on with only the origin header.
            if (HttpContext.Current.Request.HttpMethod == "OPTIONS")
            {
                HttpContext.Current.Response.AddHeader("Access-Control-Allow-Methods", "POST, GET");
                HttpContext.Current.Response.AddHeader("Access-Control-Allow-Headers", "Content-Type, Accept");
                // 1728000 seconds is 20 days (1728000 / 86400), the time a browser may cache this
                // preflight answer.
                HttpContext.Current.Response.AddHeader("Access-Control-Max-Age", "1728000");
                // Response.End stops the request, so an OPTIONS call never reaches a service
                // operation.
                HttpContext.Current.Response.End();
            }
        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
