using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Instruments;

namespace MetCalOptions
{
    public static class Instruments
    {
        /// <summary>
        /// Loads the instrument configuration file named in the settings again.
        /// </summary>
        public static void RefreshInstruments()
        {
            InstrumentConfigurationManager.Instance.LoadConfiguration(MetcalConfigurationManager.Instance.InstrumentConfigurationFile);
        }
    }
}
