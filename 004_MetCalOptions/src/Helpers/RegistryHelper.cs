using Microsoft.Win32;
using Selmetra.Calibration.Metcal.Helpers;

namespace MetCalOptions
{
    public static class RegistryHelper
    {
        /// <summary>
        /// The value stored under the application's key of the current user (Software\Selmetra\&lt;app&gt;\keyName),
        /// or null when there is none.
        /// </summary>
        public static string ReadFromRegistry(string keyName, string valueName, MetApp app)
        {
            // Runtime shares its value with METCAL, so its name is spelled out.
            string appName = app == MetApp.METCAL ? "METCAL" : app.ToString();
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey($@"Software\Selmetra\{appName}\{keyName}"))
            {
                return key?.GetValue(valueName)?.ToString();
            }
        }
    }
}
