using System;
using System.IO;
using System.Linq;

namespace Selmetra.Calibration.Metcal.Helpers
{
    /// <summary>
    /// Process-wide state of the runtime program (how it was started, which application runs,
    /// the workstation notes being edited) and small shared helpers.
    /// </summary>
    public static class CommonTools
    {
        private const string CLEAR_CACHE_FILE = "metcal_clear_browser_cache.tmp";

        private static bool _isEditor;
        private static bool _isMetConnectAdminAccount;
        private static string _workstationNotes = string.Empty;
        private static string _committedNotes;

        public static bool AutoRun_CmmsSystem { get; private set; }
        /// <summary>Started with a procedure and an asset of its own command line to run.</summary>
        public static bool AutoRun_Local { get; private set; }
        public static bool LaunchedFromCalStudio { get; private set; }
        public static bool LaunchedUsingUrlProtocolHandler { get; private set; }
        public static bool IsMetConnectSamlAuthenticationEnabled { get; private set; }

        /// <summary>
        /// Name of the running application, as recorded in the settings file when it changes it.
        /// </summary>
        public static string CurrentAppName => (_isEditor ? MetApp.METCAL_EDITOR : MetApp.METCAL).ToString();

        /// <summary>
        /// The first value set is the saved one; later edits count as changed until committed
        /// or reverted.
        /// </summary>
        public static string WorkstationNotes
        {
            get => _workstationNotes;
            set
            {
                _workstationNotes = value ?? string.Empty;
                if (_committedNotes == null)
                {
                    _committedNotes = _workstationNotes;
                }
            }
        }

        public static bool WorkstationNotesChanged => _committedNotes != null && _workstationNotes != _committedNotes;

        public static void CommitWorkstationNotes() => _committedNotes = _workstationNotes;

        public static void RevertWorkstationNotes() => _workstationNotes = _committedNotes ?? string.Empty;

        public static bool IsEditor() => _isEditor;
        public static void SetIsEditor(bool isEditor) => _isEditor = isEditor;
        public static bool IsMetConnectAdminAccount() => _isMetConnectAdminAccount;
        public static void SetIsMetConnectAdminAccount(bool value) => _isMetConnectAdminAccount = value;
        public static void SetAutoRun_CmmsSystem(bool value) => AutoRun_CmmsSystem = value;
        public static void SetAutoRun_Local(bool value) => AutoRun_Local = value;
        public static void SetLaunchedFromCalStudio(bool value) => LaunchedFromCalStudio = value;
        public static void SetLaunchedUsingUrlProtocolHandler(bool value) => LaunchedUsingUrlProtocolHandler = value;

        /// <summary>
        /// One entry of an error list.
        /// </summary>
        public static string FormatErrorMsg(string message) => " - " + message;

        /// <summary>
        /// True when the code runs inside a unit test host.
        /// </summary>
        public static bool IsInTestEnvironment()
        {
            return AppDomain.CurrentDomain.GetAssemblies().Any(a => a.GetName().Name.StartsWith("xunit", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The marker file tells the embedded browser to clear its cache (its language differs
        /// from the UI's).
        /// </summary>
        public static void CreateTempFileToClearCache()
        {
            try
            {
                File.WriteAllText(Path.Combine(Path.GetTempPath(), CLEAR_CACHE_FILE), string.Empty);
            }
            catch (Exception ex)
            {
                MCLogger.Log(ex, false);
            }
        }

        public static void DeleteTempFileToClearCache()
        {
            try
            {
                File.Delete(Path.Combine(Path.GetTempPath(), CLEAR_CACHE_FILE));
            }
            catch (Exception ex)
            {
                MCLogger.Log(ex, false);
            }
        }
    }
}
