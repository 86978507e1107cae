/*
 * Gives the path of the settings file as the configuration manager knows it.
 */
using Selmetra.Calibration.Metcal.Configuration;

namespace Selmetra.Calibration.Metcal.Helpers
{
    public static class MetcalPath
    {
        /// <summary>The settings file (metcal.ini).</summary>
        public static string MetcalIni => MetcalConfigurationManager.Instance.FileName;
    }
}
