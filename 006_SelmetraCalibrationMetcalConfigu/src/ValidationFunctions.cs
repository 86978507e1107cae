namespace Selmetra.Calibration.Metcal.Configuration.Enums
{
    /// <summary>
    /// Conainer class for constants.
    /// </summary>
    public static class ValidationFunctions
    {

        /// <summary>
        /// Validation Method "ValidateBeepGroupSettings".
        /// </summary>
        public const string ValidateBeepGroupSettings = "ValidateBeepGroupSettings";

        /// <summary>
        /// Validation Method "ValidateConstraints".
        /// </summary>
        public const string ValidateConstraints = "ValidateConstraints";

        /// <summary>
        /// Validation Method "ValidateDecimalSymbol".
        /// </summary>
        public const string ValidateDecimalSymbol = "ValidateDecimalSymbol";

        /// <summary>
        /// Validation Method "ValidateDirectory".
        /// </summary>
        public const string ValidateDirectory = "ValidateDirectory";

        /// <summary>
        /// Validation Method "ValidateFile".
        /// </summary>
        public const string ValidateFile = "ValidateFile";

        /// <summary>
        /// Validation Method "ValidateIEEEDmaChannelSetting".
        /// </summary>
        public const string ValidateIEEEDmaChannelSetting = "ValidateIEEEDmaChannelSetting";

        /// <summary>
        /// Validation Method "ValidateIEEEIoAddressSetting".
        /// </summary>
        public const string ValidateIEEEIoAddressSetting = "ValidateIEEEIoAddressSetting";

        /// <summary>
        /// Validation Method "ValidatePowerSensorSettings".
        /// </summary>
        public const string ValidatePowerSensorSettings = "ValidatePowerSensorSettings";

        /// <summary>
        /// Validation Method "ValidateProcedureSelectionMode".
        /// </summary>
        public const string ValidateProcedureSelectionMode = "ValidateProcedureSelectionMode";

        /// <summary>
        /// Validation Method "ValidateCOMPort".
        /// </summary>
        public const string ValidateCOMPort = "ValidateCOMPort";

        /// <summary>
        /// Validation Method "ValidateRhtData".
        /// </summary>
        public const string ValidateRhtData = "ValidateRhtData";

        /// <summary>
        /// Validation Method "ValidateRhtFile".
        /// </summary>
        public const string ValidateRhtFile = "ValidateRhtFile";
    }
}
