namespace Selmetra.Calibration.Metcal.Configuration.Enums
{
    /// <summary>
    /// Constraint constants.
    /// </summary>
    public static class ValidationConstraints
    {
        /// <summary>
        /// Constraints for ResultApproval = 1; NeverAsk = 0. If value is a number it will be the explizit value.
        /// </summary>
        public const string AskFlags = "+:1, -:0, 1, YES:1, ON:1, TRUE:1, 0, NO:0, OFF:0, FALSE:0";

        /// <summary>
        /// Constraint for boolean values 1, 0.
        /// </summary>
        public const string BooleanValues = "1, YES:1, ON:1, TRUE:1, 0, NO:0, OFF:0, FALSE:0";

        /// <summary>
        /// Confidence Level.
        /// </summary>
        public const string ConfidenceLevels =
            "0, 1, 68.27%:1, 1s:1, 1sigma:1, 2, 90%:2, 90.0%:2, 90.00%:2, 3, 95%:3, 95.0%:3, 95.00%:3, 4, 95.45%:4, 2s:4, 2sigma:4, 5, 99%:5, 99.0%:5, 99.00%:5, 6, 99.73%:6, 3s:6, 3sigma:6, *:0";

        /// <summary>
        /// Guardbanding Method.
        /// </summary>
        public const string GuardbandMethods = "0, 1, direct:1, 2, mu:2, 3, ntur:3, 4, off:4, 5, rds:5, 6, tsr:6, 7, tur:7, *:0";

        /// <summary>
        /// SpecResult (GuardBandResult).
        /// </summary>
        public const string GuardBandResults = "0, 1, F:1, 2, I:2, 3, P:3, 4, PF:4, 5, PFI:5, *:0";

        /// <summary>
        /// Operation Modes.
        /// </summary>
        public const string OperationModes = "demo, real";

        /// <summary>
        /// IEEE Power On Service Request Mode. Determines the response of the IEEE interface when power is turned on.
        /// </summary>
        public const string Power_On_SRQ = "0, ERROR:0, 1, PROMPT:1, 2, CLEAR:2";

        /// <summary>
        /// Safety Modes.
        /// </summary>
        public const string SafetyModes = "2, DEMO:2, 1, ON:1, 0, OFF:0, *:0";

        /// <summary>
        /// Available communication terminations.
        /// </summary>
        public const string Terminations = "10, LF:10, 13, CR:13, 64, EOI:64";

        /// <summary>
        /// Valid COM Ports.
        /// </summary>
        public const string ValidRhtComPorts = "-1, None:-1, 1, COM1:1, 2, COM2:2, 3, COM3:3, 4, COM4:4";
    }
}
