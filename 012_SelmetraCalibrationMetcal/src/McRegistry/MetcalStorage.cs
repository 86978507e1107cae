using System;
using Microsoft.Win32;
using Selmetra.Calibration.Metcal.Helpers;

namespace Selmetra.Calibration.Metcal.McRegistry
{
    /// <summary>
    /// Settings of the runtime program kept in the user's registry (Software\Selmetra\METCAL,
    /// where the program keeps its other registry values).
    /// </summary>
    public static class MetcalStorage
    {
        internal const string KEY_PATH = @"Software\Selmetra\METCAL";
        private const string OPTICAL_API_KEY = "OptiCalApiKey";

        /// <summary>The stored OptiCal API key; empty when none is stored.</summary>
        public static string GetOptiCalApiKey()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KEY_PATH))
            {
                return key?.GetValue(OPTICAL_API_KEY) as string ?? string.Empty;
            }
        }

        /// <summary>Stores the key as given (null as empty); false when the registry cannot be written.</summary>
        public static bool SetOptiCalApiKey(string apiKey)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY_PATH))
                {
                    key.SetValue(OPTICAL_API_KEY, apiKey ?? string.Empty, RegistryValueKind.String);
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
