namespace Selmetra.Calibration.Metcal.McRegistry
{
    /// <summary>
    /// The export settings (JSON text) of the runtime program, kept in the user's registry beside
    /// its other values (see MetcalStorage).
    /// </summary>
    public static class ExportStorage
    {
        private const string EXPORT_SETTINGS = "ExportSettings";

        /// <summary>The stored settings; empty when none are stored.</summary>
        public static string ReadExportSettingsJson()
        {
            return MetcalStorage.ReadValue(EXPORT_SETTINGS);
        }

        /// <summary>Stores the settings as given; false when the registry cannot be written.</summary>
        public static bool WriteExportSettingsJson(string json)
        {
            return MetcalStorage.WriteValue(EXPORT_SETTINGS, json);
        }
    }
}
