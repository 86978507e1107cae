using System.ComponentModel;

namespace Selmetra.Calibration.Metcal.Configuration.Enums
{
    /// <summary>
    /// Sections of the TestSuite.ini as defined in the Tesuite.
    /// </summary>
    public enum MetcalIniSection
    {
        /// <summary>
        /// Startup section for environment and general parameters
        /// </summary>
        [Description("Startup")]
        Startup,
        /// <summary>
        /// Language section for language resources and layout
        /// </summary>
        [Description("Language")]
        Language,
        /// <summary>
        /// Run Time section runtime relevant settings
        /// </summary>
        [Description("Run Time")]
        RunTime,
        /// <summary>
        /// Test Run section for parameters to enable or disable testing before, after, or during runtime
        /// </summary>
        [Description("Test Run")]
        TestRun,
        /// <summary>
        /// Development settings
        /// </summary>
        [Description("dev")]
        Dev,
        /// <summary>
        /// RHT section for hardware configuration
        /// </summary>
        [Description("RHT")]
        RHT,
        /// <summary>
        /// Mobile section
        /// </summary>
        [Description("Mobile")]
        Mobile,
        /// <summary>
        /// Editor section
        /// </summary>
        [Description("Editor")]
        Editor,
        /// <summary>
        /// OptiCal section
        /// </summary>
        [Description("OptiCal")]
        OptiCal,
        /// <summary>
        /// CalStudio section
        /// </summary>
        [Description("CalStudio")]
        CalStudio
    }
}
