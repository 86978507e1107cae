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
            return ReadValue(OPTICAL_API_KEY);
        }

        /// <summary>Stores the key as given (null as empty); false when the registry cannot be written.</summary>
        public static bool SetOptiCalApiKey(string apiKey)
        {
            return WriteValue(OPTICAL_API_KEY, apiKey);
        }

        /// <summary>The text stored under name; empty when none is stored.</summary>
        internal static string ReadValue(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KEY_PATH))
            {
                return key?.GetValue(name) as string ?? string.Empty;
            }
        }

        /// <summary>Stores the text (null as empty) under name; false when the registry cannot be written.</summary>
        internal static bool WriteValue(string name, string value)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY_PATH))
                {
                    key.SetValue(name, value ?? string.Empty, RegistryValueKind.String);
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
