/*
 * Sends HTTP requests with Basic authentication and returns the response body as text: GetApi
 * issues a GET, and PostAPI posts a JSON string.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Web;
using System.Data;
using System.Data.SqlClient;

namespace NorleLin
{
    public class helper
    {
        public string GetApi(string Api, string userName, string Password)
        {
            var wbRequest = WebRequest.Create(Api);
            wbRequest.Method = "GET";
            // The header value is Base64 of "userName:Password" in Encoding.Default bytes; for
            // example "a" and "b" give "a:b", which is sent as "Basic YTpi". GetResponse throws
            // WebException on an error status.
            wbRequest.Headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.Default.GetBytes(userName + ":" + Password));
            using (var response = wbRequest.GetResponse() as HttpWebResponse)
            using (var sr = new StreamReader(response.GetResponseStream()))
            {
                string sJSON = sr.ReadToEnd();
                return sJSON;
            }
        }

        public string PostAPI(string Api, string data, string userName, string Password)
        {

            var wbRequest = (HttpWebRequest)WebRequest.Create(Api);
            wbRequest.ContentType = "application/json";
            wbRequest.Method = "POST";
            wbRequest.Headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.Default.GetBytes(userName + ":" + Password));

            byte[] byteArray = Encoding.UTF8.GetBytes(data);
            // ContentLength must be the UTF-8 byte count, not the character count: "é" is one
            // character but two bytes.
            wbRequest.ContentLength = byteArray.Length;
            using (Stream dataStream = wbRequest.GetRequestStream())
            {
                dataStream.Write(byteArray, 0, byteArray.Length);
                dataStream.Close();
            }
            using (WebResponse response = wbRequest.GetResponse())
            using (var sr = new StreamReader(response.GetResponseStream()))
            {
                string sJSON = sr.ReadToEnd();
                return sJSON;
            }
        }
    }
}
