/*
 * Answers a user check by passing the submitted id and password to ADWrapper.IsUserValid and
 * wrapping the boolean result in a ValidResp.
 */
using Newtonsoft.Json;
using System.DirectoryServices;

namespace NorleLin.GB
{
    public class srGB : NorleLin.GB.IsrGB
    {
        /// <summary>
        /// Runs the check once with a fixed account and the password from the
        /// DirectoryCheckPassword app setting, and discards the result.
        /// </summary>
        public void DoWork()
        {
            ADWrapper.IsUserValid("erpuser@company.example", System.Configuration.ConfigurationManager.AppSettings["DirectoryCheckPassword"]);
        }

        public ValidResp isUserValid(user objUser)
        {
            ValidResp obj = new ValidResp();

            if (ADWrapper.IsUserValid(objUser.userID, objUser.Password))
            {
                obj.status = true;
                obj.emailID = objUser.userID;
            }
            else
            {
                obj.status = false;
                obj.emailID = objUser.userID;
            }
            return obj;
        }
    }
}
