using System.ComponentModel;

namespace Selmetra.Calibration.Metcal.Enums
{
    /// <summary>
    /// Members have implicit values by position, so inserting one shifts every later value; newer
    /// items are appended at the end.
    /// </summary>
    public enum SecurableItem
    {
        ChangePassword,
        ConfigureInstrumentControl,
        ConfigureInstruments,
        ConfigureView,
        CopyWorkstation,
        DeleteWorkstation,
        EditorSettings,
        EditPromptFile,
        EditResults,
        ExportData,
        FilesAndFoldersSettings,
        InstrumentConfiguration,
        ManageLicenses,
        ManageSecurityGroups,
        ManageUsers,
        MetrologySettings,
        MobileCheckOut,
        OptiCalConfiguration,
        PostTestDialogSettings,
        RemoveDut,
        RemoveRecentHistory,
        ResultsSettings,
        ResultsView,
        RuntimeSettings,
        RunView,
        SafetySettings,
        SelectDut,
        SelectMetTeamProcedure,
        SelectPxe,
        SelectRecentHistory,
        SetupView,
        SimulationMode,
        SimulationModeSettings,
        StartProcedure,
        StopProcedure,
        TempAndHumiditySettings,
        WorkstationSettings,
        /// <summary>
        /// Only this member carries a Description, with a spaced display name.
        /// </summary>
        [Description("Run Editor")]
        RunEditor,
        EditExportSettings,
        EditCalStudioSettings,
        PushResultsToCalStudioManually,
        EditOptiCalApiKey
    }
}
