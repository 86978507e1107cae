/*
 * Gives the API one process-wide logger. The static constructor sets its directory and log name
 * before the first Log call. Plain messages log at Normal and exceptions at Warning.
 */
using System;
using System.Configuration;
using System.IO;
using Selmetra.Calibration.Logger;

namespace MetConnect
{
    /// <summary>
    /// Static wrapper around one shared Logger that writes to the metconnect_api log under
    /// CommonApplicationData; the ErrorLogVerbosity setting sets its verbosity.
    /// </summary>
    public static class ApiLogger
    {
        private static readonly Logger _instance = new Logger();

        static ApiLogger()
        {
            _instance.SetLogDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Selmetra", "Logs", "METCAL"));
            _instance.SetLogName("metconnect_api");
            // The setting is parsed ignoring case; when it is missing or not a LogMessageVerbosity
            // name, the Logger keeps its own default.
            if (Enum.TryParse(ConfigurationManager.AppSettings["ErrorLogVerbosity"], true, out LogMessageVerbosity verbosity))
                _instance.Verbosity = verbosity;
        }

        public static void Log(string message)
        {
            _instance.Log(message, LogMessageVerbosity.Normal);
        }

        public static void Log(string message, LogMessageVerbosity verbosity)
        {
            _instance.Log(message, verbosity);
        }

        public static void Log(Exception exception)
        {
            // ToString carries the exception's type, message and stack trace.
            _instance.Log(exception.ToString(), LogMessageVerbosity.Warning);
        }
    }
}
