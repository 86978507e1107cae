/*
 * Permission keys held as upper-case, underscore-separated tokens. Each key starts with a prefix
 * that groups it: SETUP_, RUN_, CONFIGURE_ or GENERAL_. The string value, not the constant name,
 * is the key, and the two can differ in where underscores fall.
 */
namespace Selmetra.Calibration.Metcal.Constants
{
    public static class MetTeamPermissionConstants
    {
        public const string SETUP_VIEW = "SETUP_VIEW";
        /// <summary>
        /// The value joins words the constant name splits, giving "SETUP_PROCEDURE_SELECTPXE"
        /// rather than "SETUP_PROCEDURE_SELECT_PXE". The same holds for other keys below, such as
        /// CONFIGURE_INSTRUMENTCONTROL and CONFIGURE_FILESANDFOLDERS.
        /// </summary>
        public const string SETUP_PROCEDURE_SELECT_PXE = "SETUP_PROCEDURE_SELECTPXE";
        public const string SETUP_PROCEDURE_SELECT_FROM_METTEAM = "SETUP_PROCEDURE_SELECTFROMMETTEAM";
        public const string SETUP_RECENT_SELECT = "SETUP_RECENT_SELECT";
        public const string SETUP_RECENT_REMOVE = "SETUP_RECENT_REMOVE";
        public const string SETUP_UUT_SELECT = "SETUP_UUT_SELECT";
        public const string SETUP_UUT_REMOVE = "SETUP_UUT_REMOVE";
        public const string RUN_VIEW = "RUN_VIEW";
        public const string RUN_START = "RUN_START";
        public const string RUN_STOP = "RUN_STOP";
        public const string RUN_EXPORT = "RUN_EXPORT";
        /// <summary>
        /// RUN_EDITOR and CONFIGURE_VIEW here are upper-case tokens. The constants of the same name
        /// in MetConnectPermissionConstants hold readable text.
        /// </summary>
        public const string RUN_EDITOR = "RUN_EDITOR";
        public const string CONFIGURE_VIEW = "CONFIGURE_VIEW";
        public const string CONFIGURE_INSTRUMENTS = "CONFIGURE_INSTRUMENTS";
        public const string CONFIGURE_INSTRUMENT_CONTROL = "CONFIGURE_INSTRUMENTCONTROL";
        public const string CONFIGURE_INSTRUMENT_CONFIGURATION = "CONFIGURE_INSTRUMENTCONFIGURATION";
        public const string CONFIGURE_DATABASE = "CONFIGURE_DATABASE";
        public const string CONFIGURE_SIMULATION_MODE = "CONFIGURE_SIMULATIONMODE";
        public const string CONFIGURE_FILES_AND_FOLDERS = "CONFIGURE_FILESANDFOLDERS";
        public const string CONFIGURE_METROLOGY = "CONFIGURE_METROLOGY";
        public const string CONFIGURE_POST_TEST_DIALOG = "CONFIGURE_POSTTESTDIALOG";
        public const string CONFIGURE_RESULTS = "CONFIGURE_RESULTS";
        public const string CONFIGURE_RUNTIME_CONFIGURATION = "CONFIGURE_RUNTIMECONFIGURATION";
        public const string CONFIGURE_SAFETY = "CONFIGURE_SAFETY";
        public const string CONFIGURE_TEMPERATURE_AND_HUMIDITY = "CONFIGURE_TEMPERATUREANDHUMIDITY";
        public const string CONFIGURE_DELETE_WORKSTATION = "CONFIGURE_DELETE_WORKSTATION";
        public const string CONFIGURE_IMITATE_WORKSTATION = "CONFIGURE_IMITATE_WORKSTATION";
        public const string CONFIGURE_OPTICAL_SETTINGS = "CONFIGURE_OPTICAL_SETTINGS";
        public const string GENERAL_SIMULATION = "GENERAL_SIMULATION";
    }
}
