namespace Selmetra.Calibration.Logger
{
    /// <summary>
    /// How much detail a log entry carries. A logger writes an entry whose level is at or below
    /// its own Verbosity; names that mean the same level share its value.
    /// </summary>
    public enum LogMessageVerbosity
    {
        Minimal = 0,
        Min = Minimal,
        minimal = Minimal,
        Warning = 1,
        Normal = 2,
        Info = Normal,
        Information = Normal,
        Informational = Normal,
        Detailed = 3,
        Detail = Detailed,
        detailed = Detailed,
        Fine = Detailed,
        Verbose = 4,
        Debug = 5,
    }
}
