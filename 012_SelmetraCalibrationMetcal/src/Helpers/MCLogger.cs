using Selmetra.Calibration.Logger;
using System;
using System.IO;

namespace Selmetra.Calibration.Metcal.Helpers
{
    /// <summary>
    /// Static wrapper around one shared Logger that writes the runtime program's log under
    /// CommonApplicationData.
    /// </summary>
    public static class MCLogger
    {
        private static readonly Logger.Logger _instance;
        private static LogVerbosity _verbosity = LogVerbosity.Normal;

        static MCLogger()
        {
            _instance = new Logger.Logger();
            _instance.SetLogDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Selmetra", "Logs", "METCAL"));
            _instance.SetLogName("metcal");
            Verbosity = LogVerbosity.Normal;
        }

        /// <summary>
        /// The logger itself, for libraries that write to the same log.
        /// </summary>
        public static Logger.Logger Instance => _instance;

        public static LogVerbosity Verbosity
        {
            get => _verbosity;
            set
            {
                _verbosity = value;
                _instance.Enabled = value != LogVerbosity.Off;
                if (value != LogVerbosity.Off)
                {
                    _instance.Verbosity = ToMessageVerbosity(value);
                }
            }
        }

        public static int MaximumDays
        {
            get => _instance.MaximumDays;
            set => _instance.MaximumDays = value;
        }

        /// <summary>
        /// The configured size limit of a log file; kept for the settings, the Logger writes
        /// one file a day.
        /// </summary>
        public static int LogFileSizeLimitBytes { get; set; }

        /// <summary>
        /// Milliseconds between flushes; the Logger flushes after every entry.
        /// </summary>
        public static int FlushInterval { get; set; }

        public static void Log(string message, LogVerbosity verbosity = LogVerbosity.Detailed)
        {
            if (verbosity == LogVerbosity.Off)
            {
                return;
            }
            _instance.Log(message, ToMessageVerbosity(verbosity));
        }

        /// <summary>
        /// Logs the exception's message and source, with its stack (and the inner exception's)
        /// when includeStack.
        /// </summary>
        public static void Log(Exception ex, bool includeStack)
        {
            if (ex == null)
            {
                return;
            }
            string text = $"{ex.GetType().Name}: {ex.Message} (Source: {ex.Source})";
            if (includeStack)
            {
                text += Environment.NewLine + ex.StackTrace;
                if (ex.InnerException != null)
                {
                    text += Environment.NewLine + "Inner: " + ex.InnerException.Message + Environment.NewLine + ex.InnerException.StackTrace;
                }
            }
            Log(text, LogVerbosity.Error);
        }

        private static LogMessageVerbosity ToMessageVerbosity(LogVerbosity verbosity)
        {
            switch (verbosity)
            {
                case LogVerbosity.Detailed: return LogMessageVerbosity.Detailed;
                case LogVerbosity.Normal: return LogMessageVerbosity.Normal;
                default: return LogMessageVerbosity.Warning;
            }
        }
    }
}
