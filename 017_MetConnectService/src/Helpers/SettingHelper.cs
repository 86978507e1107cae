using System.Configuration;

namespace MetConnectService.Helpers
{
    /// <summary>
    /// Reads the application's settings (the appSettings of Web.config).
    /// </summary>
    public static class SettingHelper
    {
        /// <summary>
        /// Returns the setting's value, or defaultValue when the key is not set.
        /// </summary>
        public static string GetSetting(string key, string defaultValue)
        {
            return ConfigurationManager.AppSettings[key] ?? defaultValue;
        }
    }
}
