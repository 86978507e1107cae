/*
 * Wraps one shared Logger behind static members, so every caller writes to the same metconnect_svc
 * log under the METCAL folder in common application data. The static constructor sets the
 * directory and name, loads verbosity and retention from settings, then enables logging;
 * UpdateSettings reloads those two settings later. An exception goes through Log(Exception, ...),
 * which gathers context, route, message, source and stack into a dictionary. Browser and URL
 * details are added, and the dictionary becomes an error block of alphabetically sorted Key=Value
 * lines. That block goes to the plain string Log at Normal verbosity.
 */
using Selmetra.Calibration.Logger;
using MetConnectService.Helpers;
using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations.Model;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Http.Dispatcher;
using System.Web.Routing;

namespace MetConnectService
{
    public class McsLogger
    {
        /// <summary>
        /// Created once in the static constructor and never replaced; every static member forwards
        /// to it.
        /// </summary>
        private static readonly Logger _instance;
        private const string START_TAG = "<error>";
        private const string END_TAG = "</error>";

        static McsLogger()
        {
            _instance = new Logger();
            _instance.SetLogDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Selmetra", "Logs", "METCAL"));
            _instance.SetLogName("metconnect_svc");
            // Settings are loaded before Enabled is set to true.
            UpdateSettings();
            _instance.UseUTC = false;
            _instance.Enabled = true;
        }


        /// <summary>
        /// Private, so the class is only used through its static members.
        /// </summary>
        private McsLogger() { }

        public static bool UseUTC
        {
            get => _instance.UseUTC;
            set => _instance.UseUTC = value;
        }
        public static bool Enabled
        {
            get => _instance.Enabled;
            set => _instance.Enabled = value;
        }
        public static LogMessageVerbosity Verbosity
        {
            get => _instance.Verbosity;
            set => _instance.Verbosity = value;
        }
        public static int MaximumDays
        {
            get => _instance.MaximumDays;
            set => _instance.MaximumDays = value;
        }
        public static string LogDirectory => _instance.LogDirectory;

        public static void ClearLogs(bool clearAllFiles = false)
        {
            _instance.ClearLogs(clearAllFiles);
        }

        public static void Log(string message, LogMessageVerbosity loggingLevel = LogMessageVerbosity.Debug)
        {
            _instance.Log(message, loggingLevel);
        }

        public static void Log(Exception ex)
        {
            // HttpContext.Current is null outside a request, for example on a timer thread, and
            // the route is always null on this path.
            Log(ex, HttpContext.Current, null);
        }
        public static void Log(Exception error, HttpContext context, RouteData routeInfo)
        {
            try
            {
                // Dictionary.Add throws on a duplicate key, and any such throw lands in the catch
                // below.
                Dictionary<string, string> data = new Dictionary<string, string>();
                if (context != null)
                    data.Add("Context", context.ToJson());

                if (routeInfo != null)
                    data.Add("RouteInfo", routeInfo.ToJson());

                ParseException(data, error);
                Log(data, context);
            }
            catch
            {
                // On failure, logs again with no context or route; if that also fails, the entry
                // is dropped.
                if (context != null || routeInfo != null)
                    Log(error, null, null);
            }
        }

        /// <summary>
        /// Returns the new exception instead of throwing it, so the caller must throw the returned
        /// value itself; the given exception becomes its InnerException.
        /// </summary>
        public static Exception LogAndThrow(string message, Exception exception = null)
        {
            Exception toLog = new Exception(message, exception);
            Log(toLog);
            return toLog;
        }

        public static void Flush()
        {
            _instance.Flush();
        }

        /// <summary>
        /// WebApiApplication calls this from a timer every 60 seconds, so setting changes take
        /// effect without a restart.
        /// </summary>
        public static void UpdateSettings()
        {
            _instance.Verbosity = GetErrorLogVerbositySetting();
            _instance.MaximumDays = GetErrorLogMaximumDaysSetting();
        }

        /// <summary>
        /// Adds browser name, version and platform and the raw URL only when they are present and
        /// not blank. A key that already exists makes Add throw, and the public Log's catch then
        /// retries with no context.
        /// </summary>
        private static void Log(Dictionary<string, string> data, HttpContext context)
        {
            if (data == null)
                return;

            if (context != null && context.Request != null)
            {
                if(context.Request.Browser != null)
                {
                    var browser = context.Request.Browser;
                    var userAgent = browser.Browser;
                    var userAgentVersion = browser.Version;
                    var userPlatform = browser.Platform;

                    if (!string.IsNullOrWhiteSpace(userAgent))
                        data.Add("User Agent", userAgent);
                    if (!string.IsNullOrWhiteSpace(userAgentVersion))
                        data.Add("User Agent Version", userAgentVersion);
                    if (!string.IsNullOrWhiteSpace(userPlatform))
                        data.Add("User Platform", userPlatform);
                }
                
                if(!string.IsNullOrWhiteSpace(context.Request.RawUrl))
                    data.Add("Relative Path", context.Request.RawUrl);
            }

            Log(data, LogMessageVerbosity.Normal);
        }


