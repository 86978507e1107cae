using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Windows;
using Caliburn.Micro;
using Selmetra.Calibration.Metcal.Dialogs;
using Selmetra.Calibration.Metcal.Events;
using Selmetra.Calibration.Metcal.Helpers;
using Selmetra.Calibration.Metcal.Interfaces;
using Selmetra.Calibration.Metcal.ViewModels;
using Selmetra.Calibration.Metcal.Views;

namespace Selmetra.Calibration.Metcal
{
    /// <summary>
    /// The runtime program's start: composes MCRuntimeViewModel (MEF, with the window manager and
    /// the event aggregator in the container), shows it in the main window and lets the runtime go
    /// on exit.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>The runtime the screens work through; MCRuntimeViewModel creates it.</summary>
        public static IRunTimeApp RunTime { get; set; }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            // Dialogs shown while starting (log-on, messages) must not end the program when they close.
            ShutdownMode = ShutdownMode.OnExplicitShutdown;
            MetcalClassic.EngineViewModelFactory = runner => new RunTimeEngineViewModel(runner);
            OptiCal.OptiCal.ApiKeySource = McRegistry.MetcalStorage.GetOptiCalApiKey;
            HHInterop.HtmlHelp_SetHelpFilePath(AppDomain.CurrentDomain.BaseDirectory);

            MCRuntimeViewModel viewModel = null;
            var events = new EventAggregator();
            try
            {
                var container = new CompositionContainer(new AssemblyCatalog(typeof(App).Assembly));
                container.ComposeExportedValue<IWindowManager>(new WindowManager());
                container.ComposeExportedValue<IEventAggregator>(events);
                viewModel = container.GetExportedValue<MCRuntimeViewModel>();
            }
            catch (CompositionException exception) when (MCRuntimeViewModel.MetcalINIExceptionThrown())
            {
                // The settings file could not be read: say why and end.
                var cause = exception.Errors.Select(error => error.Exception?.GetBaseException()).FirstOrDefault(ex => ex != null) ?? exception;
                MCLogger.Log(cause, true);
                MCMessageBox.ShowErrorDialog(cause.Message);
            }

            if (viewModel == null || MCRuntimeViewModel.MustShutdown())
            {
                Shutdown();
                return;
            }

            var view = new MCRuntimeView { DataContext = viewModel };
            MainWindow = view;
            ShutdownMode = ShutdownMode.OnMainWindowClose;
            view.Show();

            // Started to run a procedure (from its own command line or a CMMS call): the Run tab's
            // engine view model starts it.
            if (CommonTools.AutoRun_Local || CommonTools.AutoRun_CmmsSystem)
            {
                RunTime.Engine.AutoRun = true;
                events.PublishOnUIThread(new EventUpdateButtonStates());
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            MCRuntimeViewModel.Closing();
            base.OnExit(e);
        }
    }
}
