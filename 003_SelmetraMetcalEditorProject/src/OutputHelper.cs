using System;
using System.IO;

namespace Selmetra.Metcal.Editor.Project
{
    /// <summary>
    /// Writes a tool's messages to its log file and to the METCAL output pane, when the package
    /// has one.
    /// </summary>
    public class OutputHelper : IDisposable
    {
        private StreamWriter writer;

        public OutputHelper(string logFilename)
        {
            writer = new StreamWriter(logFilename, true) { AutoFlush = true };
        }

        public void WriteLine(string message)
        {
            writer?.WriteLine(message);
            METCALProjectPackage.Instance?.OutputPane?.OutputStringThreadSafe(message + Environment.NewLine);
        }

        public void Dispose()
        {
            writer?.Dispose();
            writer = null;
        }
    }
}
