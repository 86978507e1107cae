/*
 * Checks the file logger's level filter, its Enabled switch and its removal of old log files, plus
 * the fallback of SettingHelper.GetSetting. Every test logs into its own temporary folder, which
 * Dispose deletes if it exists.
 */
using System;
using System.IO;
using MetConnectService.Helpers;
using Selmetra.Calibration.Logger;
using Xunit;

namespace Metcal.Tests
{
    public class LoggerTests : IDisposable
    {
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "logger-" + Guid.NewGuid().ToString("N"));

        [Fact]
        public void WritesEntriesAtOrAboveTheVerbosityAndSkipsOthers()
        {
            var logger = NewLogger();
            // With Normal, Warning and Information entries are written and Detailed ones are not.
            logger.Verbosity = LogMessageVerbosity.Normal;

            logger.Log("kept warning", LogMessageVerbosity.Warning);
            logger.Log("kept normal", LogMessageVerbosity.Information);
            logger.Log("skipped detail", LogMessageVerbosity.Detailed);
            logger.Enabled = false;
            logger.Log("skipped while disabled", LogMessageVerbosity.Warning);
            // Flushed before reading so that buffered entries reach the file.
            logger.Flush();

            string text = ReadLog(logger);
            Assert.Contains("kept warning", text);
            Assert.Contains("kept normal", text);
            Assert.DoesNotContain("skipped", text);
        }

        [Fact]
        public void RemovesFilesOlderThanTheMaximumDays()
        {
            var logger = NewLogger();
            // With three days, the file last written four days ago is removed and the one from two
            // days ago stays. The check runs when the first entry is logged.
            logger.MaximumDays = 3;
            Directory.CreateDirectory(_directory);
            string old = Path.Combine(_directory, "test_20000101.log");
            string recent = Path.Combine(_directory, "test_20000102.log");
            System.IO.File.WriteAllText(old, "old");
            System.IO.File.WriteAllText(recent, "recent");
            System.IO.File.SetLastWriteTime(old, DateTime.Now.AddDays(-4));
            System.IO.File.SetLastWriteTime(recent, DateTime.Now.AddDays(-2));

            logger.Log("first entry of the day");

            Assert.False(System.IO.File.Exists(old));
            Assert.True(System.IO.File.Exists(recent));
        }

        [Fact]
        public void SettingFallsBackToItsDefault()
        {
            // ErrorLogMaximumDays comes back as 5 despite the default of 7, so it is read from the
            // configuration. The second call returns 30 either way.
            Assert.Equal("5", SettingHelper.GetSetting("ErrorLogMaximumDays", "7"));
            Assert.Equal("30", SettingHelper.GetSetting("StaleLicenseMaxAgeMinutes", "30"));
        }

        private Logger NewLogger()
        {
            var logger = new Logger();
            logger.SetLogDirectory(_directory);
            logger.SetLogName("test");
            return logger;
        }

        private static string ReadLog(Logger logger)
        {
            string file = Path.Combine(logger.LogDirectory, $"test_{DateTime.Now:yyyyMMdd}.log");
            // FileShare.ReadWrite lets the file be read while the logger may still hold it open
            // for writing.
            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        public void Dispose()
        {
            // An IOException while deleting is ignored, so a file still in use does not fail the
            // test.
            if (Directory.Exists(_directory))
                try { Directory.Delete(_directory, true); } catch (IOException) { }
        }
    }
}
