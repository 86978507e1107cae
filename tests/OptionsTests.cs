/*
 * Round-trips option areas through MetcalConfigurationManager. The constructor points a fresh
 * manager at metcal.ini in a per-test directory and installs it as the shared instance, so
 * OptionAreaSettings' areas read and write through it. Tests set keys on an area, validate them
 * against the area's allowed values, save, and load the file into a second manager to compare.
 */
using MetCalOptions.Helpers;
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Configuration.Enums;
using System;
using System.IO;
using Xunit;

namespace Metcal.Tests
{
    [Collection("MetcalConfigurationManager")]
    public class OptionsTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "options_" + Guid.NewGuid().ToString("N"));
        private readonly string _file;
        private readonly MetcalConfigurationManager _mcm;

        public OptionsTests()
        {
            Directory.CreateDirectory(_dir);
            _file = Path.Combine(_dir, "metcal.ini");
            _mcm = new MetcalConfigurationManager(_file);
            // The file has not been written yet, so loading succeeds on a missing file.
            Assert.True(_mcm.LoadSettings());
            MetcalConfigurationManager.Instance = _mcm;
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void TempHumidityArea_SettingsAreSavedAndReadBack()
        {
            IniKeySettings area = OptionAreaSettings.TempHumidity;
            // RhtComPort is written to the ini file under the key com_port.
            area[MetcalIniKey.RhtComPort] = "COM2";
            area[MetcalIniKey.UseTCPIP] = "1";
            Assert.True(area.Validate());
            Assert.True(_mcm.SaveSettings());

            Assert.Contains("com_port=COM2", File.ReadAllLines(_file));
            // A second manager reads the saved file separately from the installed instance.
            var reread = new MetcalConfigurationManager(_file);
            Assert.True(reread.LoadSettings());
            Assert.Equal("COM2", reread[MetcalIniKey.RhtComPort]);
            Assert.Equal("1", reread[MetcalIniKey.UseTCPIP]);
        }

        [Fact]
        public void AreaValidation_RefusesValueOutsideConstraintUnlessItHasAWildcard()
        {
            IniKeySettings area = OptionAreaSettings.TempHumidity;
            // COM9 is outside the allowed values, and the error message names both the key and the
            // value.
            area[MetcalIniKey.RhtComPort] = "COM9";
            Assert.False(area.Validate());
            Assert.Contains("com_port = COM9", area.ErrorMessage);
            area[MetcalIniKey.RhtComPort] = "none";
            Assert.True(area.Validate());

            // Confidence levels end in "*:0": any other value is taken as 0.
            IniKeySettings metrology = OptionAreaSettings.Metrology;
            // 42% passes validation because the wildcard accepts any value.
            metrology[MetcalIniKey.ConfidenceLevel] = "42%";
            Assert.True(metrology.Validate());
        }
    }
}
