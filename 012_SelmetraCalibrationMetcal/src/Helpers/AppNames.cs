using System.ComponentModel;

namespace Selmetra.Calibration.Metcal.Helpers
{
    /// <summary>
    /// Editor is 0 and Runtime is 1.
    /// </summary>
    public enum AppNames
    {
        Editor = 0,
        Runtime
    }

    /// <summary>
    /// Detailed is 0, and later members follow in order.
    /// </summary>
    public enum LogVerbosity
    {
        [Description("Detailed")]
        Detailed = 0,
        [Description("Normal")]
        Normal,
        [Description("Minimum")]
        Minimum,
        /// <summary>
        /// Names callers use, sharing the value of the level they mean. As a setting, Detailed (High)
        /// writes every message and Minimum (Low) only those logged at Minimum; Off writes none, and
        /// a message logged at Off is never written.
        /// </summary>
        Verbose = Detailed,
        Debug = Detailed,
        Maximum = Detailed,
        [Description("High")]
        High = Detailed,
        Info = Normal,
        Medium = Normal,
        Warning = Minimum,
        Error = Minimum,
        [Description("Low")]
        Low = Minimum,
        [Description("Off")]
        Off = 3,
    }
}
