/*
 * Checks the INI reader, the typed Metcal settings built on it, and a translation lookup, each on
 * files in a temporary folder. The constructor creates the folder and Dispose deletes it, and
 * xUnit makes a new instance per test, so every test gets its own folder. The collection is shared
 * with MetConnectStorageTests because both set the static MetcalConfigurationManager.Instance, so
 * they must not run in parallel.
 */
using Metcal.i18n;
using Selmetra.Calibration.Configuration;
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Configuration.Enums;
using System;
using System.IO;
using Xunit;

namespace Metcal.Tests
{
    [Collection("MetcalConfigurationManager")]
    public class DesktopBaseTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "desktopbase_" + Guid.NewGuid().ToString("N"));

        public DesktopBaseTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void IniReader_KeepsCommentsAndWritesValuesInTheirSection()
        {
            string file = Path.Combine(_dir, "a.ini");
            // A comment line, spaces around '=' and a blank line before the next section, all of
            // which must survive a save unchanged.
            File.WriteAllLines(file, new[] { "; settings", "[Startup]", "storage = metteam", "", "[dev]", "log_flush_interval=200" });
            var ini = new ConfigurationManager();
            Assert.True(ini.LoadSettings(file, false));

            string value = null;
            // Section and key match regardless of case: "startup" and "STORAGE" find the storage
            // line under [Startup].
            Assert.True(ini.TryGetValue("startup", "STORAGE", ref value));
            Assert.Equal("metteam", value);
            ini.SetValue("Startup", "metteam_url", "http://host");
            ini.SetValue("OptiCal", "enabled", "1");
            Assert.True(ini.SaveSettings());

            // The new key lands right after the last key of its section, ahead of the blank line.
            // The unknown section OptiCal is appended with its key at the end of the file.
            Assert.Equal(new[] { "; settings", "[Startup]", "storage = metteam", "metteam_url=http://host", "", "[dev]", "log_flush_interval=200", "[OptiCal]", "enabled=1" },
                         File.ReadAllLines(file));
        }

        [Fact]
        public void IniReader_MissingFileFailsUnlessCreated()
        {
            var ini = new ConfigurationManager();
            string value = "kept";
            // Without the create flag a missing file fails and its name is reported in
            // MessageQueue. With the flag the load succeeds, yet the key is not found and the ref
            // value keeps "kept".
            Assert.False(ini.LoadSettings(Path.Combine(_dir, "none.ini"), false));
            Assert.Contains("none.ini", ini.MessageQueue);
            Assert.True(ini.LoadSettings(Path.Combine(_dir, "none.ini"), true));
            Assert.False(ini.TryGetValue("Startup", "storage", ref value));
            Assert.Equal("kept", value);
        }

        [Fact]
        public void Settings_SavedValueReadsBackAndOnlySavedKeyIsWritten()
        {
            string file = Path.Combine(_dir, "metcal.ini");
            var mcm = new MetcalConfigurationManager(file);
            // metcal.ini does not exist yet at this point, and LoadSettings still succeeds.
            Assert.True(mcm.LoadSettings());
            mcm.OptiCalActive = true;
            mcm.WorkstationId = "WS1";
            Assert.True(mcm.IsSettingDirty(MetcalIniKey.OptiCalActive));
            Assert.True(mcm.SaveSetting(MetcalIniKey.OptiCalActive));
            // The manager is still dirty because WorkstationId was changed but not saved.
            // SaveSetting wrote only the OptiCalActive key, as the reread shows.
            Assert.True(mcm.IsDirty);

            var reread = new MetcalConfigurationManager(file);
            Assert.True(reread.LoadSettings());
            Assert.True(reread.OptiCalActive);
            Assert.NotEqual("WS1", reread.WorkstationId);

            mcm.RevertChanges();
            Assert.False(mcm.IsDirty);
            Assert.NotEqual("WS1", mcm.WorkstationId);
        }

        [Fact]
        public void Settings_FileChangedByAnotherApplication()
        {
            string file = Path.Combine(_dir, "metcal.ini");
            var editor = new MetcalConfigurationManager(file);
            var runtime = new MetcalConfigurationManager(file);
            Assert.True(editor.LoadSettings() && runtime.LoadSettings());

            // The change flag records which application changed the file. A reader under another
            // name (METCAL) sees the change, the one that set it does not, and setting it with an
            // empty name clears it for METCAL too.
            Assert.True(editor.SetConfigurationFileChanged("METCAL_EDITOR"));
            Assert.True(runtime.ConfigurationFileChanged("METCAL"));
            Assert.False(runtime.ConfigurationFileChanged("METCAL_EDITOR"));
            Assert.True(runtime.SetConfigurationFileChanged(string.Empty));
            Assert.False(runtime.ConfigurationFileChanged("METCAL"));
        }

        [Fact]
        public void Translation_UsesInstalledTableElseKey()
        {
            string file = Path.Combine(_dir, "metcal.ini");
            File.WriteAllLines(file, new[] { "[Language]", "ui_language=xx" });
            var mcm = new MetcalConfigurationManager(file);
            Assert.True(mcm.LoadSettings());
            // Installed as the shared instance so that code reading
            // MetcalConfigurationManager.Instance sees ui_language=xx.
            MetcalConfigurationManager.Instance = mcm;
            string tables = Path.Combine(_dir, "i18n");
            Directory.CreateDirectory(tables);
            File.WriteAllLines(Path.Combine(tables, "xx.txt"), new[] { "Days=tage" });

            var l = new L(tables);
            Assert.Equal("tage", l.__("Days"));
            Assert.Equal("NOT_THERE", l.__("NOT_THERE"));
            Assert.Equal("NOT_THERE", new L(Path.Combine(_dir, "missing")).__("NOT_THERE"));
        }
    }
}
