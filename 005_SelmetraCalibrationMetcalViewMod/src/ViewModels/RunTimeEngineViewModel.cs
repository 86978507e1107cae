using System.Windows.Interop;
using Caliburn.Micro;
using Selmetra.Calibration.Metcal.Events;
using Selmetra.Calibration.Metcal.Helpers;
using Selmetra.Calibration.Metcal.Interfaces;

namespace Selmetra.Calibration.Metcal.ViewModels
{
    /// <summary>
    /// The Run tab: starts, stops and aborts the chosen procedure through the engine
    /// (App.RunTime.Engine) and shows the run's status lines, result counts and OptiCal video.
    /// </summary>
    public class RunTimeEngineViewModel : PropertyChangedBase, IRunTimeEngineViewModel, IHandle<EventUpdateButtonStates>
    {
        private readonly CommandRunner _runner;

        public RunTimeEngineViewModel(CommandRunner runner)
        {
            _runner = runner;
            SustainedItems = new SustainedItemsViewModel();
            ResultsCount = new RunTimeResultsCountViewModel(App.RunTime.Engine, runner);
            OptiCalVideo = new OptiCalVideoViewModel();
            runner.Subscribe<EventSustainedItem>(SustainedItems);
            runner.Subscribe<EventResultCount>(ResultsCount);
        }

        public SustainedItemsViewModel SustainedItems { get; }

        public RunTimeResultsCountViewModel ResultsCount { get; }

        public OptiCalVideoViewModel OptiCalVideo { get; }

        public bool CanStart => App.RunTime.Engine.CanStart;

        public bool CanStop => App.RunTime.Engine.CanStop;

        public bool CanAbort => App.RunTime.Engine.CanAbort;

        public void Start()
        {
            App.RunTime.Engine.Start(new WindowInteropHelper(WindowHelper.MainWindow).Handle);
            RunStateChanged();
        }

        public void Stop()
        {
            App.RunTime.Engine.Stop();
            RunStateChanged();
        }

        public void Abort()
        {
            App.RunTime.Engine.Abort();
            RunStateChanged();
        }

        public void StartOptiCalVideo()
        {
            OptiCalVideo.StartVideoAsync();
        }

        public void StopOptiCalVideo()
        {
            OptiCalVideo.StopVideoAsync();
        }

        /// <summary>Refreshes the buttons; when the program was started to run a procedure, starts it once it can.</summary>
        public void Handle(EventUpdateButtonStates message)
        {
            NotifyOfPropertyChange(() => CanStart);
            NotifyOfPropertyChange(() => CanStop);
            NotifyOfPropertyChange(() => CanAbort);
            if (App.RunTime.Engine.AutoRun && CanStart)
            {
                App.RunTime.Engine.AutoRun = false;
                Start();
            }
        }

        /// <summary>The buttons here and the tabs, switches and menu of the main window follow the run.</summary>
        private void RunStateChanged()
        {
            _runner.TriggerEvent(new EventUpdateButtonStates());
            _runner.TriggerEvent(new EventUpdateRunState());
        }
    }
}
