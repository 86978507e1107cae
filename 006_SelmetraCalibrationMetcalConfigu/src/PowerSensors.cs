namespace Selmetra.Calibration.Metcal.Configuration.Enums
{
    using System.ComponentModel;

    /// <summary>
    /// The different power sensors to configure 
    /// </summary>
    public enum PowerSensors
    {
        /// <summary>
        /// Agilent N5532A-504 power sensors
        /// </summary>
        [Description("N5532A-504")]
        AgilentN5532A_504,

        /// <summary>
        /// Agilent N5532A-518 power sensors
        /// </summary>
        [Description("N5532A-518")]
        AgilentN5532A_518,

        /// <summary>
        /// Agilent N5532A-526 power sensors
        /// </summary>
        [Description("N5532A-526")]
        AgilentN5532A_526,

        /// <summary>
        /// Agilent N5532A-550 power sensors
        /// </summary>
        [Description("N5532A-550")]
        AgilentN5532A_550
    }
}
