/*
 * Checks user credentials against Active Directory and fetches user entries, building every
 * DirectoryEntry from the static admin account, path and server settings. IsUserValid binds with
 * the caller's own name and password through GetUser(name, password) and turns any failure into
 * false. GetUser(name) instead searches with the admin account under a DC= root derived from
 * ADServer, escaping the name before it enters the LDAP filter.
 */
using System;
using System.Linq;
using System.Web;
using System.DirectoryServices;
using System.Text;

namespace NorleLin
{
    public class ADWrapper
    {
        // required to use ActiveDirectory Access
        public static string ADAdminUser = "Administrator";
        /// <summary>
        /// Read once when the type is first used; ConfigurationManager.AppSettings gives null for a
        /// missing key, so admin binds would then carry a null password.
        /// </summary>
        public static string ADAdminPassword = System.Configuration.ConfigurationManager.AppSettings["ADAdminPassword"];
        public static string ADFullPath = "LDAP://corp.example";
        /// <summary>
        /// Must be non-null before GetUser(string) runs, since GetLDAPDomain calls Split on it.
        /// </summary>
        public static string ADServer;

        /// <summary>
        /// Numbered from 0 in declaration order: LOGIN_OK 0, LOGIN_USER_DOESNT_EXIST 1,
        /// LOGIN_USER_ACCOUNT_INACTIVE 2.
        /// </summary>
        public enum LoginResult
        {
            LOGIN_OK = 0
            ,
            LOGIN_USER_DOESNT_EXIST
            ,
            LOGIN_USER_ACCOUNT_INACTIVE
        }

        /// <summary>
        /// Bit flags of the userAccountControl attribute, combined with OR and tested with AND;
        /// UF_LOCKOUT and UF_ACCOUNT_LOCKOUT share 0x0010, so both names stand for one bit.
        /// </summary>
        public enum ADAccountOptions
        {
            UF_TEMP_DUPLICATE_ACCOUNT = 0x0100,
            UF_NORMAL_ACCOUNT = 0x0200,
            UF_INTERDOMAIN_TRUST_ACCOUNT = 0x0800,
            UF_WORKSTATION_TRUST_ACCOUNT = 0x1000,
            UF_SERVER_TRUST_ACCOUNT = 0x2000,
            UF_DONT_EXPIRE_PASSWD = 0x10000,
            UF_SCRIPT = 0x0001,
            UF_ACCOUNTDISABLE = 0x0002,
            UF_HOMEDIR_REQUIRED = 0x0008,
            UF_LOCKOUT = 0x0010,
            UF_PASSWD_NOTREQD = 0x0020,
            UF_PASSWD_CANT_CHANGE = 0x0040,
            UF_ACCOUNT_LOCKOUT = 0x0010,
            UF_ENCRYPTED_TEXT_PASSWORD_ALLOWED = 0x0080
        }

        /// <summary>
        /// Leaves AuthenticationType at its default, unlike the GetDirectoryObject overloads, which
        /// ask for Secure.
        /// </summary>
        public static DirectoryEntry GetDirectoryEntry()
        {
            DirectoryEntry de = new DirectoryEntry();
            de.Path = ADFullPath;
            de.Username = ADAdminUser;
            de.Password = ADAdminPassword;
            return de;
        }

