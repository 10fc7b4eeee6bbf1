/*
 * Reads the application's settings from the config file on every property access, with no caching,
 * and turns a missing or unusable value into an exception instead of a default. Timeouts are
 * stored in minutes and returned in milliseconds. Paths, the machine name and the connection
 * string are returned as text. Every setter is empty, so assigning a value changes nothing.
 */
using System;
using System.Configuration;

namespace Melrania.ReleaseReporting.Core.Configuration
{
    public static class ApplicationSettings
    {
        //in min
        public static int ReportTimeout {
            get {
                int val = 0;
                try
                {
                    // int.Parse throws on a missing key (null), on non-numeric text or on a value
                    // outside the int range; the catch below turns each of these into the same
                    // exception.
                    val = int.Parse(ConfigurationManager.AppSettings["ReportTimeout"]);

                }
                catch
                {
                    throw new NullReferenceException("ReportTimeout has not been set in config!");
                }

                // Converts minutes to milliseconds: a setting of 5 gives 5 * 60 * 1000 = 300000.
                return val * 60 * 1000;
            }
            // The setter is empty, so assigned values are discarded and the getter keeps reading
            // the config.
            set { }
        }
        public static string ConnectionString
        {
            get
            {
                string val = string.Empty;
                try
                {
                    // When the ReleaseReportingEntities entry is absent, the indexer yields null,
                    // so reading ConnectionString throws and the catch reports it.
                    val = ConfigurationManager.ConnectionStrings["ReleaseReportingEntities"].ConnectionString;
                }
                catch
                {
                    throw new NullReferenceException("connectionString has not been set in config!");
                }
                if (string.IsNullOrEmpty(val)) { throw new ArgumentException("connectionString is null or empty in config!"); }
                return val;
            }
        }

        public static string DownloadMonitorPath
        {
            get
            {
                string val = string.Empty;
                try
                {
                    // Get returns null for a missing key without throwing, so an absent setting is
                    // reported by the empty check below as an ArgumentException.
                    val = ConfigurationManager.AppSettings.Get("DownloadMonitorPath");
                }
                catch
                {
                    throw new NullReferenceException("DownloadMonitorPath has not been set in config!");
                }
                if (string.IsNullOrEmpty(val)) { throw new ArgumentException("DownloadMonitorPath is null or empty in config!"); }
                return val;
            }
            set { }
        }

        public static string LoggPath
        {
            get
            {
                string val = string.Empty;
                try
                {
                    val = ConfigurationManager.AppSettings.Get("LoggPath");
                }
                catch { throw new NullReferenceException("LoggPath has not been set in config!"); }

                if (string.IsNullOrEmpty(val)) { throw new ArgumentException("LoggPath is null or empty in config!"); }
                return val;
            }
            set { }
        }

        public static string MachineName
        {
            get
            {
                string val = string.Empty;
                try
                {
                    // Rereads appSettings from disk first, so a MachineName edited in the config
                    // file while the program runs is picked up; the other properties use the
                    // cached section.
                    ConfigurationManager.RefreshSection("appSettings");
                    val = ConfigurationManager.AppSettings.Get("MachineName");
                }
                catch { throw new NullReferenceException("MachineName has not been set in config!"); }

                if (string.IsNullOrEmpty(val)) { throw new ArgumentException("MachineName is null or empty in config!"); }

                return val;
            }
            set { }
        }

        public static string ZipsPath
        {
            get
            {
                string val = string.Empty;
                try
                {
                    val = ConfigurationManager.AppSettings.Get("ZipsPath");
                }
                catch
                {
                    throw new NullReferenceException("ZipsPath has not been set in config!");
                }
                if (string.IsNullOrEmpty(val)) { throw new ArgumentException("ZipsPath is null or empty in config!"); }
                return val;
            }
            set { }
        }

        public static int RefreshTimeout
        {
            get
            {
                int val = 0;
                try
                {
                    val = int.Parse(ConfigurationManager.AppSettings["RefreshTimeout"]);

                }
                catch
                {
                    throw new NullReferenceException("RefreshTimeout has not been set in config!");
                }

                // Uses the same minute-to-millisecond conversion as ReportTimeout, so 2 becomes
                // 120000.
                return val * 60 * 1000;
            }
            set { }
        }
    }
}
