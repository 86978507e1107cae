using Caliburn.Micro;
using Selmetra.Calibration.Metcal.Events;

namespace Selmetra.Calibration.Metcal.ViewModels
{
    /// <summary>
    /// The Results tab: the results grid and the switch that lets the user edit result values.
    /// While editing, the other tabs, the switches and the menu are locked.
    /// </summary>
    public class RunTimeResultsTabViewModel : PropertyChangedBase
    {
        private readonly CommandRunner _runner;
        private bool _editModeDisabled = true;

        public RunTimeResultsTabViewModel(CommandRunner runner)
        {
            _runner = runner;
            Points = new ResultsPointsViewModel(runner);
            runner.Subscribe<EventEditResults>(Points);
            runner.Subscribe<EventResultsFullData>(Points);
        }

        public ResultsPointsViewModel Points { get; }

        public bool EditModeDisabled
        {
            get { return _editModeDisabled; }
            private set
            {
                _editModeDisabled = value;
                NotifyOfPropertyChange(() => EditModeDisabled);
            }
        }

        public bool CanEditResults => MetCalConfigurationLib.MetCalConfiguration.GetInstance().IsEnabled(Enums.SecurableItem.EditResults);

        public void ToggleEditMode()
        {
            EditModeDisabled = !EditModeDisabled;
            _runner.TriggerEvent(new EventEditResults(!EditModeDisabled));
        }
    }
}
