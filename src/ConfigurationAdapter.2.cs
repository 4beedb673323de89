/*
 * Reads application settings and connection strings from the process configuration through static
 * read-only properties, so callers need no instance and no setup order. Most properties read their
 * key on every call, so a changed configuration file is seen at once. The four posting limits
 * instead parse their key on first read and cache the number in a static field for the life of the
 * process, with -1 meaning not yet loaded. Boolean switches treat a missing key as false, while a
 * present value that bool.Parse rejects throws FormatException.
 */
using System.Configuration;

namespace Common.DTO
{
    public static class ConfigurationAdapter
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

        public static bool StageEnvironmentEnabled
        {
            get
            {
                string res = ConfigurationManager.AppSettings["StageEnvironmentEnabled"];
                // The null test runs first, so bool.Parse never sees a missing key. bool.Parse
                // accepts "true" or "false" in any letter case, and anything else throws
                // FormatException.
                return res != null && bool.Parse(res);
            }
        }

        public static bool StopAutoSync
        {
            get
            {
                string res = ConfigurationManager.AppSettings["StopAutoSync"];
                return res != null && bool.Parse(res);
            }
        }

        public static bool AllowClickableImagePost
        {
            get
            {
                string res = ConfigurationManager.AppSettings["AllowClickableImagePost"];
                return res != null && bool.Parse(res);
            }
        }

        /// <summary>
        /// -1 marks the cache as empty, so a configured value of -1 would be reread and reparsed on
        /// every call.
        /// </summary>
        private static int sendPostFirstCheck = -1;
        public static int SendPostFirstCheck
        {
            get
            {
                // On first read a missing key falls back to 40. A non-numeric value makes
                // int.Parse throw before the field is assigned, so the next read tries again. Two
                // threads reading at once both parse the same number and store the same value.
                if(sendPostFirstCheck == -1)
                {
                    var value = ConfigurationManager.AppSettings["SendPostFirstCheck"];
                    if(value != null)
                    {
                        sendPostFirstCheck = int.Parse(value);
                    }else
                    {
                        sendPostFirstCheck = 40;
                    }

                }
                return sendPostFirstCheck;
            }
        }
        /// <summary>
        /// Same caching scheme as above, with a default of 260.
        /// </summary>
        private static int sendPostTotal = -1;
        public static int SendPostTotal
        {
            get
            {
                if (sendPostTotal == -1)
                {
                    var value = ConfigurationManager.AppSettings["SendPostTotal"];
                    if (value != null)
                    {
                        sendPostTotal = int.Parse(value);
                    }
                    else
                    {
                        sendPostTotal = 260;
                    }
                }
                return sendPostTotal;
            }
        }


        /// <summary>
        /// The field is named shareTotal but backs SharePostTotal, with a default of 120.
        /// </summary>
        private static int shareTotal = -1;
        public static int SharePostTotal
        {
            get
            {
                if (shareTotal == -1)
                {
                    var value = ConfigurationManager.AppSettings["SharePostTotal"];
                    if (value != null)
                    {
                        shareTotal = int.Parse(value);
                    }
                    else
                    {
                        shareTotal = 120;
                    }
                }
                return shareTotal;
            }
        }


        /// <summary>
        /// Same caching scheme, with a default of 40.
        /// </summary>
        private static int sharePostFirstCheck = -1;
        public static int SharePostFirstCheck
        {
            get
            {
                if (sharePostFirstCheck == -1)
                {
                    var value = ConfigurationManager.AppSettings["SharePostFirstCheck"];
                    if (value != null)
                    {
                        sharePostFirstCheck = int.Parse(value);
                    }
                    else
                    {
                        sharePostFirstCheck = 40;
                    }
                }
                return sharePostFirstCheck;
            }
        }


        public static bool SkipMultiAccountCheck
        {
            get
            {
                string res = ConfigurationManager.AppSettings["SkipMultiAccountCheck"];
                return res != null && bool.Parse(res);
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
        public static string CurrencyCode
        {
            get
            {
                return ConfigurationManager.AppSettings["currency_code"];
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

        /// <summary>
        /// User name and password for the SendGrid mail service.
        /// </summary>
        public static string SendGridUserName
        {
            get
            {
                return ConfigurationManager.AppSettings["SendGridUserName"];
            }
        }
        public static string SendGridPassword
        {
            get
            {
                return ConfigurationManager.AppSettings["SendGridPassword"];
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