        public static bool LoginLDAP(string UserName, string Password)
        {
            if (IsUserValid(UserName, Password))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// DirectoryEntry binds lazily, so bad credentials surface as an exception from FindOne
        /// inside GetUser and land here as false. If the search finds nothing, GetUser returns null
        /// and de.Close() throws, which is also caught, so only a bind that finds an entry yields
        /// true.
        /// </summary>
        public static bool IsUserValid(string UserName, string Password)
        {
            try
            {
                DirectoryEntry de = GetUser(UserName, Password);
                de.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static DirectoryEntry GetUser(string UserName)
        {
            // The domain reference is "/" plus the DC list; ADServer "sales.corp" gives ADFullPath
            // + "/DC=sales,DC=corp".
            DirectoryEntry deRoot = GetDirectoryObject("/" + GetLDAPDomain());
            DirectorySearcher deSearch = new DirectorySearcher(deRoot);
            deSearch.SearchRoot = deRoot;
            deSearch.Filter = "(&(objectCategory=user)(cn=" + EscapeLdapFilterValue(UserName) + "))";
            SearchResult results = deSearch.FindOne();
            if (results != null)
            {
                return results.GetDirectoryEntry();
            }
            else
            {
                return null;
            }
        }

        public static DirectoryEntry GetUser(string UserName, string Password)
        {
            // Binding with the user's own credentials is what tests the password; no filter is
            // set, so the default filter matches any object and FindOne only has to succeed.
            DirectoryEntry deRoot = GetDirectoryObject(UserName, Password);
            DirectorySearcher deSearch = new DirectorySearcher();
            deSearch.SearchRoot = deRoot;
            deSearch.SearchScope = SearchScope.Subtree;

            SearchResult results = deSearch.FindOne();
            if (results != null)
            {
                // rebind to avoid token bloat
                deRoot = new DirectoryEntry(results.Path, ADAdminUser, ADAdminPassword, AuthenticationTypes.Secure);
                return deRoot;
            }
            else
            {
                return null;
            }
        }

        private static DirectoryEntry GetDirectoryObject()
        {
            DirectoryEntry oDE;

            oDE = new DirectoryEntry(ADFullPath, ADAdminUser, ADAdminPassword, AuthenticationTypes.Secure);

            return oDE;
        }

        private static DirectoryEntry GetDirectoryObject(string UserName, string Password)
        {
            DirectoryEntry oDE;

            oDE = new DirectoryEntry(ADFullPath, UserName, Password, AuthenticationTypes.Secure);

            return oDE;
        }

        /// <summary>
        /// DomainReference is appended as is, so callers supply any leading "/".
        /// </summary>
        private static DirectoryEntry GetDirectoryObject(string DomainReference)
        {
            DirectoryEntry oDE;

            oDE = new DirectoryEntry(ADFullPath + DomainReference, ADAdminUser, ADAdminPassword, AuthenticationTypes.Secure);

            return oDE;
        }

        private static DirectoryEntry GetDirectoryObject(string DomainReference, string UserName, string Password)
        {
            DirectoryEntry oDE;

            oDE = new DirectoryEntry(ADFullPath + DomainReference, UserName, Password, AuthenticationTypes.Secure);

            return oDE;
        }

        /// <summary>
        /// Joins each dot-separated part as a DC= component with commas between, so "a.b.c" becomes
        /// "DC=a,DC=b,DC=c".
        /// </summary>
        private static string GetLDAPDomain()
        {
            StringBuilder adPath = new StringBuilder();

            string[] domainParts;
            domainParts = ADServer.Split('.');
            for (int x = 0; x <= domainParts.GetUpperBound(0); x++)
            {
                adPath.Append("DC=" + domainParts[x]);
                if (x < domainParts.GetUpperBound(0))
                {
                    adPath.Append(",");
                }
            }
            return adPath.ToString();
        }

        /// <summary>
        /// Replaces backslash, asterisk, both parentheses and NUL with their backslash-hex form, so
        /// "a*b" becomes "a\2ab" and cannot widen the cn filter; null becomes the empty string.
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            if (value == null)
            {
                return "";
            }
            StringBuilder escaped = new StringBuilder();
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\': escaped.Append("\\5c"); break;
                    case '*': escaped.Append("\\2a"); break;
                    case '(': escaped.Append("\\28"); break;
                    case ')': escaped.Append("\\29"); break;
                    case '\0': escaped.Append("\\00"); break;
                    default: escaped.Append(c); break;
                }
            }
            return escaped.ToString();
        }
    }
}
