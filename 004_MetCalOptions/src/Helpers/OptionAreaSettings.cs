using Selmetra.Calibration.Metcal.Configuration.Enums;

namespace MetCalOptions.Helpers
{
    /// <summary>
    /// The settings each option area of the Configure tab shows and edits.
    /// </summary>
    public static class OptionAreaSettings
    {
        private const string Bool = ValidationConstraints.BooleanValues;

        public static IniKeySettings ConfiguredInstruments => new IniKeySettings(
            (MetcalIniKey.InstrumentConfigurationFile, null));

        public static IniKeySettings InstrumentControls => new IniKeySettings(
            (MetcalIniKey.DisableDtr, Bool),
            (MetcalIniKey.PowerOnSrq, ValidationConstraints.Power_On_SRQ),
            (MetcalIniKey.Termination, ValidationConstraints.Terminations));

        public static IniKeySettings InstrumentConfiguration => new IniKeySettings(
            (MetcalIniKey.InCalibrationRequired, Bool));

        public static IniKeySettings Editor => new IniKeySettings(
            (MetcalIniKey.EditorMode, ValidationConstraints.OperationModes));

        public static IniKeySettings FilesAndFolders => new IniKeySettings(
            (MetcalIniKey.SharedDirectory, null),
            (MetcalIniKey.KeepLocalConfigurationFiles, Bool));

        public static IniKeySettings Metrology => new IniKeySettings(
            (MetcalIniKey.EpsilonFactor, null),
            (MetcalIniKey.ConfidenceLevel, ValidationConstraints.ConfidenceLevels),
            (MetcalIniKey.GuardbandMethod, ValidationConstraints.GuardbandMethods));

        public static IniKeySettings PostTestDialog => new IniKeySettings(
            (MetcalIniKey.ResultApproval, ValidationConstraints.AskFlags));

        public static IniKeySettings Results => new IniKeySettings(
            (MetcalIniKey.SpecResult, ValidationConstraints.GuardBandResults));

        public static IniKeySettings RunTimeConfiguration => new IniKeySettings(
            (MetcalIniKey.SimulationMode, ValidationConstraints.OperationModes),
            (MetcalIniKey.ShowWorkOrderNotesPrompt, Bool));

        public static IniKeySettings Safety => new IniKeySettings(
            (MetcalIniKey.SafetyMode, ValidationConstraints.SafetyModes));

        public static IniKeySettings TempHumidity => new IniKeySettings(
            (MetcalIniKey.RhtComPort, ValidationConstraints.ValidRhtComPorts),
            (MetcalIniKey.UseTCPIP, Bool),
            (MetcalIniKey.ServerName, null),
            (MetcalIniKey.Port, null),
            (MetcalIniKey.UseAnyNetwork, Bool),
            (MetcalIniKey.UseADATIMod, Bool),
            (MetcalIniKey.UseBlueTooth, Bool));
    }
}
