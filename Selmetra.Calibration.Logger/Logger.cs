/*
 * Appends time-stamped lines to a per-day log file, doing all file work under one lock. Log opens
 * the writer, or switches it when the dated file name changes, and clears old files at each
 * switch. Setting the directory or name closes the open writer, so the next Log opens a file under
 * the new path.
 */
using System;
using System.IO;
using System.Linq;

namespace Selmetra.Calibration.Logger
{
    /// <summary>
    /// Writes time-stamped entries to one log file a day ({name}_{yyyyMMdd}.log in the log
    /// directory) and removes that log's files older than MaximumDays.
    /// </summary>
    public class Logger
    {
        private readonly object _sync = new object();
        private StreamWriter _writer;
        private string _writerPath;

        public string LogDirectory { get; private set; } = Path.GetTempPath();
        public string LogName { get; private set; } = "log";
        public bool UseUTC { get; set; }
        public bool Enabled { get; set; } = true;
        public LogMessageVerbosity Verbosity { get; set; } = LogMessageVerbosity.Normal;
        public int MaximumDays { get; set; } = 7;

        public void SetLogDirectory(string directory)
        {
            lock (_sync)
            {
                Close();
                LogDirectory = directory;
            }
        }

        public void SetLogName(string name)
        {
            lock (_sync)
            {
                Close();
                LogName = name;
            }
        }

        public void Log(string message, LogMessageVerbosity verbosity = LogMessageVerbosity.Normal)
        {
            // Entries are filtered before locking. With Verbosity Normal (2), Detailed (3) and
            // Debug (5) entries are dropped, while Warning (1) and Minimal (0) entries are
            // written.
            if (!Enabled || verbosity > Verbosity)
                return;

            DateTime now = UseUTC ? DateTime.UtcNow : DateTime.Now;
            lock (_sync)
            {
                string path = Path.Combine(LogDirectory, $"{LogName}_{now:yyyyMMdd}.log");
                // The path carries the date, so the first entry after midnight gives a new path
                // and rolls over to a new file, clearing old files at that point.
                if (_writer == null || path != _writerPath)
                {
                    Close();
                    Directory.CreateDirectory(LogDirectory);
                    ClearLogs(false);
                    _writer = new StreamWriter(path, true);
                    _writerPath = path;
                }
                _writer.WriteLine($"{now:yyyy-MM-dd HH:mm:ss.fff} [{verbosity}] {message}");
                // Flushing after each entry keeps the file complete even if the process ends
                // without the writer being closed.
                _writer.Flush();
            }
        }

        public void Flush()
        {
            lock (_sync)
                _writer?.Flush();
        }

        /// <summary>
        /// Deletes this log's files last written more than MaximumDays ago, or all of them.
        /// </summary>
        public void ClearLogs(bool clearAllFiles = false)
        {
            lock (_sync)
            {
                if (!Directory.Exists(LogDirectory))
                    return;
                if (clearAllFiles)
                    Close();

                // Age is measured in local time against each file's last-write time, even when
                // UseUTC is set. With MaximumDays at 7, a file last written eight days ago is
                // deleted.
                DateTime oldest = DateTime.Now.AddDays(-MaximumDays);
                foreach (var file in Directory.GetFiles(LogDirectory, LogName + "_*.log")
                    .Where(f => clearAllFiles || System.IO.File.GetLastWriteTime(f) < oldest))
                {
                    // A file that cannot be deleted, for instance because it is in use, is
                    // skipped. Exceptions that are not IOException, such as
                    // UnauthorizedAccessException, reach the caller.
                    try { System.IO.File.Delete(file); } catch (IOException) { }
                }
            }
        }

        private void Close()
        {
            _writer?.Dispose();
            _writer = null;
            _writerPath = null;
        }
    }
}
