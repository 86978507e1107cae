using Selmetra.Calibration.Metcal.Common;
using System.Collections.Generic;

namespace Selmetra.Calibration.Metcal.Events {
    /// <summary>Asks the main window to show the tab at TabIndex.</summary>
    public class EventTabChange {
        public EventTabChange(int tabIndex) { TabIndex = tabIndex; }
        public int TabIndex { get; }
    }

    /// <summary>The procedure's run state changed.</summary>
    public class EventUpdateRunState { }

    /// <summary>Another user logged in.</summary>
    public class EventLogInAsNewUser { }

    /// <summary>Result editing started (IsEditable) or ended.</summary>
    public class EventEditResults {
        public EventEditResults(bool isEditable) { IsEditable = isEditable; }
        public bool IsEditable { get; }
    }

    public class EventOptiCalEnabledChanged {
        public EventOptiCalEnabledChanged(bool enabled) { Enabled = enabled; }
        public bool Enabled { get; }
    }

    /// <summary>Asks the options dialog to apply its changes.</summary>
    public class EventApplyConfigChanges { }

    /// <summary>Asks the options dialog to discard its changes.</summary>
    public class EventDiscardConfigChanges { }

    public class EventCloseOptionsDialog { }

    public class EventCalStudioSettingsChanged { }

    /// <summary>Asks the engine's view model to refresh its buttons.</summary>
    public class EventUpdateButtonStates { }

    /// <summary>New text for one status bar item.</summary>
    public class EventStatusBarInfo {
        public EventStatusBarInfo(StatusBarItemType itemType, string text) {
            ItemType = itemType;
            Text = text;
        }
        public StatusBarItemType ItemType { get; }
        public string Text { get; }
    }

    /// <summary>Shows only results of one test result status; -1 removes the filter.</summary>
    public class EventFilterResults {
        public EventFilterResults(int testResultStatus) { TestResultStatus = testResultStatus; }
        public int TestResultStatus { get; }
    }

    public class EventUpdateSimulationMode {
        public EventUpdateSimulationMode(bool simulationMode) { SimulationMode = simulationMode; }
        public bool SimulationMode { get; }
    }

    /// <summary>
    /// New text for one sustained status line (ItemType 1 is the first), with pauses in
    /// milliseconds before and after it is shown.
    /// </summary>
    public class EventSustainedItem {
        public EventSustainedItem(int itemType, string text, int delayBefore, int delayAfter) {
            ItemType = itemType;
            Text = text;
            DelayBefore = delayBefore;
            DelayAfter = delayAfter;
        }
        public int ItemType { get; }
        public string Text { get; }
        public int DelayBefore { get; }
        public int DelayAfter { get; }
    }

    /// <summary>The result rows of the point table.</summary>
    public class EventResultsFullData {
        public EventResultsFullData(IEnumerable<WorkOrderFullResults> workOrderFullResults) {
            WorkOrderFullResults = new List<WorkOrderFullResults>(workOrderFullResults);
        }
        public List<WorkOrderFullResults> WorkOrderFullResults { get; }
    }

    /// <summary>Adds one result to the counts, or clears them.</summary>
    public class EventResultCount {
        public EventResultCount(ResultCountMode mode, ResultCountData data) {
            Mode = mode;
            Data = data;
        }
        public ResultCountMode Mode { get; }
        public ResultCountData Data { get; }
    }

    /// <summary>Something the engine draws while a message is shown.</summary>
    public class EventDraw {
        public EventDraw(DrawConstruct draw) { Draw = draw; }
        public DrawConstruct Draw { get; }
    }

    public class EventSelectAsset {
        public EventSelectAsset(string assetNumber) { AssetNumber = assetNumber; }
        public string AssetNumber { get; }
    }
}
