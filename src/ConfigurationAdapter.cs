/*
 * Reads the configuration file's appSettings section and turns its values into typed settings.
 * Most boolean switches are read again on every access and count as false when the key is absent.
 * A present value goes through bool.Parse, so any text other than true or false (case-insensitive,
 * surrounding whitespace allowed) throws FormatException. The four post and share limits and
 * UseMultiDbSystem are read once and cached in static fields for the life of the process. The
 * string properties return the raw setting, or null.
 */
using System;
using System.Configuration;

namespace Common.DTO
{
    public static partial class ConfigurationAdapter
    {
        /// <summary>
        /// Lets code switch the stage environment on at run time. StageEnvironmentEnabled ORs this
        /// field with the StageEnabled setting, so true here wins over a false or missing setting.
        /// </summary>
        public static bool StageIsEnabled = false;
        /// <summary>
        /// -1 marks the four limits as not yet read, and the first read replaces it with the
        /// setting or a default. A configured value of -1 is stored as-is, so that key is looked up
        /// again on every access.
        /// </summary>
        private static int sendPostFirstCheck = -1;
        private static int sendPostTotal = -1;
        private static int sharePostTotal = -1;
        private static int sharePostFirstCheck = -1;
        /// <summary>
        /// Stays null until UseMultiDbSystem is first read. After that it holds the cached result,
        /// so later edits to the setting are not seen.
        /// </summary>
        private static bool? _useMultiDbSystem;

        /// <summary>
        /// Every boolean flag below follows this pattern: an absent key gives false, and a present
        /// key must parse as a boolean or the getter throws.
        /// </summary>
        public static bool ResetLE
        {
            get
            {
                string value = ConfigurationManager.AppSettings["ResetLE"];
                return value != null && bool.Parse(value);
            }
        }

        public static bool HasNewAccountCreator
        {
            get
            {
                var value = ConfigurationManager.AppSettings["HasNewAccountCreator"];
                return value != null && bool.Parse(value);
                
            }
        }

        public static bool HasIgLimitNumberOfConcurrentActions
        {
            get
            {
                var value = ConfigurationManager.AppSettings["IgLimitNumberOfConcurrentActions"];
                return value != null && bool.Parse(value);
            }
        }

        public static bool SkipBinaryImportCheck
        {
            get
            {
                var value = ConfigurationManager.AppSettings["SkipBinaryImportCheck"];
                return value != null && bool.Parse(value);
            }
        }

        public static bool ShowNewGenLE
        {
            get
            {
                var value = ConfigurationManager.AppSettings["ShowNewGenLE"];
                return value != null && bool.Parse(value);
            }
        }

        public static bool StageEnvironmentEnabled
        {
            get
            {
                var stageEnabled = ConfigurationManager.AppSettings["StageEnabled"];
                // Example: with StageEnabled="false" and StageIsEnabled true, the result is true.
                // With the key missing and the field false, the result is false.
                return (stageEnabled != null && bool.Parse(stageEnabled)) || StageIsEnabled; 
            }
        }

        public static bool ExportPwds
        {
            get
            {
                var value = ConfigurationManager.AppSettings["ExportPwds"];
                return value != null && bool.Parse(value);
            }
        }

        public static bool AllowScheduleCampaignDirectDestinations
        {
            get
            {
                var value = ConfigurationManager.AppSettings["AllowScheduleCampaignDirectDestinations"];
                return value != null && bool.Parse(value);
            }
        }

        public static bool UseLocalProxy
        {
            get
            {
                var value = ConfigurationManager.AppSettings["UseLocalProxy"];
                return value != null && bool.Parse(value);
            }
        }

        public static bool StopAutoSync
        {
            get
            {
                var value = ConfigurationManager.AppSettings["StopAutoSync"];
                return value != null && bool.Parse(value);
            }
        }

        public static bool AllowClickableImagePost
        {
            get
            {
                var value = ConfigurationManager.AppSettings["AllowClickableImagePost"];
                return value != null && bool.Parse(value);
            }
        }

        public static int SendPostFirstCheck
        {
            get
            {
                // Example: with no SendPostFirstCheck key, the first read stores and returns 40,
                // and later reads return 40 without touching configuration. A value such as "abc"
                // throws FormatException, and one beyond the int range throws OverflowException.
                // Either failure happens on every access, because nothing is cached until
                // Int32.Parse succeeds.
                if (sendPostFirstCheck == -1)
                {
                    var value = ConfigurationManager.AppSettings["SendPostFirstCheck"];
                    if (value != null)
                        sendPostFirstCheck = Int32.Parse(value);
                    else
                        sendPostFirstCheck = 40;

                }
                return sendPostFirstCheck;
            }
        }

