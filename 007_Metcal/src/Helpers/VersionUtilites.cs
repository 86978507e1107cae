/*
 * Reports the running program's version, from the entry assembly or, when GetEntryAssembly gives
 * null, from this library itself.
 */
using System;
using System.Reflection;

namespace Selmetra.Calibration.Metcal.Helpers
{
    /// <summary>The version of the running program.</summary>
    public static class VersionUtilites
    {
        public static Version MetcalVersion => (Assembly.GetEntryAssembly() ?? typeof(VersionUtilites).Assembly).GetName().Version;

        public static string MetcalVersionFormattedFull => MetcalVersion.ToString();
    }
}
