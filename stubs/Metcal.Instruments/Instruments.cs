// Stand-in for the instrument configuration library of the runtime program
// (Selmetra.Calibration.Metcal.Instruments*, not part of this repository), compiled into 007
// (Metcal). It reads and writes the instrument configuration file as a whole but knows no devices:
// the device tables of the engine stay empty (see stubs/Metcal.Engine).
using System;
using System.IO;
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Instruments.Enums;

namespace Selmetra.Calibration.Metcal.Instruments
{
    public sealed class InstrumentConfigurationManager
    {
        public static InstrumentConfigurationManager Instance { get; } = new InstrumentConfigurationManager();

        /// <summary>Raised with null arguments when the configuration was (re)loaded.</summary>
        public event EventHandler InstrumentUpdateEvent;

        /// <summary>True when the loaded file was in an older form and was converted.</summary>
        public bool ConfigurationConverted { get; private set; }

        public bool LoadConfiguration(string fileName)
        {
            try
            {
                File.ReadAllText(fileName);
            }
            catch (Exception)
            {
                return false;
            }
            ConfigurationConverted = false;
            InstrumentUpdateEvent?.Invoke(this, null);
            return true;
        }

        /// <summary>Writes an empty instrument configuration file in place of the configured one and loads it.</summary>
        public bool RevertToEmptyFile(bool load)
        {
            string fileName = MetcalConfigurationManager.Instance.InstrumentConfigurationFile;
            try
            {
                File.WriteAllText(fileName, string.Empty);
            }
            catch (Exception)
            {
                return false;
            }
            return !load || LoadConfiguration(fileName);
        }

        /// <summary>Sets the recall interval of the configured devices of the asset (none here).</summary>
        public void UpdateDeviceInterval(string assetNumber, int interval, string intervalUnits)
        {
        }
    }
}

namespace Selmetra.Calibration.Metcal.Instruments.Enums
{
    /// <summary>The device codes of the engine's device table (none known here).</summary>
    public enum DeviceCode : ushort
    {
    }
}

namespace Selmetra.Calibration.Metcal.Instruments.Helpers
{
    public static class DeviceHelper
    {
        /// <summary>The code of the named attribute of the device; 0 as no device is known.</summary>
        public static int AttributeCode(DeviceCode device, string attributeName) => 0;
    }
}
