/*
 * Exercises the runtime's static entry points: command-line parsing, backend choice, the
 * pointer-advancing text parsers and log archiving. Each test first calls UseSettings, which
 * writes a metcal.ini and, if given, a startup.ini into a per-instance temporary directory.
 * UseSettings installs that file as the shared configuration instance and resets the static
 * command line, storage and backend flags. Backend choice then runs through db_configureBackend or
 * a log-on, and Module1.cmd fills the static Cmd properties that the asserts read. Two unsafe
 * helpers hand a null-terminated ASCII copy of a string to a parser and return the text left after
 * its pointer moved.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Selmetra.Calibration.Metcal;
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Helpers;
using Xunit;

namespace Metcal.Tests
{
    /// <summary>The runtime's command line, backend choice and parsers (007), as the program calls them.</summary>
    [Collection("MetcalConfigurationManager")]
    public class MetcalRuntimeTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own directory name and
        /// cannot see another test's files.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "metcal-rt-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Runs after each test and removes the directory and everything written into it.
        /// </summary>
        public void Dispose()
        {
            // The directory exists only if the test called UseSettings.
            if (Directory.Exists(_dir))
            {
                Directory.Delete(_dir, true);
            }
        }

        // A settings file whose shared directory is _dir, holding the given startup.ini; it becomes
        // the program's settings, and the command line and storage of an earlier test are forgotten.
        private MetcalConfigurationManager UseSettings(string startupIni, string storage = "")
        {
            Directory.CreateDirectory(_dir);
            string metcalIni = Path.Combine(_dir, "metcal.ini");
            // An empty storage key leaves the choice of backend to startup.ini, as in the MetTeam
            // default test.
            File.WriteAllText(metcalIni, $"[Startup]\nshared_directory={_dir}\nstorage={storage}\n");
            // A null startupIni writes no startup.ini, so the backend has only the storage key to
            // go on.
            if (startupIni != null)
            {
                File.WriteAllText(Path.Combine(_dir, "startup.ini"), startupIni);
            }
            var mcm = new MetcalConfigurationManager(metcalIni);
            Assert.True(mcm.LoadSettings());
            // Code under test reads the global Instance, so it is replaced here, and the next
            // lines clear static state that would otherwise carry over between tests in the same
            // process.
            MetcalConfigurationManager.Instance = mcm;
            Cmd.Clear();
            Metcal.McRegistry.MetcalStorage = null;
            Module1.setMetTeam(false);
            Module1.setMetConnect(false);
            return mcm;
        }

        [Fact]
        public void LogOn_FillsTheCommandLineAndChoosesMetConnectFromStartupIni()
        {
            var mcm = UseSettings("[startup]\nstorage=MetConnect\nmetconnect=http://127.0.0.1:8017/\n");
            var app = new MetcalClassic(new CommandRunner(new Caliburn.Micro.EventAggregator()), null);

            // The MetConnect backend's storage stand-in refuses the sign-in, so the log-on fails after the
            // command line has been read.
            bool loggedOn = app.LogOn("-A A%2F17 -w WO-9 -x \"/procs/My Proc.pxe\" -puid 3f2504e0-4f89-11d3-9a0c-0305e82c3301 -u bob -p s%3Dcret -locale de -d http://dl/p.pxe -h ab -zz");
            app.Dispose();

            Assert.False(loggedOn);
            Assert.True(RunTime.UseMetConnect);
            Assert.False(RunTime.UseMetTeam);
            // The URL found in startup.ini is copied into the settings and saved at once, so
            // IsDirty is false and metcal.ini gains metconnect_url.
            Assert.Equal("http://127.0.0.1:8017/", mcm.MetConnectServerUrl);
            Assert.False(mcm.IsDirty);
            Assert.Contains("metconnect_url=http://127.0.0.1:8017/", File.ReadAllText(Path.Combine(_dir, "metcal.ini")));

            Assert.Equal("A/17", Cmd.Asset);
            Assert.Equal("WO-9", Cmd.WorkOrder);
            Assert.Equal("/procs/My Proc.pxe", Cmd.Pxe);
            // Without the Metteam backend the -puid value is a group run.
            Assert.Equal("3f2504e0-4f89-11d3-9a0c-0305e82c3301", Cmd.GroupRunUID);
            Assert.Null(Cmd.TypeProcedureDefaultUID);
            Assert.Equal("bob", Cmd.UserName);
            Assert.Equal("s=cret", Cmd.Password);
            // Only the MetTeam backend takes -locale, as the next test shows.
            Assert.Null(Cmd.Locale);
            // A local PXE wins over a download.
            Assert.Equal(string.Empty, Cmd.DownloadUrl);
            Assert.Equal(string.Empty, Cmd.HashValue);
        }

        [Fact]
        public void Cmd_RefusesTheAdminUserAndThenItsPassword()
        {
            UseSettings("[startup]\nstorage=metconnect\nmetconnect=http://127.0.0.1:8017/\n");
            // db_configureBackend returns 1 on success and 0 on failure. The lowercase storage
            // name is accepted here, while the previous test used MetConnect.
            Assert.Equal(1, Module1.db_configureBackend());

            // With the ADMIN user refused, the -p value after it is dropped as well, so both stay
            // null.
            Module1.cmd("-u ADMIN -p secret -d http://dl/a%20b.pxe -h a%2Bb");

            Assert.Null(Cmd.UserName);
            Assert.Null(Cmd.Password);
            // The download URL is kept as given, the hash is unescaped.
            Assert.Equal("http://dl/a%20b.pxe", Cmd.DownloadUrl);
            // a%2Bb is unescaped to a+b, while the -d URL keeps its %20.
            Assert.Equal("a+b", Cmd.HashValue);
        }

        [Fact]
        public void Cmd_UnderTheMetTeamDefaultTakesProcedureAndLocaleButNotAssetOrUser()
        {
            // No storage key is set and startup.ini names only a metteam URL, so MetTeam is chosen
            // as the default.
            var mcm = UseSettings("[startup]\nmetteam=http://metteam.local/svc\n");
            Assert.Equal(1, Module1.db_configureBackend());
            Assert.True(RunTime.UseMetTeam);
            // The default is not written to the settings; the URL found is.
            Assert.Equal(string.Empty, mcm.Storage);
            Assert.Equal("http://metteam.local/svc", mcm.MetTeamServerUrl);

            // Under MetTeam, -puid fills TypeProcedureDefaultUID instead of GroupRunUID, and -a
            // and -u are ignored. -l keeps its whole URL including the query, and the trailing -w
            // has no value.
            Module1.cmd("-puid TPD-1 -locale fr-FR -a A1 -u bob -l https://h/?auth=xyz -w");

            Assert.Equal("TPD-1", Cmd.TypeProcedureDefaultUID);
            Assert.Null(Cmd.GroupRunUID);
            Assert.Equal("fr-FR", Cmd.Locale);
            Assert.Null(Cmd.Asset);
            Assert.Null(Cmd.UserName);
            Assert.Equal("https://h/?auth=xyz", Cmd.Credentials);
            // A value switch given last is dropped.
            Assert.Null(Cmd.WorkOrder);
        }

        [Fact]
        public void ConfigureBackend_FailsWithoutAUrl()
        {
            // The storage is named but startup.ini has no URL, so configuration fails even though
            // the MetConnect flag is still set.
            UseSettings("[startup]\nstorage=metconnect\n");

            Assert.Equal(0, Module1.db_configureBackend());
            Assert.True(RunTime.UseMetConnect);
        }

        [Fact]
        public void ConfigureBackend_WithAConfiguredStorageTakesTheUrlFromStartupIni()
        {
            // The second argument goes into metcal.ini's storage key, and startup.ini supplies
            // only the URL.
            var mcm = UseSettings("[startup]\nmetteam=http://metteam.local/svc\n", "MetTeam");

            Assert.Equal(1, Module1.db_configureBackend());
            Assert.True(RunTime.UseMetTeam);
            Assert.Equal("http://metteam.local/svc", mcm.MetTeamServerUrl);
        }

        [Fact]
        public void ConfigureBackend_RefusesAnUnknownStorage()
        {
            // With an unknown storage name and no startup.ini, configuration fails and neither
            // backend flag is set.
            UseSettings(null, "sqlite");

            Assert.Equal(0, Module1.db_configureBackend());
            Assert.False(RunTime.UseMetTeam);
            Assert.False(RunTime.UseMetConnect);
        }

        /// <summary>
        /// The text is copied to ASCII with a trailing NUL, because the parser and new
        /// string(sbyte*) both read up to a terminator. The bytes are pinned and the address of the
        /// pointer is passed so the parser can advance it. rest is read from wherever the pointer
        /// stopped.
        /// </summary>
        private static unsafe int EditDecimal(string text, int lb, int ub, out string rest)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text + "\0");
            fixed (byte* start = bytes)
            {
                sbyte* p = (sbyte*)start;
                int rtn = Module1.edit_decimal_keys(&p, lb, ub);
                rest = new string(p);
                return rtn;
            }
        }

        [Fact]
        public void EditDecimalKeys_ReadsANumberInRangeAndSkipsBlanks()
        {
            // The leading space and tab are skipped, 42 lies in 0..99, and the blanks after the
            // number are consumed, leaving "V".
            Assert.Equal(1, EditDecimal(" \t42  V", 0, 99, out string rest));
            Assert.Equal("V", rest);

            // Out of range, too many digits for the upper bound, or no digit: nothing is consumed.
            Assert.Equal(0, EditDecimal(" 120 V", 0, 99, out rest));
            // 120 exceeds 99, so the pointer stays at the start and the leading blank remains.
            Assert.Equal(" 120 V", rest);
            // 042 has three digits while the upper bound 99 has two, so it is refused even though
            // its value is 42.
            Assert.Equal(0, EditDecimal("042", 0, 99, out rest));
            Assert.Equal(0, EditDecimal(" V", 0, 99, out rest));
        }

        [Fact]
        public void LogFileArchive_HoldsTheProgramsLogFiles()
        {
            UseSettings("[startup]\nstorage=MetConnect\nmetconnect=http://127.0.0.1:8017/\n");
            Assert.Equal(1, Module1.db_configureBackend());
            // A GUID makes the logged line unique, so the assert can only match this run's entry.
            string mark = "log archive " + Guid.NewGuid();
            MCLogger.Log(mark, LogVerbosity.Minimum);

            // Returns the path of a zip file, which the finally block deletes.
            string zip = Module1.createLogFileArchive();
            try
            {
                // The log file is named after today's local date in yyyyMMdd form.
                using (ZipArchive archive = ZipFile.OpenRead(zip))
                using (var reader = new StreamReader(archive.GetEntry($"metcal_{DateTime.Now:yyyyMMdd}.log").Open()))
                {
                    Assert.Contains(mark, reader.ReadToEnd());
                    // Each file in the log directory appears once in the archive, and entries
                    // under storage/ are left out of the count.
                    Assert.Equal(Directory.GetFiles(MCLogger.Instance.LogDirectory).Length, archive.Entries.Count(e => !e.FullName.StartsWith("storage/")));
                }
            }
            finally
            {
                File.Delete(zip);
            }
        }

        /// <summary>
        /// Same pinning pattern as EditDecimal; the parser returns a found flag and advances the
        /// pointer only on a match.
        /// </summary>
        private static unsafe ushort FindXref(string text, out string rest)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text + "\0");
            fixed (byte* start = bytes)
            {
                sbyte* p = (sbyte*)start;
                ushort found = Module1.find_xref(&p);
                rest = new string(p);
                return found;
            }
        }

        [Fact]
        public void FindXref_SkipsOtherTagsAndMovesPastTheXrefTag()
        {
            // The RANGE tag is skipped, the lowercase xref tag matches despite the tab and space
            // inside the bracket, and the pointer ends after the closing bracket and blanks.
            Assert.Equal(1, FindXref("ACC [ RANGE 2] [\t xref 5.1]  tail", out string rest));
            Assert.Equal("tail", rest);

            // XRE is not xref, so nothing is found and the pointer stays at the start.
            Assert.Equal(0, FindXref("ACC [ XRE] [RANGE]", out rest));
            Assert.Equal("ACC [ XRE] [RANGE]", rest);
        }
    }
}
