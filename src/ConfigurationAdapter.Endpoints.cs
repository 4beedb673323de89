/*
 * The endpoints part of ConfigurationAdapter: the web addresses, payment, mail and application
 * settings and the two connection strings, read from the process configuration on every call, so
 * a changed configuration file is seen at once. The flags and the cached posting limits stand in
 * ConfigurationAdapter.cs.
 */
using System.Configuration;

namespace Common.DTO
{
    public static partial class ConfigurationAdapter
    {
        public static string WebApiBaseUrl
        {
            get
            {
                // This key must be present, because res is used below without a null check.
                string res = ConfigurationManager.AppSettings["WebApiBaseUrl"];
                // A trailing slash is added so relative paths can be appended directly: a value
                // ending in "api" becomes "api/", while one already ending in "/" is returned
                // unchanged.
                if (!res.EndsWith("/"))
                {
                    res += "/";
                }

                return res;
            }
        }

        /// <summary>
        /// The string settings from here on are returned exactly as stored, with null for a missing
        /// key and no trimming or caching.
        /// </summary>
        public static string AffiliatePostLink
        {
            get
            {
                return ConfigurationManager.AppSettings["AffiliatePostLink"];
            }
        }
        public static string BaseUrl
        {
            get
            {
                return ConfigurationManager.AppSettings["BaseUrl"];
            }
        }

        public static string ApplicationName
        {
            get
            {
                return ConfigurationManager.AppSettings["ApplicationName"];
            }
        }
        public static string Business
        {
            get
            {
                // Several keys use their own lower-case or underscore spelling, such as business,
                // currency_code, Prod_url and merchantAccountId, so the key differs from the
                // property name.
                return ConfigurationManager.AppSettings["business"];
            }
        }
        public static string PayPalUrl
        {
            get
            {
                return ConfigurationManager.AppSettings["Prod_url"];
            }
        }
        public static string MerchantAccountId
        {
            get
            {
                return ConfigurationManager.AppSettings["merchantAccountId"];
            }
        }
        public static string ApplicationAdminEmailAccount
        {
            get
            {
                return ConfigurationManager.AppSettings["ApplicationAdminEmailAccount"];
            }
        }

        public static string ApplicationConnectionString
        {
            get
            {
                // A missing connection-string entry makes the indexer return null, and reading
                // ConnectionString then throws, so this entry and the storage entry are both
                // required.
                return ConfigurationManager.ConnectionStrings["ApplicationConnectionString"].ConnectionString;
            }
        }

        public static string StorageConnectionString
        {
            get
            {
                return ConfigurationManager.ConnectionStrings["StorageConnectionString"].ConnectionString;
            }
        }

        public static string SupportSiteEmail
        {
            get
            {
                return ConfigurationManager.AppSettings["SupportSiteEmail"];
            }
        }

    }
}
