/*
 * Permission names held as readable, mixed-case text with spaces, one per feature or settings
 * page. The string value, not the constant's name, is what any comparison sees. RUN_EDITOR and
 * CONFIGURE_VIEW also exist in MetTeamPermissionConstants with different values, so the class used
 * decides which text is produced.
 */
namespace Selmetra.Calibration.Metcal.Constants
{
    public static class MetConnectPermissionConstants
    {
        public const string CHANGE_PASSWORD = "Change Password";
        public const string CONFIGURED_INSTRUMENTS = "Configured Instruments";
        public const string CONFIGURE_VIEW = "Configure View";
        public const string EDITOR_SETTINGS = "Editor Settings";
        public const string EDIT_PROMPT_FILES = "Edit Prompt Files";
        public const string EDIT_RESULTS = "Edit Results";
        public const string EDIT_CALSTUDIO_SETTINGS = "Edit CalStudio Settings";
        public const string EDIT_EXPORT_SETTINGS = "Edit Export Settings";
        /// <summary>
        /// This value and OPTICAL_CONFIGURATION contain the ™ character. Any text they are compared
        /// with for equality must carry that same character.
        /// </summary>
        public const string EDIT_OPTICAL_API_KEY = "Edit OptiCal™ API Key";        
        public const string EXPORT_DATA = "Export Data";
        public const string FILES_AND_FOLDERS_SETTINGS = "Files and Folders Settings";
        public const string INSTRUMENT_CONFIG_SETTINGS = "Instrument Configuration Settings";
        public const string INSTRUMENT_CONTROL_SETTINGS = "Instrument Control Settings";
        public const string MANAGE_LICENSES = "Manage Licenses";
        /// <summary>
        /// The value ends in "Permissions" while the name ends in SETTINGS. Callers get "Manage
        /// Security Groups and Permissions".
        /// </summary>
        public const string MANAGE_SECURITY_GROUPS_AND_SETTINGS = "Manage Security Groups and Permissions";
        public const string MANAGE_USERS = "Manage Users";
        public const string METROLOGY_SETTINGS = "Metrology Settings";
        public const string MOBILE_CHECK_OUT = "Mobile Check Out";
        public const string OPTICAL_CONFIGURATION = "OptiCal™ Configuration";
        public const string POST_TEST_DIALOG_SETTINGS = "Post Test Dialog Settings";
        public const string PUSH_RESULTS_TO_CAL_STUDIO_MANUALLY ="Push Results To CalStudio Manually";
        public const string RESULTS_SETTINGS = "Results Settings";
        public const string RESULTS_VIEW = "Results View";
        public const string RUNTIME_SETTINGS = "Runtime Settings";
        public const string RUN_EDITOR = "Run Editor";
        public const string RUN_PROCEDURE = "Run Procedure";
        public const string SAFETY_SETTINGS = "Safety Settings";
        /// <summary>
        /// The value has a lower-case "mode", unlike SIMULATION_MODE_SETTINGS. A case-sensitive
        /// match needs exactly this text.
        /// </summary>
        public const string SIMULATION_MODE = "Simulation mode";
        public const string SIMULATION_MODE_SETTINGS = "Simulation Mode Settings";
        public const string TEMPERATURE_AND_HUMIDITY_SETTINGS = "Temperature and Humidity Settings";
        public const string WORKSTATION_CONFIG_SETTINGS = "Workstation Configuration Settings";


    }
}
