using Microsoft.Win32;
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Dialogs;

namespace Metcal
{
    /// <summary>Applies changed options to the running program.</summary>
    public static class MetCalOptionsMC
    {
        /// <summary>Reads the settings file again and hands the engine its settings; false when it cannot be read.</summary>
        public static bool ReloadMetcalConfiguration(bool showErrors)
        {
            MetcalConfigurationManager config = MetcalConfigurationManager.Instance;
            if (!config.LoadSettings())
            {
                if (showErrors)
                {
                    MCMessageBox.ShowErrorDialog(config.MessageQueue);
                }
                return false;
            }
            Module1.set_epsfactor(config.EpsilonFactor);
            return true;
        }

        /// <summary>Records the simulation mode (0 on, 1 off) in the user's registry.</summary>
        public static void SetSimulationMode(short onOff)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Selmetra\METCAL"))
            {
                key.SetValue("SimulationMode", (int)onOff, RegistryValueKind.DWord);
            }
        }
    }
}
