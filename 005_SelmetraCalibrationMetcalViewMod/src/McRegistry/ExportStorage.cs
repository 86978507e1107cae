using System;
using Microsoft.Win32;
using Selmetra.Calibration.Metcal.Helpers;

namespace Selmetra.Calibration.Metcal.McRegistry
{
    /// <summary>
    /// The export settings (JSON text) of the runtime program, kept in the user's registry
    /// (Software\Selmetra\METCAL, where the program keeps its other registry values).
    /// </summary>
    public static class ExportStorage
    {
        private const string KEY_PATH = @"Software\Selmetra\METCAL";
        private const string EXPORT_SETTINGS = "ExportSettings";

        /// <summary>The stored settings; empty when none are stored.</summary>
        public static string ReadExportSettingsJson()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KEY_PATH))
            {
                return key?.GetValue(EXPORT_SETTINGS) as string ?? string.Empty;
            }
        }

        /// <summary>Stores the settings as given; false when the registry cannot be written.</summary>
        public static bool WriteExportSettingsJson(string json)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY_PATH))
                {
                    key.SetValue(EXPORT_SETTINGS, json ?? string.Empty, RegistryValueKind.String);
                }
                return true;
            }
            catch (Exception ex)
            {
                MCLogger.Log(ex, true);
                return false;
            }
        }
    }
}
