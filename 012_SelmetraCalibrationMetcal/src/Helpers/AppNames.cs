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
    }
}