        private static void Log(Dictionary<string, string> keyValPair, LogMessageVerbosity verbosity = LogMessageVerbosity.Normal)
        {
            if (keyValPair == null)
                return;

            StringBuilder body = new StringBuilder();
            body.Append(START_TAG);
            body.Append(Environment.NewLine);

            // A Time or Software Version key the caller already supplied is kept; only missing
            // ones are filled in.
            if (!keyValPair.ContainsKey("Time"))
                keyValPair.Add("Time", ToEnString(DateTime.Now));

            // If reading the assembly version fails, the entry is still written, just without a
            // Software Version line.
            try
            {
                string assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

                if (!keyValPair.ContainsKey("Software Version"))
                    keyValPair.Add("Software Version", assemblyVersion);
            }
            catch { }

            foreach (var pair in keyValPair.OrderBy(x => x.Key) /*orderby to alpha sort*/)
            {
                // Pairs with a blank key or value are skipped, so null inner-exception fields
                // produce no line.
                if (string.IsNullOrWhiteSpace(pair.Value) || string.IsNullOrWhiteSpace(pair.Key))
                    continue;

                body.Append(pair.Key);
                body.Append("=");
                // Each newline in a value becomes the two characters \n, so every pair stays on
                // one line; carriage returns are left as they are.
                body.Append(pair.Value.Replace("\n", @"\n"));
                body.Append(Environment.NewLine);
            }
            body.Append(END_TAG);
            body.Append(Environment.NewLine);

            Log(body.ToString(), verbosity);
        }

        private static void ParseException(Dictionary<string, string> data, Exception error)
        {
            string exceptionMessage = error.Message;
            string exceptionSource = error.Source;
            string exceptionStack = error.StackTrace;

            if (string.IsNullOrWhiteSpace(exceptionMessage))
                exceptionMessage = "N/A";
            if (string.IsNullOrWhiteSpace(exceptionSource))
                exceptionSource = "N/A";
            if (string.IsNullOrWhiteSpace(exceptionStack))
                exceptionStack = "N/A";

            data.Add("Message", exceptionMessage);
            data.Add("Source", exceptionSource);
            data.Add("Stack", exceptionStack);

            // Only the first inner exception is recorded; deeper ones are not followed.
            if (error.InnerException != null)
            {
                data.Add("\tInner Message", error.InnerException.Message);
                data.Add("\tInner Source", error.InnerException.Source);
                data.Add("\tInner Stack", error.InnerException.StackTrace);
            }
        }

        /// <summary>
        /// Switches the thread culture to en-US so the text does not depend on the machine's
        /// culture, then restores the saved culture; obj must not be null because GetType is called
        /// on it.
        /// </summary>
        private static string ToEnString(object obj)
        {
            var tempCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");

            string value;
            // Decimals are formatted with no fraction digits, so 2.6m gives "3".
            if (obj.GetType() == typeof(decimal) || obj.GetType() == typeof(decimal?))
                value = string.Format("{0:0}", obj);
            else
                value = obj.ToString();

            System.Threading.Thread.CurrentThread.CurrentCulture = tempCulture;
            return value;
        }

        private static LogMessageVerbosity GetErrorLogVerbositySetting()
        {
            // Parsing ignores case; a missing setting defaults to Normal, but a value that fails
            // to parse falls back to Debug.
            if (!Enum.TryParse(SettingHelper.GetSetting("ErrorLogVerbosity", "Normal"), true, out LogMessageVerbosity verbosity))
                return LogMessageVerbosity.Debug;

            return verbosity;
        }
        private static int GetErrorLogMaximumDaysSetting()
        {
            if (!int.TryParse(SettingHelper.GetSetting("ErrorLogMaximumDays", "7"), out int days))
                days = 7;

            // Clamps to 3..30 days: 45 becomes 30, 1 becomes 3, and a non-number becomes 7.
            return Math.Max(Math.Min(days, 30), 3);
        }
    }
}
