using System;
using System.Windows.Interop;
using Caliburn.Micro;
using Selmetra.Calibration.Metcal.Events;
using Selmetra.Calibration.Metcal.Helpers;

namespace Selmetra.Calibration.Metcal.ViewModels
{
    /// <summary>
    /// The Setup tab: the procedure and the asset (DUT) to run, chosen through the runtime
    /// (App.RunTime) from the command line or by the user.
    /// </summary>
    public class RunTimeStepSetupViewModel : PropertyChangedBase, IHandle<EventSelectAsset>
    {
        private const int TAB_RUN = 1;
        private readonly CommandRunner _runner;

        public RunTimeStepSetupViewModel(CommandRunner runner, IWindowManager windowManager, IEventAggregator events)
        {
            _runner = runner;
            runner.Subscribe<EventSelectAsset>(this);
        }

        public string ProcedureName => App.RunTime.SelectedProcedureName;

        public string AssetNumber => App.RunTime.SelectedAsset?.Number;

        /// <summary>A procedure is chosen.</summary>
        public bool CanExecuteProcedure => !string.IsNullOrEmpty(App.RunTime.SelectedProcedureName);

        /// <summary>Under Metteam a procedure is chosen for the asset's type, so only once an asset is chosen.</summary>
        public bool CanChooseProcedure => !global::Metcal.RunTime.UseMetTeam || App.RunTime.SelectedAsset != null;

        public bool IsProcedureRunning => App.RunTime.Engine != null && App.RunTime.Engine.CanStop;

        /// <summary>
        /// Selects the asset: the one given on the command line, or with showDialog the one the
        /// user picks. True when an asset was selected.
        /// </summary>
        public bool SelectAsset(bool showDialog)
        {
            bool selected = showDialog
                ? App.RunTime.SelectAsset(MainWindowHandle) == 1
                : App.RunTime.SetSelectedAsset(global::Metcal.Cmd.Asset);
            SelectionChanged();
            return selected;
        }

        /// <summary>Selects the procedure given on the command line (a PXE file or a download URL).</summary>
        public bool SelectPXEByFileName()
        {
            bool selected = App.RunTime.SelectProcedureExecutableByFileName() == 1;
            SelectionChanged();
            return selected;
        }

        public void ChooseProcedure()
        {
            if (global::Metcal.RunTime.UseMetTeam)
            {
                App.RunTime.SelectMETTEAMProcedure(MainWindowHandle);
            }
            else
            {
                App.RunTime.SelectProcedureExecutable(MainWindowHandle);
            }
            SelectionChanged();
        }

        public void ChooseAsset()
        {
            SelectAsset(true);
        }

        public void RemoveAsset()
        {
            App.RunTime.RemoveAsset();
            SelectionChanged();
        }

        public void Run()
        {
            _runner.TriggerEvent(new EventTabChange(TAB_RUN));
        }

        /// <summary>The runtime chose an asset (through a work order): show it.</summary>
        public void Handle(EventSelectAsset message)
        {
            SelectionChanged();
        }

        private static IntPtr MainWindowHandle => new WindowInteropHelper(WindowHelper.MainWindow).Handle;

        /// <summary>Refreshes this tab, the tabs that depend on a chosen procedure and the engine's buttons.</summary>
        private void SelectionChanged()
        {
            NotifyOfPropertyChange(() => ProcedureName);
            NotifyOfPropertyChange(() => AssetNumber);
            NotifyOfPropertyChange(() => CanExecuteProcedure);
            NotifyOfPropertyChange(() => CanChooseProcedure);
            _runner.TriggerEvent(new EventUpdateRunState());
            _runner.TriggerEvent(new EventUpdateButtonStates());
        }
    }
}
