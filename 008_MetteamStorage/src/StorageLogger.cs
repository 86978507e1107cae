using Selmetra.Calibration.Metcal.Helpers;

namespace Metteam.Storage
{
    /// <summary>
    /// Writes the storage's messages to the runtime program's log.
    /// </summary>
    internal static class StorageLogger
    {
        public static void Log(string message, LogVerbosity verbosity = LogVerbosity.Normal)
        {
            MCLogger.Log("MetteamStorage: " + message, verbosity);
        }
    }
}