        public static int SendPostTotal
        {
            get
            {
                // Defaults to 260 when the key is missing, and is cached after the first read.
                if (sendPostTotal == -1)
                {
                    var value = ConfigurationManager.AppSettings["SendPostTotal"];
                    if (value != null)
                        sendPostTotal = Int32.Parse(value);
                    else
                        sendPostTotal = 260;

                }
                return sendPostTotal;
            }
        }

        
        public static int SharePostTotal
        {
            get
            {
                // Defaults to 120 when the key is missing, and is cached after the first read.
                if (sharePostTotal == -1)
                {
                    var value = ConfigurationManager.AppSettings["SharePostTotal"];
                    if (value != null)
                        sharePostTotal = Int32.Parse(value);
                    else
                        sharePostTotal = 120;

                }
                return sharePostTotal;
            }
        }

        public static int SharePostFirstCheck
        {
            get
            {
                // Defaults to 40, like SendPostFirstCheck, and is cached the same way.
                if (sharePostFirstCheck == -1)
                {
                    var value = ConfigurationManager.AppSettings["SharePostFirstCheck"];
                    if (value != null)
                        sharePostFirstCheck = Int32.Parse(value);
                    else
                        sharePostFirstCheck = 40;

                }
                return sharePostFirstCheck;
            }
        }

        public static bool SkipMultiAccountCheck
        {
            get
            {
                var value = ConfigurationManager.AppSettings["SkipMultiAccountCheck"];
                return value != null && bool.Parse(value);
            }
        }

        public static bool KillEb
        {
            get
            {
                var value = ConfigurationManager.AppSettings["KillEb"];
                return value != null && bool.Parse(value);
            }
        }

        /// <summary>
        /// The string settings are returned as stored, uncached and unparsed, and a missing key
        /// gives null.
        /// </summary>
        public static string CurrencyCode
        {
            get
            {
                return ConfigurationManager.AppSettings["currency_code"];
            }
        }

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

        public static string NewWebApiBaseUrl
        {
            get
            {
                return ConfigurationManager.AppSettings["NewWebApiBaseUrl"];
            }
        }

        public static bool ChangePicture
        {
            get
            {
                var value = ConfigurationManager.AppSettings["ChangePicture"];
                return value != null && bool.Parse(value);
            }
        }

        public static double UniqueImageVariation
        {
            get
            {
                var value = ConfigurationManager.AppSettings["UniqueImageVariation"];
                // Unlike the flags, a missing key here yields 0.2. A present value is parsed by
                // double.Parse under the current culture, so the decimal separator must match that
                // culture or FormatException is thrown.
                return value == null ? 0.2 : double.Parse(value);
            }
        }

        public static bool AllowDifferentAccount
        {
            get
            {
                var value = ConfigurationManager.AppSettings["AllowDifferentAccount"];
                return value != null && bool.Parse(value);
            }
        }

        public static bool EnablePerfDiagnostic
        {
            get
            {
                var value = ConfigurationManager.AppSettings["EnablePerfDiagnostic"];
                return value != null && bool.Parse(value);
            }
        }

        public static bool Panten
        {
            get
            {
                var value = ConfigurationManager.AppSettings["Panten"];
                return value != null && bool.Parse(value);
            }
        }

        public static bool LinkedinPageLikeTool
        {
            get
            {
                var value = ConfigurationManager.AppSettings["LinkedinPageLikeTool"];
                return value != null && bool.Parse(value);
            }
        }

        public static bool UseMultiDbSystem
        {
            get
            {
                // This is cached like the limits, but through a nullable, so a false result is
                // cached too and the key is read at most once. A parse failure leaves the field
                // null, and the next read tries again.
                if (!_useMultiDbSystem.HasValue)
                {
                    var value = ConfigurationManager.AppSettings["UseMultiDbSystem"];
                    _useMultiDbSystem = value != null && bool.Parse(value);
                }

                return _useMultiDbSystem.Value;
            }
        }

        public static bool IsLikeExchangeVisible
        {
            get
            {
                var value = ConfigurationManager.AppSettings["IsLikeExchangeVisible"];
                return value != null && bool.Parse(value);
            }
        }
    }
}
