using System;
using System.IO;

namespace EncryptionUpdateTool {
    /// <summary>
    /// Log file of one tool run, one file per name and local date in the LogFiles folder beside
    /// the temporary password CSV
    /// </summary>
    public class ErrorLog {
        readonly object writeLock = new object();

        readonly string logFile;

        /// <summary>
        /// Creates the LogFiles folder under the current directory if it is missing
        /// </summary>
        /// <param name="name">Start of the log file name</param>
        public ErrorLog(string name) {
            var folder = Path.Combine(Environment.CurrentDirectory, "LogFiles");
            Directory.CreateDirectory(folder);
            logFile = Path.Combine(folder, $"{name}_{DateTime.Now.ToString("yyyyMMdd")}.log");
        }

        /// <summary>
        /// Appends a time-stamped line; called from the UI thread and the background worker
        /// </summary>
        public void WriteErrorLog(string text) {
            lock (writeLock) {
                File.AppendAllText(logFile, $"{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")} {text}{Environment.NewLine}");
            }
        }
    }
}
