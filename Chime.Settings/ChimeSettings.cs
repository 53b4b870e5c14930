/*
 * Exposes application settings as typed static properties, grouped into nested static classes by
 * area, over one shared string dictionary that XmlConfigurationManager supplies. Getters parse the
 * stored string and, when it is missing, unparseable or out of range, fall back to a value from
 * Defaults or clamp into a range. Most setters write the string back, and some clamp or reject the
 * value first. Password settings hold ciphertext exactly as assigned, and the ...Clear getters
 * decrypt it on each read with a fresh SimplerAES. GetFQDN and GetChimeUrl combine several
 * settings with host and domain lookups made through Resolver.
 */
using Chime.Enums;
using Chime.Utils;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Chime.Settings
{
    public static class ChimeSettings
    {
        #region Fields

        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Store behind the properties here. StringDictionary returns null for a missing key and
        /// compares keys case-insensitively. Setters only write into this dictionary, and Save
        /// hands it to XmlConfigurationManager.
        /// </summary>
        internal static StringDictionary Settings = XmlConfigurationManager.AppSettings;

        /// <summary>
        /// Builds a new SimplerAES on every access, so nothing is cached between decrypt calls.
        /// </summary>
        private static SimplerAES SimplerAES
        {
            get { return new SimplerAES(); }
        }

        /// <summary>
        /// GetFQDN reads the host and domain names through this field, so assigning another
        /// IDomainResolver changes where they come from.
        /// </summary>
        internal static IDomainResolver Resolver = new DomainResolver();

        #endregion

        #region Methods

        /// <summary>
        /// A missing or unparseable value reads as false, because TryParse leaves b false on
        /// failure. Parsing ignores case, so "true", "True" and "TRUE" all read as true.
        /// </summary>
        private static bool GetBool(string key)
        {
            bool b;
            Boolean.TryParse(Settings[key], out b);
            return b;
        }

        /// <summary>
        /// Writes "True" or "False", which GetBool reads back.
        /// </summary>
        private static void SetBool(string key, bool value)
        {
            Settings[key] = value.ToString();
        }

        public static void Save()
        {
            XmlConfigurationManager.Save();
        }

        public static void Save(string filename)
        {
            XmlConfigurationManager.Save(filename);
        }

        #endregion

        #region User Defined Classes

        /// <summary>
        /// Bounds and fallbacks used by the getters and setters below. A Minimum or Maximum clamps
        /// a parsed value, while a Default is returned when parsing fails or, in some getters, when
        /// the value is out of range.
        /// </summary>
        public static class Defaults
        {
            public const int MaximumLongPollInterval = 300;
            public const int DefaultLongPollInterval = 60;
            public const int MinimumLongPollInterval = 10;
            public const int MinimumPresencePollInterval = 30;
            public const int MaximumPresencePollInterval = 3600;
            public const int RoutingLockTimeoutMinimum = 30;
            public const int RoutingLockTimoutDefault = 60;
            public const int KeepLogsForDaysDefault = 30;
            public const int KeepLogsForDaysMinimum = 1;
            public const int DebugSlowEscalationDefault = -1;
            public const int ForceUcwaErrorsAfterXRequestsDefault = 0;
            public const int DBCommandTimeoutMinimum = 30;
            public const int DBCommandTimeoutDefault = 60;
            public const int VirtualAgentLoadTimeoutMinimum = 20000;
            public const string HighAvailabilityValue = "CheckBox";
            public const int AlertParallelismAllCores = -1;
            public const int AlertParallelismMinCores = 1;
            public const long RequestQueueLimit = 1000;
            public const int MaxAccepts = 10;
            public const int MaxRequests = Int32.MaxValue; //Just an arbitrary big limit. Should be enough to not break existing use cases.
        }

        public static class UI
        {
            public static class HomeLayouts
            {
                /// <summary>
                /// Collects the values of this class's public constant fields, giving "0" and "1".
                /// Only Contains is used on the list, so the field order that GetFields returns
                /// does not matter. A constant added here becomes an accepted HomeLayout at once.
                /// </summary>
                public static readonly List<string> Options = typeof(HomeLayouts).GetFields(BindingFlags.Public | BindingFlags.Static).Where(
                    f => f.IsLiteral && !f.IsInitOnly).Select(
                        f => f.GetRawConstantValue().ToString()).ToList();

                public const string Circle = "0";
                public const string Square = "1";
            }

            public static class HomeThemes
            {
                /// <summary>
                /// Same reflection as HomeLayouts.Options, yielding the theme constants "0" and
                /// "1".
                /// </summary>
                public static readonly List<string> Options = typeof(HomeThemes).GetFields(BindingFlags.Public | BindingFlags.Static).Where(
                   f => f.IsLiteral && !f.IsInitOnly).Select(
                    f => f.GetRawConstantValue().ToString()).ToList();

                public const string Standard = "0";
                public const string Inverse = "1";
            }

            public static string BackgroundLogo
            {
                get { return Settings["backgroundLogo"]; }
                set
                {
                    Settings["backgroundLogo"] = value;
                }
            }

            /// <summary>
            /// The getter returns the raw stored string, which may be null or outside Options. Only
            /// the setter validates: assigning "7" or null stores Square, "1".
            /// </summary>
            public static string HomeLayout
            {
                get { return Settings["homeLayout"]; }
                set
                {
                    if (HomeLayouts.Options.Contains(value))
                        Settings["homeLayout"] = value;
                    else
                        Settings["homeLayout"] = HomeLayouts.Square; // sets it to default if not there.
                }
            }
            /// <summary>
            /// Unlisted values fall back to Standard, "0", unlike HomeLayout, which falls back to
            /// Square.
            /// </summary>
            public static string HomeTheme
            {
                get { return Settings["homeTheme"]; }
                set
                {
                    if (HomeThemes.Options.Contains(value))
                        Settings["homeTheme"] = value;
                    else
                        Settings["homeTheme"] = HomeThemes.Standard; // sets it to default if not there.
                }
            }
            /// <summary>
            /// Both directions clamp to 10..300. For example "5" reads as 10, "500" as 300, and
            /// unparseable text as 60.
            /// </summary>
            public static int LongPollInterval
            {
                get
                {
                    int num;
                    if (Int32.TryParse(Settings["longPollInterval"], out num))
                    {
                        return Math.Min(Defaults.MaximumLongPollInterval, Math.Max(num, Defaults.MinimumLongPollInterval));
                    }

                    return Defaults.DefaultLongPollInterval;
                }
                set
                {
                    Settings["longPollInterval"] = Math.Min(Defaults.MaximumLongPollInterval, Math.Max(value, Defaults.MinimumLongPollInterval)).ToString();
                }
            }
            public static bool AllowGuestDashboard
            {
                get { return GetBool("allowGuestDashboard"); }
                set { Settings["allowGuestDashboard"] = value.ToString(); }
            }
        }

        public static class Logging
        {
            /// <summary>
            /// Only the setter enforces the one-day minimum. The getter returns any parsed integer
            /// as stored, including 0 or a negative number, and returns 30 when the value is
            /// missing.
            /// </summary>
            public static int KeepLogsForDays
            {
                get
                {
                    int num;
                    if (!int.TryParse(Settings["keepLogsForDays"], out num))
                        return Defaults.KeepLogsForDaysDefault;
                    return num;
                }
                set
                {
                    Settings["keepLogsForDays"] = Math.Max(Defaults.KeepLogsForDaysMinimum, value).ToString();
                }
            }

            public static bool LogSignalREvents
            {
                get { return GetBool("logSignalREvents"); }
                set { SetBool("logSignalREvents", value); }
            }

            public static bool DoNotLogRouting
            {
                get { return GetBool("doNotLogRouting"); }
                set { SetBool("doNotLogRouting", value); }
            }

            public static bool PurgeLogFiles
            {
                get { return GetBool("purgeLogFiles"); }
                set { SetBool("purgeLogFiles", value); }
            }

            public static bool LogSql
            {
                get { return GetBool("logsql"); }
                set { SetBool("logsql", value); }
            }

            public static bool VerboseLoggingEnabled
            {
                get { return GetBool("verboseLogging"); }
                set { SetBool("verboseLogging", value); }
            }

            public static bool LogUcwaEvents
            {
                get { return GetBool("logUcwaEvents"); }
                set { SetBool("logUcwaEvents", value); }
            }
        }

        public static class Smtp
        {
            public static string SmtpServer
            {
                get { return Settings["SmtpHost"]; }
                set { Settings["SmtpHost"] = value; }
            }

            /// <summary>
            /// A missing or non-numeric port reads as 0. The setter writes with the invariant
            /// culture, so the digits parse back the same whatever the current culture.
            /// </summary>
            public static int SmtpPort
            {
                get
                {
                    int num;
                    int.TryParse(Settings["SmtpPort"], out num);
                    return num;
                }
                set { Settings["SmtpPort"] = value.ToString(CultureInfo.InvariantCulture); }
            }

            public static string SmtpUsername
            {
                get { return Settings["SmtpUsername"]; }
                set { Settings["SmtpUsername"] = value; }
            }

            /// <summary>
            /// Holds ciphertext exactly as assigned, because nothing here encrypts it.
            /// SmtpPasswordClear decrypts it on read.
            /// </summary>
            public static string SmtpPassword
            {
                get { return Settings["SmtpPassword"]; }
                set { Settings["SmtpPassword"] = value; }
            }

            public static string SmtpPasswordClear
            {
                get { return SimplerAES.TryDecrypt(Settings["SmtpPassword"]); }
            }

            public static bool SmtpUseSSL
            {
                get { return GetBool("SmtpUseSSL"); }
                set { SetBool("SmtpUseSSL", value); }
            }

            public static bool SmtpSendErrorsToAdmins
            {
                get
                {
                    return GetBool("SmtpSendToAdmins");
                }
                set
                {
                    SetBool("SmtpSendToAdmins", value);
                }
            }

            /// <summary>
            /// Backed by the key "SmtpSendToInstant", and SmtpSendErrorsToAdmins by
            /// "SmtpSendToAdmins", so the file entries must keep those names.
            /// </summary>
            public static bool SmtpSendErrorsToSupport
            {
                get
                {
                    return GetBool("SmtpSendToInstant");
                }
                set
                {
                    SetBool("SmtpSendToInstant", value);
                }
            }

            public static List<string> SmtpAdditionalRecipients
            {
                get
                {
                    // Splits on semicolons, trims spaces and drops empty entries, e.g. "a@x;
                    // ;b@y;" gives ["a@x", "b@y"].
                    return (Settings["SmtpAdditionalRecipients"] ?? string.Empty).Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
                }
                // Appends a semicolon after each entry, so ["a@x", "b@y"] stores "a@x;b@y;", and a
                // null or empty list stores an empty string. The getter's split drops the trailing
                // empty piece, so the list round-trips.
                set
                {
                    Settings["SmtpAdditionalRecipients"] = (value ?? new List<string>()).Aggregate(string.Empty, (s, s1) => (s + s1 + ";"));
                }
            }
        }

        public static class Directory
        {
            public static class AzureAD
            {
                public static string AzureADClientID
                {
                    get { return Settings["azuread_clientid"]; }
                    set { Settings["azuread_clientid"] = value; }
                }

                public static string AzureADTenantID
                {
                    get { return Settings["azuread_tenantid"]; }
                    set { Settings["azuread_tenantid"] = value; }
                }

                public static string AzureADTenantName
                {
                    get { return Settings["azuread_tenantname"]; }
                    set { Settings["azuread_tenantname"] = value; }
                }

                /// <summary>
                /// The setter always encrypts with Encryptor. The getter decrypts and keeps the
                /// result only when it has the shape of Base64, and otherwise returns the stored
                /// string unchanged. A missing key reads as string.Empty, not null.
                /// </summary>
                public static string AzureADSecret
                {
                    get
                    {
                        var secret = Settings["AzureAD_ClientSecret"];
                        if (secret != null)
                        {
                            // try to decrypt anyway and check if it is really base64 string
                            var secretDecrypted = Encryptor.Decrypt(secret);

                            return IsBase64String(secretDecrypted) ? secretDecrypted : secret;
                        }

                        return string.Empty;
                    }
                    set { Settings["AzureAD_ClientSecret"] = Encryptor.Encrypt(value); }
                }

                /// <summary>
                /// Checks shape only and does not decode. The trimmed length must be a multiple of
                /// four, and the text must use the Base64 alphabet with up to three trailing '='
                /// characters. For example "QUJD" passes and "QUJ" fails on length.
                /// </summary>
                private static bool IsBase64String(string s)
                {
                    s = s.Trim();
                    return (s.Length % 4 == 0) && Regex.IsMatch(s, @"^[a-zA-Z0-9\+/]*={0,3}$", RegexOptions.None);
                }
            }

            public static class OnPremise
            {
#pragma warning disable 0618
                public static ConcurrentDictionary<string, ADConnection> AdditionalADConnections => XmlConfigurationManager.AdditionalADConnections;
#pragma warning restore 0618

                public static string ActiveDirectoryPath
                {
                    get { return Settings["ADPath"]; }
                    set { Settings["ADPath"] = value; }
                }

                public static string ActiveDirectoryUser
                {
                    get { return Settings["ADUser"]; }
                    set { Settings["ADUser"] = value; }
                }

                /// <summary>
                /// Ciphertext as stored; ActiveDirectoryPasswordClear decrypts it on read.
                /// </summary>
                public static string ActiveDirectoryPassword
                {
                    get { return Settings["ADPassword"]; }
                    set { Settings["ADPassword"] = value; }
                }

                public static string ActiveDirectoryPasswordClear
                {
                    get { return SimplerAES.TryDecrypt(Settings["ADPassword"]); }
                }

            }

            /// <summary>
            /// Unparseable text, and a number with no matching DirectoryServiceKind member, both
            /// fall back to Legacy. Enum.IsDefined is needed because casting any int to the enum
            /// succeeds. With no setter, the value comes only from the file.
            /// </summary>
            public static DirectoryServiceKind AuthenticationType
            {
                get
                {
                    int result;

                    if (!Int32.TryParse(Settings["AuthScheme"], out result))
                        return DirectoryServiceKind.Legacy;

                    var t = (DirectoryServiceKind)result;

                    if (!Enum.IsDefined(typeof(DirectoryServiceKind), t))
                        return DirectoryServiceKind.Legacy;

                    return t;
                }
            }
        }

        public static class WebServer
        {
            public static bool IsAzureInstall
            {
                get
                {
                    return GetBool("azureinstall");
                }
                set
                {
                    Settings["azureinstall"] = value.ToString();
                }
            }

            /// <summary>
            /// True for any non-empty customdns value, in which case GetFQDN returns that value
            /// unchanged.
            /// </summary>
            public static bool IsCustomDns
            {
                get
                {
                    return !string.IsNullOrEmpty(CustomDNS);
                }
            }

            public static string AzureDomain
            {
                get { return Settings["azuredomain"]; }
                set
                {
                    Settings["azuredomain"] = value;
                }
            }

            public static bool CacheDisabled
            {
                get { return GetBool("cache_disabled"); }
            }

            /// <summary>
            /// When the http URL is empty and the https URL is set, GetChimeUrl and
            /// PreferredUriScheme treat the install as HTTPS-only.
            /// </summary>
            public static string BaseHttpUrl
            {
                get { return Settings["WebhostUrl"]; }
            }

            public static string BaseHttpsUrl
            {
                get { return Settings["webhosturlssl"]; }
            }

            /// <summary>
            /// A custom DNS name wins outright. Otherwise the host name from Resolver is combined
            /// with a suffix taken from azuredomain on Azure installs, or from the machine's DNS
            /// domain elsewhere.
            /// </summary>
            public static string GetFQDN()
            {
                if (IsCustomDns)
                    return CustomDNS;

                // Suffix with a leading dot, appended to the host name unless the host name
                // already ends with it.
                var domainNameOrAzureDomain = string.Empty;
                if (IsAzureInstall)
                {
                    // A missing azuredomain is only logged and the suffix stays empty.
                    // EndsWith(string.Empty) is true, so the bare host name is returned.
                    if (string.IsNullOrEmpty(AzureDomain))
                        Log.Error("'azuredomain' value if installing on Azure can not be null!");
                    else
                    {
                        // Adds the leading dot only when it is absent, so "example.net" and
                        // ".example.net" both give ".example.net".
                        if (AzureDomain[0] == '.')
                            domainNameOrAzureDomain = AzureDomain;
                        else
                            domainNameOrAzureDomain = "." + AzureDomain;
                    }
                }
                else
                {
                    // A machine without a DNS domain gives just "." here. Host "web01" then
                    // becomes "web01.", and the trim below turns it back into "web01".
                    domainNameOrAzureDomain = "." + ChimeSettings.Resolver.GetDomainName();
                }

                var hostname = ChimeSettings.Resolver.GetHostname();

                // For example, host "web01" with suffix ".corp.local" gives "web01.corp.local",
                // while a host already reported as "web01.corp.local" is left as is.
                if (!hostname.EndsWith(domainNameOrAzureDomain))
                    hostname += domainNameOrAzureDomain;

                // remove any trailing periods
                hostname = hostname.TrimEnd('.');

                return hostname;
            }

            public static string CustomDNS
            {
                get { return Settings["customdns"]; }
                set
                {
                    Settings["customdns"] = value;
                }
            }

            public static string PreferredUriScheme
            {
                get
                {
                    var urlScheme = "http://";
                    if (ChimeSettings.Directory.AuthenticationType == DirectoryServiceKind.O365 ||
                        (String.IsNullOrEmpty(BaseHttpUrl) && !string.IsNullOrEmpty(BaseHttpsUrl)))
                        urlScheme = "https://";
                    return urlScheme;
                }
            }

            public static bool ForceHttps
            {
                get { return GetBool("forcehttps"); }
                set { Settings["forcehttps"] = value.ToString(); }
            }

            public static string SignalRChimeUrlOverrride
            {
                get { return Settings["signalR_chimeUrl_override"]; }
            }

            /// <summary>
            /// Zero, negative or unparseable values fall back to 1000, and there is no upper bound.
            /// </summary>
            public static long RequestQueueLimit
            {
                get
                {
                    long limit;
                    if (long.TryParse(Settings["requestqueuelimit"], out limit) && limit > 0)
                    {
                        return limit;
                    }

                    return Defaults.RequestQueueLimit;
                }
            }

            /// <summary>
            /// A positive parsed value is used, and anything else gives 10.
            /// </summary>
            public static int MaxAccepts
            {
                get
                {
                    int maxaccepts;
                    if (int.TryParse(Settings["maxaccepts"], out maxaccepts) && maxaccepts > 0)
                    {
                        return maxaccepts;
                    }

                    return Defaults.MaxAccepts;
                }
            }

            /// <summary>
            /// A positive parsed value is used. Anything else gives Int32.MaxValue, so in effect
            /// there is no limit.
            /// </summary>
            public static int MaxRequests
            {
                get
                {
                    int maxrequests;
                    if (int.TryParse(Settings["maxrequests"], out maxrequests) && maxrequests > 0)
                    {
                        return maxrequests;
                    }

                    return Defaults.MaxRequests;
                }
            }

            public static string GetChimeUrl()
            {
                string localUrl = BaseHttpUrl;
                bool forwardedSsl = false;
                if (String.IsNullOrEmpty(localUrl))
                {
                    localUrl = BaseHttpsUrl;
                    forwardedSsl = true;
                }
                return (forwardedSsl ? "https://" + GetFQDN() + "/" : "http://localhost/") + localUrl.Split('/').Last();
            }
        }

        public static class Security
        {
            public static bool EnableSecureHeaders
            {
                get { return GetBool("enablesecureheaders"); }
                set { Settings["enablesecureheaders"] = value.ToString(); }
            }

            public static string AllowedRemoteEndpoints
            {
                get { return Settings["allowedRemoteEndpoints"]; }
                set { Settings["allowedRemoteEndpoints"] = value; }
            }

            public static string CORS
            {
                get { return Settings["cors"]; }
                set { Settings["cors"] = value; }
            }
        }

        public static class Debug
        {
            /// <summary>
            /// Parsed values below -1 are raised to -1, so "-5" reads as -1, and unparseable text
            /// also reads as -1. Values of -1 and above pass through.
            /// </summary>
            public static int DebugSlowEscalation
            {
                get
                {
                    int num;
                    if (int.TryParse(Settings["DebugSlowEscalation"], out num))
                    {
                        return Math.Max(Defaults.DebugSlowEscalationDefault, num);
                    }
                    return Defaults.DebugSlowEscalationDefault;
                }
            }
            /// <summary>
            /// Floors at 0, so "-3" and unparseable text both read as 0.
            /// </summary>
            public static int ForceUcwaErrorsAfterXRequests
            {
                get
                {
                    int num;
                    if (!int.TryParse(Settings["forceUcwaErrorsAfterXRequests"], out num))
                        return Defaults.ForceUcwaErrorsAfterXRequestsDefault;

                    return Math.Max(num, Defaults.ForceUcwaErrorsAfterXRequestsDefault);
                }
            }

            /// <summary>
            /// These debug flags have no setters, so they come only from the configuration file,
            /// and absent keys read as false.
            /// </summary>
            public static bool FlakyQueueStartup
            {
                get { return GetBool("flakyQueueStartup"); }
            }

            public static bool FlakyUcwaEventResource
            {
                get { return GetBool("flakyUcwaEventResource"); }
            }

            public static bool FailOutboundConnected
            {
                get { return GetBool("FailOutboundConnected"); }
            }

            public static bool IsReadonly
            {
                get { return GetBool("readonlyview"); }
            }
        }

        public static class DB
        {
            /// <summary>
            /// Raw stored text, which with SQL authentication carries the encrypted password.
            /// GetConnectionString decrypts it.
            /// </summary>
            public static string ConnectionString
            {
                get { return Settings["ConnectionString"]; }
                set { Settings["ConnectionString"] = value; }
            }

            /// <summary>
            /// Parses the stored string on each call and returns a new builder. With integrated
            /// security the password is left untouched. Otherwise double quotes are removed from
            /// the Password field and it is decrypted in place. The builder constructor throws
            /// ArgumentException on a malformed string.
            /// </summary>
            public static SqlConnectionStringBuilder GetConnectionString()
            {
                SqlConnectionStringBuilder sqlConnectionString =
                    new SqlConnectionStringBuilder(ConnectionString);

                if (sqlConnectionString.IntegratedSecurity == false)
                {
                    sqlConnectionString.Password = SimplerAES.TryDecrypt(sqlConnectionString.Password.Replace("\"", string.Empty));
                }
                return sqlConnectionString;
            }

            /// <summary>
            /// The getter and setter treat small values differently. The getter reads values under
            /// 30 as 60, the default, so "10" reads as 60. The setter raises them to 30, so
            /// assigning 10 stores "30" and reads back as 30.
            /// </summary>
            public static int DBCommandTimeout
            {
                get
                {
                    int num;
                    if (int.TryParse(Settings["dbCmdTimeOut"], out num) && num >= Defaults.DBCommandTimeoutMinimum)
                        return num;
                    return Defaults.DBCommandTimeoutDefault;
                }
                set { Settings["dbCmdTimeOut"] = Math.Max(value, Defaults.DBCommandTimeoutMinimum).ToString(); }
            }

            public static string ServiceDomain
            {
                get { return Settings["servicedomain"]; }
            }

            public static string ServiceUser
            {
                get { return Settings["serviceuser"]; }
            }

            /// <summary>
            /// Write-only: nothing in this class reads WindowsAuth back.
            /// </summary>
            public static string WindowsAuth { set { Settings["WindowsAuth"] = value; } }

            public static bool DoNotLogMessages
            {
                get { return GetBool("DoNotLogMessages"); }
                set { Settings["DoNotLogMessages"] = value.ToString(); }
            }
        }

        public static class ChimeHub
        {
            public static string ChimeHubUrl
            {
                get { return Settings["externalWCRoot"]; }
                set { Settings["externalWCRoot"] = value; }
            }

            public static string EngineID
            {
                get { return Settings["EngineId"]; }
                set { Settings["EngineId"] = value; }
            }

            public static string UniqueID
            {
                get { return Settings["UniqueID"]; }
                set { Settings["UniqueID"] = value; }
            }

            public static string ChimeHubProxyAddress
            {
                get { return Settings["chimehubProxyAddr"]; }
            }

            public static string ChimeHubProxyUsername
            {
                get { return Settings["chimeHubProxyUser"]; }
            }

            /// <summary>
            /// An empty or missing cipher returns string.Empty without calling TryDecrypt. The
            /// other ...Clear getters pass the raw value, even null, straight to TryDecrypt.
            /// </summary>
            public static string ChimeHubProxyPasswordClear
            {
                get
                {
                    var cipher = Settings["chimeHubProxyPW"];
                    if (string.IsNullOrEmpty(cipher))
                        return string.Empty;

                    return SimplerAES.TryDecrypt(cipher);
                }
            }
        }

        public static class Engine
        {
            public static string ExpertAppGuid
            {
                get { return Settings["ExpertAppGUID"]; }
                set { Settings["ExpertAppGUID"] = value; }
            }

            /// <summary>
            /// True only when the stored text equals "CheckBox" exactly, since string == is
            /// case-sensitive. So "true" or "checkbox" read as false.
            /// </summary>
            public static bool HighAvailability
            {
                get
                {
                    if (Settings["high_availability"] == Defaults.HighAvailabilityValue)
                        return true;

                    return false;
                }
            }

            /// <summary>
            /// Valid values are -1, meaning all cores, or 1 and above. The getter maps 0, other
            /// negatives and unparseable text to 1. The setter throws ArgumentOutOfRangeException
            /// for those values, so code can only store valid ones.
            /// </summary>
            public static int AlertParallelism
            {
                get
                {
                    Int32 parallelism;
                    if (Int32.TryParse(Settings["alertparallelism"], out parallelism))
                    {
                        if (parallelism == Defaults.AlertParallelismAllCores || parallelism >= Defaults.AlertParallelismMinCores)
                            return parallelism;
                    }
                    return Defaults.AlertParallelismMinCores;
                }
                set
                {
                    if (value != Defaults.AlertParallelismAllCores && value < Defaults.AlertParallelismMinCores)
                    {
                        throw new ArgumentOutOfRangeException("value", String.Format("Valid values are {0} or greater than 0", Defaults.AlertParallelismAllCores));
                    }
                    Settings["alertparallelism"] = value.ToString();
                }
            }

            /// <summary>
            /// Reads seconds from the file and returns milliseconds. The value is clamped to
            /// 30..3600 seconds, with unparseable text treated as 30, and then converted. So "10"
            /// gives 30000 and "7200" gives 3600000.
            /// </summary>
            public static double PresencePollInterval
            {
                get
                {
                    int presencePollIntervalSeconds;
                    if (!Int32.TryParse(Settings["presencePollInterval"], out presencePollIntervalSeconds))
                        presencePollIntervalSeconds = Defaults.MinimumPresencePollInterval;
                    presencePollIntervalSeconds = Math.Max(Defaults.MinimumPresencePollInterval, Math.Min(presencePollIntervalSeconds, Defaults.MaximumPresencePollInterval));
                    return TimeSpan.FromSeconds(presencePollIntervalSeconds).TotalMilliseconds;
                }
            }

            /// <summary>
            /// Unparseable text gives 60, while parsed values are only floored at 30. So "5" reads
            /// as 30 and "600" as 600.
            /// </summary>
            public static int RoutingLockTimeoutSeconds
            {
                get
                {
                    int num;
                    if (!Int32.TryParse(Settings["RoutingLockTimeoutSeconds"], out num))
                    {
                        return Defaults.RoutingLockTimoutDefault;
                    }
                    return Math.Max(Defaults.RoutingLockTimeoutMinimum, num);
                }
            }
        }

        public static class VirtualAgent
        {
            public static bool EnableVirtualAgents
            {
                get { return GetBool("enableVirtualAgents"); }
                set { Settings["enableVirtualAgents"] = value.ToString(); }
            }

            /// <summary>
            /// There is no upper bound. Missing or unparseable text becomes 0 in TryParse and is
            /// then raised to the 20000 minimum, as is any smaller value.
            /// </summary>
            public static int VirtualAgentLoadTimeout
            {
                get
                {
                    int num;
                    Int32.TryParse(Settings["va_loadtimeout"], out num);

                    return Math.Max(num, Defaults.VirtualAgentLoadTimeoutMinimum);
                }
            }
        }

        public static class Webclient
        {
            public static class OnPremise
            {
                public static string UcmaWebclientUri
                {
                    get { return Settings["WC_SeekerURI"]; }
                    set { Settings["WC_SeekerURI"] = value; }
                }
                public static string UcmaWebClientServer
                {
                    get { return Settings["WC_ServerURL"]; }
                    set { Settings["WC_ServerURL"] = value; }
                }
                public static string UcmaWebClientUsername
                {
                    get { return Settings["WC_SeekerUsername"]; }
                    set { Settings["WC_SeekerUsername"] = value; }
                }
                /// <summary>
                /// Ciphertext as stored; UcmaWebClientPasswordClear decrypts it on read.
                /// </summary>
                public static string UcmaWebClientPassword
                {
                    get { return Settings["WC_SeekerPW"]; }
                    set { Settings["WC_SeekerPW"] = value; }
                }
                public static string UcmaWebClientPasswordClear
                {
                    get
                    {
                        return SimplerAES.TryDecrypt(Settings["WC_SeekerPW"]);
                    }
                }
                public static string UcmaWebClientDomain
                {
                    get { return Settings["WC_SeekerDomain"]; }
                    set { Settings["WC_SeekerDomain"] = value; }
                }

                /// <summary>
                /// True when any of the five values is null or empty. The password checked is the
                /// stored ciphertext, not its decrypted form.
                /// </summary>
                public static bool OnPremiseWebClientNotConfigured
                {
                    get
                    {
                        return (new[] { UcmaWebclientUri, UcmaWebClientServer, UcmaWebClientUsername, UcmaWebClientPassword, UcmaWebClientDomain }).Any(string.IsNullOrEmpty);
                    }
                }
            }

            public static class Office365
            {
                public static string O365WebClientUri
                {
                    get { return Settings["O365WC_SeekerURI"]; }
                    set { Settings["O365WC_SeekerURI"] = value; }
                }
                public static string O365WebClientServer
                {
                    get { return Settings["O365WC_ServerURL"]; }
                    set { Settings["O365WC_ServerURL"] = value; }
                }
                public static string O365WebClientUsername
                {
                    get { return Settings["O365WC_SeekerUsername"]; }
                    set { Settings["O365WC_SeekerUsername"] = value; }
                }
                public static string O365WebClientPassword
                {
                    get { return Settings["O365WC_SeekerPW"]; }
                    set { Settings["O365WC_SeekerPW"] = value; }
                }
                public static string O365WebClientPasswordClear
                {
                    get { return SimplerAES.TryDecrypt(Settings["O365WC_SeekerPW"]); }
                }

                public static string O365WebClientDomain
                {
                    get { return Settings["O365WC_SeekerDomain"]; }
                    set { Settings["O365WC_SeekerDomain"] = value; }
                }

                public static string UcwaClientID
                {
                    get { return Settings["skype_clientid"]; }
                    set { Settings["skype_clientid"] = value; }
                }

                /// <summary>
                /// Same rule as the on-premise check: any null or empty field among the five,
                /// counting the stored ciphertext password, makes this true.
                /// </summary>
                public static bool Office365WebClientNotConfigured
                {
                    get
                    {
                        return (new[] { O365WebClientUri, O365WebClientServer, O365WebClientUsername, O365WebClientPassword, O365WebClientDomain }).Any(string.IsNullOrEmpty);
                    }
                }

                public static string O365DomainUsername
                {
                    get
                    {
                        if (O365WebClientServer == "sipdir.online.lync.com:443")
                        {
                            return O365WebClientUsername + "@" + O365WebClientDomain;
                        }
                        else
                        {
                            return O365WebClientDomain + "\\" + O365WebClientUsername;
                        }
                    }
                }
            }

            public static class ChimeIM
            {
                /// <summary>
                /// This flag and the two URIs below have no setters, so they come only from the
                /// configuration file.
                /// </summary>
                public static bool ChimeIMEnabled
                {
                    get
                    {
                        return GetBool("ChimeIM_Enabled");
                    }
                }

                public static string SignalRWebClientUri
                {
                    get { return Settings["ChimeIMWC_SeekerURI"]; }
                }

                public static string SignalRWebClientServer
                {
                    get { return Settings["ChimeIMWC_ServerURL"]; }
                }
            }

            /// <summary>
            /// Matches either configured web client URI, ignoring case. String.Equals treats two
            /// nulls as equal, so a null uri matches when either setting is unset.
            /// </summary>
            public static bool IsWebClientURI(string uri)
            {
                return String.Equals(uri, OnPremise.UcmaWebclientUri, StringComparison.OrdinalIgnoreCase) || String.Equals(uri, Office365.O365WebClientUri, StringComparison.OrdinalIgnoreCase);
            }
        }

        #endregion
    }
}
