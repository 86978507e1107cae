using Caliburn.Micro;
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Dialogs;
using Selmetra.Calibration.Metcal.Helpers;
using MetCalOptions.ViewModels;
using Metcal;
using Metcal.i18n;
using MetConnect.Export.Enums;
using MetConnect.Export.Factories;
using MetConnect.Export.Views;
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using WinForms = System.Windows.Forms;

namespace Selmetra.Calibration.Metcal.ViewModels
{
    [Export(typeof(MCRuntimeViewModel))]
    public class MCRuntimeViewModel : PropertyChangedBase,
                                      IHandle<Events.EventTabChange>,          // Handles switching to the appropriate tab
                                      IHandle<Events.EventUpdateRunState>,     // Handles updating the hamburger menu visibilities
                                      IHandle<Events.EventLogInAsNewUser>,     // Keep our UI in sync with whoever the current user is                              
                                      IHandle<Events.EventEditResults>,        // Enable/Disable UI while a person is editing a result value
                                      IHandle<Events.EventOptiCalEnabledChanged>
    {
        /// <summary>
        /// Defines the tabs so they can be selected
        /// </summary>
        private enum Tabs
        {
            Setup,      // Setup Procedure
            Run,        // Run Procedure
            Results,    // View results
            Configure,  // Configure Options, Users, Owners, Assets
            None        // Show no tabs
        }

        private IWindowManager _windowManager;
        private IEventAggregator _events;
        private MetCalConfigurationLib.MetCalConfiguration _metcalConfig;
        private MetcalConfigurationManager _mcm = MetcalConfigurationManager.Instance;
        private CommandRunner _runner;
        private static bool _shutdown;
        private bool _showSimulationImage;
        private bool _isOptiCalActive;
        private bool _isStartup;
        private static bool _showConfigTabOnly;
        private static bool _metcalIniExceptionThrown;

        /// <summary>
        /// Hook up the EventAggregator, create the CommandRunner, and setup a
        /// handler for gearbox transition events.  This will allow us to switch
        /// the selected tab in the UI
        /// </summary>
        /// <param name="windowManager"></param>
        /// <param name="events"></param>
        [ImportingConstructor]
        public MCRuntimeViewModel(IWindowManager windowManager, IEventAggregator events)
        {
            _isStartup = true;

            MCLogger.Log("MCRuntimeViewModel");

            _mcm.IsUiDirtyChanged += (s, e) =>
            {
                NotifyOfPropertyChange(() => this.CanAccessRunTab);
                NotifyOfPropertyChange(() => this.CanAccessSetupTab);
                NotifyOfPropertyChange(() => this.CanAccessResultsTab);
            };

            _windowManager = windowManager;
            _events = events;

            MCLogger.Log("Getting MetCalConfiguration instance...", LogVerbosity.Verbose);
            _metcalConfig = MetCalConfigurationLib.MetCalConfiguration.GetInstance();

            MCLogger.Log("Setting up CommandRunner...", LogVerbosity.Verbose);
            _runner = new CommandRunner(_events);
            _runner.Subscribe<Events.EventTabChange>(this);            // Update the visible tab 
            _runner.Subscribe<Events.EventUpdateRunState>(this);       // Update the menu buttons
            _runner.Subscribe<Events.EventLogInAsNewUser>(this);       // Keep our UI in sync with whoever the current user is
            _runner.Subscribe<Events.EventEditResults>(this);          // Handle enabling/disabling of UI while editing a value
            _runner.Subscribe<Events.EventOptiCalEnabledChanged>(this); // Handle OptiCal enabled state changed

            try
            {
                MCLogger.Log("Creating MetcalClassic instance...", LogVerbosity.Verbose);
                // App.RunTime is assigned before any other startup step uses it. When the INI
                // exception occurs both static flags are set before rethrowing, so the caller can
                // still query MetcalINIExceptionThrown and MustShutdown after construction fails.
                App.RunTime = new MetcalClassic(_runner, _windowManager);
                global::Metcal.RunTime.SetHasGui(true);
            }
            catch (Exceptions.MetcalINIException)
            {
                MCLogger.Log("MCRuntimeViewModel - MetcalINIException occurred", LogVerbosity.Error);
                _shutdown = true;
                _metcalIniExceptionThrown = true;
                throw;
            }

            MCLogger.Log("Performing logon...", LogVerbosity.Verbose);
            // LogOn must run before any configuration download or reload, because those steps
            // depend on the logged-on session. On failure the constructor returns early, so none
            // of the child view models exist and MustShutdown reports true.
            if (App.RunTime.LogOn(getCommandLineArgs()) == false)
            {
                MCLogger.Log("Logon failed - shutting down...", LogVerbosity.Verbose);
                _shutdown = true;
                MCLogger.Log("Logon process complete!", LogVerbosity.Verbose);
                _isStartup = false;
                return;
            }

            // Workstation notes and configuration files (MetcalOptions.config and MetcalIni.config) are downloaded from the database after
            // a successful logon and before initialize is called.
            if (global::Metcal.RunTime.UseMetTeam)
            {
                MCLogger.Log("Downloading configuration files and/or workstation notes from database...", LogVerbosity.Verbose);
                // Codes 0 to 2 are accepted silently; any other value, including negative ones,
                // shows an error, but startup continues.
                switch (global::Metcal.RunTime.GetOrSetConfigFilesFromDB(MetcalConfigurationManager.Instance.KeepLocalConfigurationFiles))
                {
                    case 0: //   0 = Success
                    case 1: //   1 = Use local configuration files
                    case 2: //   2 = Old config file saved to database
                        break;

                    default:
                        MCMessageBox.ShowErrorDialog("FAILED_TOSAVE_CONFIG");
                        break;
                }
            }

            MCLogger.Log("Re-load/re-process configuration settings...", LogVerbosity.Verbose);
            if (!global::Metcal.MetCalOptionsMC.ReloadMetcalConfiguration(false))
            {
                // Note: we don't shutdown on an error loading configuration - just
                //       allow access to the Configuration tab.
                _showConfigTabOnly = true;
            }

            MCLogger.Log("Loading/processing instrument configuration...", LogVerbosity.Verbose);
            if (!global::Metcal.RunTime.InitInstrumentConfiguration())
            {
                // Note: we don't shutdown on an error loading configuration - just
                //       allow access to the Configuration tab.
                MCMessageBox.ShowErrorDialog("ERROR_LOADING_INSTRUMENT_CONFIGURATION");
            }

            // This causes initialize() and start() to be called
            MCLogger.Log("Initializing runtime engine...", LogVerbosity.Verbose);
            // Assigning Engine is what starts the engine, so it must precede subscribing the
            // engine view model, which is read through App.RunTime.Engine and would be null before
            // this.
            App.RunTime.Engine = (Interfaces.IRunTimeEngine)App.RunTime;
            _runner.Subscribe<Events.EventUpdateButtonStates>((IHandle<Events.EventUpdateButtonStates>)RunTimeEngineViewModel);       // Allow the engine viewModel to start the execution

            // On a mobile workstation OptiCal is switched off and both settings are persisted, so
            // each session starts with it disabled. This must precede SetOptiCalActivationStatus
            // so the icon reflects the cleared value.
            if (global::Metcal.RunTime.IsMobileWorkstation && MetcalConfigurationManager.Instance.OptiCalEnabled)
            {
                //disable OptiCal so user must manually set it each time if they wish to use it on mobile
                MetcalConfigurationManager.Instance.OptiCalActive = false;
                MetcalConfigurationManager.Instance.SaveSetting(Configuration.Enums.MetcalIniKey.OptiCalActive);
                MetcalConfigurationManager.Instance.OptiCalEnabled = false;
                MetcalConfigurationManager.Instance.SaveSetting(Configuration.Enums.MetcalIniKey.OptiCalEnabled);

                MCMessageBox.ShowDialog("MSG_OPTICAL_DISABLED_FOR_MOBILE", "WARNING", MBImage.Exclamation, WindowHelper.MainWindow);
            }

            MCLogger.Log("Setting up main window ViewModels...", LogVerbosity.Verbose);
            // These run while _isStartup is still true, so property setters they trigger do not
            // push configuration files to the database.
            SetSimulationStatus();
            SetOptiCalActivationStatus();
            // The results view model must exist before CanAccess* getters are read, since several
            // dereference CurrentResultsTabViewModel without a null check; SetSelectedTab is
            // therefore called only after all four are created.
            SetupStepViewModel();
            SetupStatusBarViewModel();
            SetupOptionViewModel();
            SetupResultsTabViewModel();

            // To start the application, pretend as if an event to switch tabs occurred
            SelectedTabIndex = SetSelectedTab();

            // If we need to set this to just show the Configuration tab then
            // do it now because we've finished setting up everything else.
            // This is the last thing that should be done in this method.
            if (_showConfigTabOnly)
            {
                MCLogger.Log("Logon process complete - set to show configuration tab only", LogVerbosity.Verbose);

                if (this.CanAccessConfigureTab == false)
                {
                    MCMessageBox.ShowDialog("CONFIG_ONLY_BUT_NO_ACCESS");
                }

                _isStartup = false;
                return; // Leave here
            }

            // Check for MetConnect Admin scenario
            if (global::Metcal.RunTime.UseMetConnect == true)
            {
                if (!CommonTools.IsMetConnectAdminAccount())
                {
                    // An asset argument marks a CMMS call; a PXE name or download URL marks a
                    // procedure request. AutoRun is first set only when both are present, so the
                    // not-found branch below shuts down only in that full-launch case.
                    var isCmmsCall = !string.IsNullOrWhiteSpace(global::Metcal.Cmd.Asset);
                    var isCmmsCallPxe = !string.IsNullOrWhiteSpace(global::Metcal.Cmd.Pxe) || !string.IsNullOrWhiteSpace(global::Metcal.Cmd.DownloadUrl);
                    CommonTools.SetAutoRun_CmmsSystem(isCmmsCall && isCmmsCallPxe);  // PXE and Asset required for Autorun

                    bool bAssetFound;

                    if (isCmmsCall)
                        bAssetFound = RunTimeStepSetupViewModel.SelectAsset(false); // This will cause its own exception to be thrown on error
                    else
                        bAssetFound = false;

                    bool bPxeFound;

                    if (isCmmsCallPxe)
                        bPxeFound = RunTimeStepSetupViewModel.SelectPXEByFileName(); // This will cause its own exception to be thrown on error
                    else
                        bPxeFound = false;

                    // When both are missing, the asset message takes priority over the procedure
                    // message.
                    if ((isCmmsCall && !bAssetFound) || (isCmmsCallPxe && !bPxeFound))
                    {
                        MCMessageBox.ShowDialog(isCmmsCall && !bAssetFound ? "Asset_Not_Found" : "Procedure_Not_Found"
                               , "Attention", MBImage.Exclamation);

                        if(CommonTools.AutoRun_CmmsSystem)  // Don't shutdown if local PXE selected while opening the app
                            _shutdown = true; // This will cause shutdown 
                    }

                    // Only start the Run tab in this case if both the asset and PXE module were found
                    CommonTools.SetAutoRun_CmmsSystem(bAssetFound && bPxeFound);  // Don't override previous AutoRun_CmmsSystem value when asset not found

                    // Check if this is a calibration started from CalStudio
                    CommonTools.SetLaunchedFromCalStudio(
                        CommonTools.LaunchedUsingUrlProtocolHandler &&
                        CommonTools.AutoRun_CmmsSystem &&
                        !string.IsNullOrWhiteSpace(global::Metcal.Cmd.GroupRunUID));

                    SelectedTabIndex = CommonTools.AutoRun_CmmsSystem ? (int)Tabs.Run : (ShowSetupTab ? (int)Tabs.Setup : (int)Tabs.Configure);

                    // The dialog is shown only when launched from CalStudio with push disabled;
                    // choosing OK requests shutdown, Cancel continues.
                    if (CommonTools.LaunchedFromCalStudio &&
                        !MetcalConfigurationManager.Instance.CalStudioEnablePush &&
                        MCMessageBox.ShowDialog("MSG_CALSTUDIO_PUSH_NOT_ENABLED",
                                        "WARNING",
                                        MBImage.Exclamation,
                                        MBButton.OK | MBButton.Cancel, MBButton.OK,
                                        MBButtonOption.Cancel,
                                        WindowHelper.MainWindow) == MBButton.OK)
                    {
                        _shutdown = true;
                    }
                }
            }
            // If a procedure was specified on the command line then select it
            else if (string.IsNullOrWhiteSpace(global::Metcal.Cmd.TypeProcedureDefaultUID) == false)
            {
                MCLogger.Log("Procedure was specified on the command-line - checking permissions...", LogVerbosity.Verbose);

                // Check if we have permissions before we run

                if (HavePermissionToPlay() == true)
                {
                    App.RunTime.SetSelectedProcedureExecutable(null, global::Metcal.Cmd.TypeProcedureDefaultUID);
                    if (!string.IsNullOrWhiteSpace(global::Metcal.Cmd.Asset))
                        RunTimeStepSetupViewModel.SelectAsset(false);
                    CommonTools.SetAutoRun_CmmsSystem(true);
                    this.SelectedTabIndex = (int)Tabs.Run;
                }
            }
            // Check for a PXE procedure specified on the command line
            else if (string.IsNullOrWhiteSpace(global::Metcal.Cmd.Pxe) == false)
            {
                MCLogger.Log("PXE file was specified on the command-line - checking permissions...", LogVerbosity.Verbose);

                // Must have the ability to run pxe procedures first.
                if (HavePermissionToRunPXE())
                {
                    MCLogger.Log("Selecting PXE file...", LogVerbosity.Verbose);

                    if (RunTimeStepSetupViewModel.SelectPXEByFileName())
                    {
                        MCLogger.Log("Checking permissions to select DUT...", LogVerbosity.Verbose);

                        if (HavePermissionToSelectUUT())
                        {
                            MCLogger.Log("Selecting DUT...", LogVerbosity.Verbose);

                            if (RunTimeStepSetupViewModel.SelectAsset(false))
                            {
                                MCLogger.Log("Checking permissions to run procedure...", LogVerbosity.Verbose);

                                // Check if we have permissions before we run

                                if (HavePermissionToPlay() == true)
                                {
                                    MCLogger.Log("Running procedure...", LogVerbosity.Verbose);
                                    this.SelectedTabIndex = (int)Tabs.Run;
                                    CommonTools.SetAutoRun_Local(true);
                                }
                            }
                        }
                    }
                    else // PXE module specified on the command line was not found
                    {
                        MCMessageBox.ShowDialog("PXE_MODULE_NOT_FOUND"
                                        , "Attention", MBImage.Exclamation);
                    }
                }
                else
                {
                    MCMessageBox.ShowDialog("NOT_AUTHORIZED_RUN_PXE"
                                        , "Attention", MBImage.Exclamation);
                }
            }

            MCLogger.Log("Logon process complete!", LogVerbosity.Verbose);

            _isStartup = false;
        }

        ~MCRuntimeViewModel()
        {
        }

        #region Private Methods
        #region Permissions -- Checks Allow/Deny/Rules
        private bool HavePermissionToRunPXE()
        {
            // A securable item counts as permitted only when it is both enabled and visible.
            return ((_metcalConfig.IsEnabled(Enums.SecurableItem.EditPxeOneExecuteFile) == true)
                    && (_metcalConfig.IsVisible(Enums.SecurableItem.EditPxeOneExecuteFile) == true));
        }
        private bool HavePermissionToPlay()
        {
            // Running needs both the run-procedure item and the run-control item to be visible and
            // enabled.
            return ((_metcalConfig.IsVisible(Enums.SecurableItem.EditRunCalibrationProcedure) == true)
                    && (_metcalConfig.IsEnabled(Enums.SecurableItem.EditRunCalibrationProcedure) == true)
                    && (_metcalConfig.IsVisible(Enums.SecurableItem.ExecutionControlRunControl) == true)
                    && (_metcalConfig.IsEnabled(Enums.SecurableItem.ExecutionControlRunControl) == true));
        }

        private bool HavePermissionToSelectUUT()
        {
            return ((_metcalConfig.IsVisible(Enums.SecurableItem.EditOpenUutWindow) == true)
                    && (_metcalConfig.IsEnabled(Enums.SecurableItem.EditOpenUutWindow) == true));
        }
        #endregion

        private void SetupStepViewModel()
        {
            // Note: The Setup StepViewModel is always created regardless of where the UI will startup/land
            this.RunTimeStepSetupViewModel = new RunTimeStepSetupViewModel(_runner,
                                                                           _windowManager,
                                                                           _events);
        }

        private void SetupStatusBarViewModel()
        {
            CurrentStatusBarViewModel = new RunTimeStatusBarViewModel(_runner);
        }

        private void SetupOptionViewModel()
        {
            CurrentConfigurationViewModel = new OptionsDialogViewModel(_runner, false);
        }

        private void SetupResultsTabViewModel()
        {
            CurrentResultsTabViewModel = new RunTimeResultsTabViewModel(_runner);
        }

        private string getCommandLineArgs()
        {
            string commandLine = Environment.CommandLine;
            MCLogger.Log("Command line length: " + commandLine.Length, LogVerbosity.Verbose);

            //Unescaping characters here to make sure all arguments passed in from calstudio are correct.
            commandLine = commandLine.Replace("%20", " ").Replace("%22", "\"").Replace("%27", "'");

            MCLogger.Log("Command line length (selectively unescaped): " + commandLine.Length, LogVerbosity.Verbose);

            // Remove first portion of the string containing the
            // full path up to and including Mcrt.exe  This will
            // allow us to parse the command line parameters that
            // come after Mcrt.exe
            if (commandLine.IndexOf("mcrt.exe", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                int index = commandLine.IndexOf("mcrt.exe", StringComparison.InvariantCultureIgnoreCase) + ("mcrt.exe").Length + 1; // +1 to also skip past the space after mcrt.exe
                int length = commandLine.Length - index;
                // When nothing follows mcrt.exe the length is zero or negative and the full
                // command line is kept unchanged.
                if (length > 0)
                {
                    commandLine = commandLine.Substring(index, length).Trim();
                }

                MCLogger.Log("Command line length (stripped mcrt.exe): " + commandLine.Length, LogVerbosity.Verbose);
            }

            // Remove leading and trailing double quotes if they exist.
            if (commandLine.StartsWith("\"") && commandLine.EndsWith("\""))
            {
                // Strip double quotes
                commandLine = commandLine.Substring(1, commandLine.Length - 2).Trim();

                MCLogger.Log("Command line length (stripped quotes): " + commandLine.Length, LogVerbosity.Verbose);
            }

            // The prefix match is case-sensitive. The +1 skips one character after "mcruntime:",
            // so "mcruntime:/x" becomes "x"; with nothing after the prefix the result is empty.
            if (commandLine.StartsWith("mcruntime:"))
            {
                // Remove prefix used for URL protocol handler.
                int index = ("mcruntime:").Length + 1;
                int length = commandLine.Length - index;
                if (length > 0)
                {
                    commandLine = commandLine.Substring(index, length).Trim();
                }
                else
                {
                    commandLine = string.Empty;
                }

                MCLogger.Log("Command line length (stripped mcruntime:): " + commandLine.Length, LogVerbosity.Verbose);

                // Set a runtime indicator that the application was launched using the URL protocol handler
                // Used for opening external links from runtime procedure result custom fields in a web browser.
                CommonTools.SetLaunchedUsingUrlProtocolHandler(true);
            }

            MCLogger.Log("Command line args length (final): " + commandLine.Length, LogVerbosity.Verbose);

            return commandLine;
        }

        private void SetSimulationStatus()
        {
            // Note: The simulation image depends on if the configuration option is
            // SimulationMode=demo
            //
            // When in demo mode, the yellow lightning bolt is shown.  Otherwise it is not visible.

            if (MetcalConfigurationManager.Instance.SimulationMode.Equals("demo", StringComparison.OrdinalIgnoreCase) == true)
            {
                this.ShowSimulationImage = true;
            }
            else
            {
                this.ShowSimulationImage = false;
            }
        }

        private void SetOptiCalActivationStatus()
        {
            // Note: The OptiCal image depends on the configuration option:
            //
            // When in OptiCalActive == true, the yellow OptiCal icon is shown.  Otherwise it is not visible.
            this.IsOptiCalActive = MetcalConfigurationManager.Instance.OptiCalActive;
        }

        private void showHelp(uint topicID)
        {
            // This places the focus on the help window now that we call
            // ShowHelp with a handle
            App.RunTime.ShowHelp(new IntPtr(0), topicID);
        }

        // This method decides which is the active tab and returns its index
        private int SetSelectedTab()
        {
            if (ShowSetupTab && CanAccessSetupTab)
            {
                return (int)Tabs.Setup;
            }
            else if (ShowConfigureTab && CanAccessConfigureTab)
            {
                // If Setup tab is not visible then tab index number four
                // will be selected.  Just select the configure tab instead
                return (int)Tabs.Configure;
            }
            else if (ShowResultsTab && CanAccessResultsTab)
            {
                // If both Setup and Configure tabs are hidden show results tab
                return (int)Tabs.Results;
            }
            else if (ShowRunTab && CanAccessRunTab)
            {
                // If Setup & Configure tabs are hidden, also hide results tab show run tab
                return (int)Tabs.Run;
            }
            else
            {
                return (int)Tabs.None;
            }
        }

        private void EditUserPassword(UserAccount userAccount)
        {
            if (CommonTools.IsMetConnectSamlAuthenticationEnabled)
                MCMessageBox.ShowDialog("CHANGE_PWD_SAML_AUTH_ENABLED_MSG", "WARNING", MBImage.Exclamation);

            Window changePasswordDialog = new Dialogs.ChangePasswordDialog(App.RunTime,
                                                                          userAccount,
                                                                          Dialogs.PasswordDialogMode.LoggedInUserChangePassword)
            { Owner = WindowHelper.MainWindow };
            changePasswordDialog.ShowDialog();
        }

        private void UpdateAndPersistIniFile()
        {
            // Indicate using Configuration Management that a file needs to
            // be persisted later when Exit is pressed.
            MetcalConfigurationManager.Instance.SetConfigurationFileChanged(CommonTools.CurrentAppName);

            // During construction the change is only flagged; pushing to the database happens only
            // after startup completes. A negative return or an exception shows an error but the
            // local change stays.
            if (!_isStartup)
            {
                if (global::Metcal.RunTime.UseMetTeam)
                {
                    try
                    {
                        int retval = global::Metcal.RunTime.PersistConfigFiles(System.Environment.MachineName, MetcalConfigurationManager.Instance.WorkstationId, CommonTools.WorkstationNotes);
                        if (retval < 0) // 0 = Success
                        {
                            MCMessageBox.ShowErrorDialog("FAILED_TOSAVE_CONFIG");
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MCLogger.Log(ex, true);
                        MCMessageBox.ShowErrorDialog("FAILED_TOSAVE_CONFIG");
                    }
                }
            }
        }
        #endregion

        #region Public Methods       
        public void ShowHelp(uint topicID)
        {
            // This allows Caliburn.Micro to call the void 1, so we call the other.
            showHelp(topicID);
        }

        public void ShowHelp()
        {
            showHelp(0);
        }

        public void DoLogInAsNewUser()
        {
            try
            {
                // The previous user is logged off first; if the new logon fails the runtime is
                // cleaned up and the application shuts down.
                App.RunTime.LogOff();

                // We call clear() here because the current procedure has been running and we 
                // need to clear the command line args
                global::Metcal.Cmd.Clear();

                if (App.RunTime.LogOn(String.Empty) == false)
                {
                    App.RunTime.CleanUp();
                    System.Windows.Application.Current.Shutdown(0);
                }

                // Permissions are reset before the events fire, so handlers that re-read
                // visibility see the new user's rights.
                _metcalConfig.ResetPermissions();

                _runner.TriggerEvent<Events.EventStatusBarInfo>(new Events.EventStatusBarInfo(Events.StatusBarItemType.UserName, global::Metcal.McRegistry.MetcalStorage.UserFullName));

                _runner.TriggerEvent<Events.EventLogInAsNewUser>(new Events.EventLogInAsNewUser());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Show the CalStudio settings dialog.
        /// </summary>
        public void ShowCalStudioSettings()
        {
            MCLogger.Log("ShowCalStudioSettings");

            try
            {
                var calStudioSetttingsDialog = new Dialogs.CalStudioSettingsDialog(App.RunTime) { Owner = WindowHelper.MainWindow };
                calStudioSetttingsDialog.ShowDialog();
            }
            catch (Exception exception)
            {
                MCLogger.Log(exception, true);
                MCMessageBox.ShowErrorDialog(exception.Message);
            }
            finally
            {
                // Notify the bindings that the CalStudio settings have changed in case the URL was modified.
                _runner.TriggerEvent(new Events.EventCalStudioSettingsChanged());
            }
        }

        /// <summary>
        /// Show the OptiCal API key dialog, to save the API key to the registry.
        /// </summary>
        public void ShowOptiCalApiKeyDialog()
        {
            MCLogger.Log("ShowOptiCalApiKeyDialog");

            try
            {
                var optiCalApiKeyDialog = new Dialogs.OptiCalApiKeyDialog(App.RunTime) { Owner = WindowHelper.MainWindow };
                optiCalApiKeyDialog.ShowDialog();
            }
            catch (Exception exception)
            {
                MCLogger.Log(exception, true);
                MCMessageBox.ShowErrorDialog(exception.Message);
            }
        }

        /// <summary>
        /// Show the Export settings dialog.
        /// </summary>
        public void ShowExportSettings()
        {
            MCLogger.Log("ShowExportSettings");

            try
            {
                var serializedSettings = McRegistry.ExportStorage.ReadExportSettingsJson();
                var currentSettings = Selmetra.Calibration.PdfExport.ExportHelper.DeserializeExportSettings(serializedSettings);

                var settingsDialog = new ExportSettingsDialog(App.RunTime, currentSettings)
                { Owner = WindowHelper.MainWindow };
                var result = settingsDialog.ShowDialog();

                // Write the settings to the registry
                if (result.Value == true)
                {
                    var newSettings = Selmetra.Calibration.PdfExport.ExportHelper.SerializeExportSettings(settingsDialog.GetSettings());
                    if (McRegistry.ExportStorage.WriteExportSettingsJson(newSettings) == false)
                    {
                        MCMessageBox.ShowErrorDialog("ERROR_WRITING_SETTINGS");
                    }
                }
            }
            catch (Exception exception)
            {
                MCLogger.Log(exception, true);
                MCMessageBox.ShowErrorDialog(exception.Message);
            }
        }

        public void ShowUsers()
        {
            Window manageUsersDialog = new Dialogs.ManageUsersDialog(App.RunTime, false) { Owner = WindowHelper.MainWindow };
            manageUsersDialog.ShowDialog();
        }

        public void ShowLicensing()
        {
            Window licenseDialog = new Dialogs.LicensesDialog(App.RunTime) { Owner = WindowHelper.MainWindow };
            licenseDialog.ShowDialog();
        }

        public void CreateLogFileArchive()
        {
            global::Metcal.RunTime.CreateLogFileArchiveForSupport();
        }

        public void ShowAbout()
        {
            App.RunTime.ShowAboutDialog(new IntPtr(0));
        }

        public void MobileCheckOut()
        {
            // Cancel aborts; the application shuts down only when check-out reports success, and a
            // failed check-out leaves it running.
            if (MCMessageBox.ShowDialog("MOBILE_CHECK_OUT_CONFIRM",
                                            string.Empty,
                                            MBImage.Question,
                                            MBButton.OK | MBButton.Cancel, MBButton.Cancel,
                                            MBButtonOption.Cancel) == MBButton.Cancel)
                return;

            if (App.RunTime.MobileCheckOut())
            {
                MCLogger.Log("Shutting down...", LogVerbosity.Error);
                System.Windows.Application.Current.Shutdown(0);
            }
        }

        public void MobileCheckIn()
        {
            if (MCMessageBox.ShowDialog("MOBILE_CHECK_IN_CONFIRM",
                                    string.Empty,
                                    MBImage.Question,
                                    MBButton.OK | MBButton.Cancel, MBButton.Cancel,
                                    MBButtonOption.Cancel) == MBButton.Cancel)
                return;

            if (App.RunTime.MobileCheckIn())
            {
                MCLogger.Log("Shutting down...", LogVerbosity.Error);
                System.Windows.Application.Current.Shutdown(0);
            }
        }

        public void ToggleSimulationMode()
        {
            // Simply toggle the current condition
            this.ShowSimulationImage = !this.ShowSimulationImage;
        }

        public void ToggleOptiCalActivation()
        {
            this.IsOptiCalActive = !this.IsOptiCalActive;
        }

        public static bool MetcalINIExceptionThrown()
        {
            return _metcalIniExceptionThrown;
        }

        public static bool MustShutdown()
        {
            return _shutdown;
        }

        /// <summary>
        /// Disposes the runtime only if it was created; it is null when construction failed before
        /// MetcalClassic was built.
        /// </summary>
        public static void Closing()
        {
            if (App.RunTime != null)
            {
                App.RunTime.Dispose();
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Handler for Tab change event
        /// </summary>
        /// <param name="message"></param>
        public void Handle(Events.EventTabChange message)
        {
            // Notification arrived to change to a new tab
            SelectedTabIndex = message.TabIndex;
            // SelectedTabIndex is an auto-property with no change notification, so every
            // assignment that should reach the view is followed by an explicit notify.
            this.NotifyOfPropertyChange(() => this.SelectedTabIndex);
        }

        public void Handle(Events.EventUpdateRunState payload)
        {
            // If the user is editing a result then we want to prevent going to the other tabs
            // Notify WPF that can't navigate to the Setup or Run tabs while editing. (Ability to
            // navigate back to Results tab is ok but nothing else)
            this.NotifyOfPropertyChange(() => this.CanAccessRunTab);

            this.NotifyOfPropertyChange(() => this.CanAccessSetupTab);

            this.NotifyOfPropertyChange(() => this.CanAccessConfigureTab);

            this.NotifyOfPropertyChange(() => this.CanAccessResultsTab);

            this.NotifyOfPropertyChange(() => this.IsSimulationSwitchEnabled);

            this.NotifyOfPropertyChange(() => this.IsOptiCalActivationSwitchEnabled);

            this.NotifyOfPropertyChange(() => this.IsProcedureRunning);

            this.NotifyOfPropertyChange(() => this.IsProcedureNotRunning);
        }

        /// <summary>
        /// After a user switch every visibility and access property is re-raised because each
        /// depends on the new user's permissions; the tab is then re-chosen for that user.
        /// </summary>
        public void Handle(Events.EventLogInAsNewUser payload)
        {
            // Notify relevant properties now that the user has logged off.
            // They should no longer be visible.

            this.NotifyOfPropertyChange(() => this.ShowConfigureTab);

            this.NotifyOfPropertyChange(() => this.ShowRunTab);

            this.NotifyOfPropertyChange(() => this.ShowSetupTab);

            this.NotifyOfPropertyChange(() => this.ShowResultsTab);

            this.NotifyOfPropertyChange(() => this.ShowNoTabs);

            this.NotifyOfPropertyChange(() => this.IsSimulationSwitchVisible);

            this.NotifyOfPropertyChange(() => this.IsOptiCalActivationSwitchVisible);

            this.NotifyOfPropertyChange(() => this.IsOptiCalActivationSwitchEnabled);

            this.NotifyOfPropertyChange(() => this.CanAccessConfigureTab);

            this.NotifyOfPropertyChange(() => this.CanAccessRunTab);

            this.NotifyOfPropertyChange(() => this.CanAccessSetupTab);

            this.NotifyOfPropertyChange(() => this.CanAccessResultsTab);

            this.NotifyOfPropertyChange(() => this.CanSelectPxe);

            this.NotifyOfPropertyChange(() => this.CanSelectUut);

            this.NotifyOfPropertyChange(() => this.ExportSettingsVisibility);

            this.NotifyOfPropertyChange(() => this.CalStudioSettingsVisibility);

            this.NotifyOfPropertyChange(() => this.OptiCalApiKeyVisibility);

            this.NotifyOfPropertyChange(() => this.ExportSeparatorVisibility);

            SelectedTabIndex = SetSelectedTab();
            this.NotifyOfPropertyChange(() => this.SelectedTabIndex);
        }

        public void ShowManageSecurityGroups()
        {
            Window manageSecurityGroupsDialog = new Dialogs.ManageSecurityGroupsDialog(App.RunTime) { Owner = WindowHelper.MainWindow };
            manageSecurityGroupsDialog.ShowDialog();
        }

        public void ShowChangePassword()
        {
            var storage = global::Metcal.McRegistry.MetcalStorage;
            var userAccount = App.RunTime.GetUserAccount(Guid.Parse(storage.UserId));
            if (userAccount != null)
            {
                EditUserPassword(userAccount);
            }
        }

        /// <summary>
        /// Handler for changes to the edit mode. We want to disable the UI when the user has begun editing
        /// results. This is the same message the Return to calibration or full review page uses as well.
        /// </summary>
        /// <param name="message"></param>
        public void Handle(Events.EventEditResults message)
        {
            this.NotifyOfPropertyChange(() => this.CanAccessConfigureTab);

            this.NotifyOfPropertyChange(() => this.CanAccessRunTab);

            this.NotifyOfPropertyChange(() => this.CanAccessSetupTab);

            this.NotifyOfPropertyChange(() => this.CanAccessResultsTab);

            this.NotifyOfPropertyChange(() => this.CanAccessHamburgerMenu);

            this.NotifyOfPropertyChange(() => this.IsSimulationSwitchEnabled);

            this.NotifyOfPropertyChange(() => this.IsOptiCalActivationSwitchEnabled);
        }

        public void Handle(Events.EventOptiCalEnabledChanged payload)
        {
            // Disabling OptiCal also clears its active state and stops any video before the switch
            // and icon are refreshed. The active flag is changed in memory only here, not saved.
            if (payload.Enabled == false)
            {
                MetcalConfigurationManager.Instance.OptiCalActive = false;
                (RunTimeEngineViewModel as RunTimeEngineViewModel)?.StopOptiCalVideo();
            }

            this.NotifyOfPropertyChange(() => this.IsOptiCalActivationSwitchVisible);
            this.NotifyOfPropertyChange(() => this.IsOptiCalActivationSwitchEnabled);
            // Going through the setter re-applies the current value, which may persist the setting
            // and start or stop the video.
            this.IsOptiCalActive = MetcalConfigurationManager.Instance.OptiCalActive;
        }
        #endregion

        #region Properties
        public Visibility ExportSeparatorVisibility
        {
            get
            {
                // Do not show a separator when no option is visible
                if (this.ExportSettingsVisibility != Visibility.Visible &&
                    this.CalStudioSettingsVisibility != Visibility.Visible &&
                    this.OptiCalApiKeyVisibility != Visibility.Visible)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        public Visibility ExportSettingsVisibility
        {
            get
            {
                return (_metcalConfig.IsVisible(Enums.SecurableItem.ExportSettings) == true)
                        ? Visibility.Visible
                        : Visibility.Collapsed;
            }
        }

        public Visibility CalStudioSettingsVisibility
        {
            get
            {
                return (_metcalConfig.IsVisible(Enums.SecurableItem.CalStudioSettings) == true)
                        ? Visibility.Visible
                        : Visibility.Collapsed;
            }
        }

        public Visibility OptiCalApiKeyVisibility
        {
            get
            {
                return (global::Metcal.RunTime.IsMobileWorkstation == false && 
                        _metcalConfig.IsVisible(Enums.SecurableItem.OpticalMeasurementsAPIKey) == true)
                        ? Visibility.Visible
                        : Visibility.Collapsed;
            }
        }

        public Visibility MobileCheckOutVisibility
        {
            get
            {
                if (global::Metcal.RunTime.UseMetConnect == false)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return (global::Metcal.RunTime.IsMobileWorkstation == false && 
                            _metcalConfig.IsVisible(Enums.SecurableItem.MobileCheckOut) == true)
                            ? Visibility.Visible
                            : Visibility.Collapsed;
                }
            }
        }

        public Visibility MobileCheckInVisibility
        {
            get
            {
                if (global::Metcal.RunTime.UseMetConnect == false)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return (global::Metcal.RunTime.IsMobileWorkstation == true)
                            ? Visibility.Visible
                            : Visibility.Collapsed;
                }
            }
        }

        public Visibility ChangePasswordVisible
        {
            get
            {
                if (global::Metcal.RunTime.UseMetTeam == false &&
                        (CommonTools.IsMetConnectAdminAccount() ||
                        _metcalConfig.IsVisible(Enums.SecurableItem.PasswordControlChangePassword) == true))
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        public Visibility MobileMenuSeparatorVisibility
        {
            get
            {
                if (global::Metcal.RunTime.UseMetConnect == false)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return (this.MobileCheckInVisibility == Visibility.Visible ||
                            this.MobileCheckOutVisibility == Visibility.Visible)
                        ? Visibility.Visible
                        : Visibility.Collapsed;
                }
            }
        }

        public bool ShowSimulationImage
        {
            get
            {
                return _showSimulationImage;
            }

            // The setter has side effects on every assignment, including the one during startup.
            // It toggles the runtime demo mode rather than setting it, so it toggles only when the
            // value flips; the engine starts out of demo mode, as this field does.
            set
            {
                bool isFlip = _showSimulationImage != value;
                _showSimulationImage = value;

                this.NotifyOfPropertyChange(() => this.ShowSimulationImage);

                if (isFlip)
                {
                    global::Metcal.RunTime.ToggleDemoMode();
                }
                // The mode SetSimulationStatus reads at the next start, saved before the files are persisted.
                MetcalConfigurationManager.Instance.SimulationMode = value ? "demo" : "real";
                MetcalConfigurationManager.Instance.SaveSetting(Configuration.Enums.MetcalIniKey.SimulationMode);
                UpdateAndPersistIniFile();

                // Also ADD and Update the Registry (since onOff is short vs bool, use negation)
                global::Metcal.MetCalOptionsMC.SetSimulationMode((short)((value == true) ? 0 : 1));

                _runner.TriggerEvent<Events.EventUpdateSimulationMode>(new Events.EventUpdateSimulationMode(value));
            }
        }

        public bool IsOptiCalActive
        {
            get
            {
                return _isOptiCalActive;
            }

            set
            {
                _isOptiCalActive = value;
                NotifyOfPropertyChange(() => this.IsOptiCalActive);

                var mcm = MetcalConfigurationManager.Instance;

                mcm.OptiCalActive = value;
                // The setting is saved and the files persisted only when the configuration manager
                // reports a change, so assigning the same value again writes nothing.
                if (mcm.IsDirty)
                {
                    if (mcm.SaveSetting(Configuration.Enums.MetcalIniKey.OptiCalActive) == false)
                    {
                        MCLogger.Log(mcm.MessageQueue);
                    }

                    UpdateAndPersistIniFile();
                }

                // Video starts only when activating while the Run tab is selected; deactivating
                // always stops it.
                if (RunTimeEngineViewModel is RunTimeEngineViewModel viewModel)
                {
                    //if on OpticalMeasurements step, do not start stream when check box is unchecked
                    if (_isOptiCalActive == true)
                    {
                        if (SelectedTabIndex == (int)Tabs.Run)
                        {
                            viewModel.StartOptiCalVideo();
                        }
                    }
                    else
                    {
                        viewModel.StopOptiCalVideo();
                    }

                }
            }
        }

        public bool ShowSetupTab
        {
            get
            {
                // Hide setup tab if admin account is logged in.  No procedures can be run
                // with the admin account
                if (CommonTools.IsMetConnectAdminAccount() == true)
                    return false;

                // If MetConnect is active then we allow the Setup tab to be displayed
                // when FunctionExecute: Execute is enabled (or visible).
                return (_metcalConfig.IsVisible(Enums.SecurableItem.ExecutionGatewayExecuteTiles) == true
                        || (global::Metcal.RunTime.UseMetConnect == true
                            && _metcalConfig.IsVisible(Enums.SecurableItem.EditRunCalibrationProcedure) == true))
                        && _showConfigTabOnly == false;
            }
        }

        public bool ShowRunTab
        {
            get
            {
                // Hide run tab if admin account is logged in.
                if (CommonTools.IsMetConnectAdminAccount() == true)
                    return false;

                // If MetConnect is active then we allow the Run tab to be displayed
                // when EditUutControlRunView: Execute is enabled (or visible).
                return (_metcalConfig.IsVisible(Enums.SecurableItem.ExecutionControlRunControl) == true
                        || (global::Metcal.RunTime.UseMetConnect == true
                            && _metcalConfig.IsVisible(Enums.SecurableItem.EditRunCalibrationProcedure) == true))
                    && _showConfigTabOnly == false;
            }
        }

        public bool ShowConfigureTab
        {
            get
            {
                // But show configure tab if admin because it is the only one
                // that can be selected within MetConnect.
                return _metcalConfig.IsVisible(Enums.SecurableItem.ExecutionGatewayConfiguration);
            }
        }

        public bool ShowResultsTab
        {
            get
            {
                return _metcalConfig.IsVisible(Enums.SecurableItem.ExecutionGatewayResults);
            }
        }

        public bool ShowNoTabs
        {
            get
            {
                return !(ShowSetupTab || ShowRunTab || ShowConfigureTab || ShowResultsTab);
            }
        }

        /// <summary>
        /// Provides access to the RunTimeEngineViewModel (a tabs UI)
        /// </summary>
        public Interfaces.IRunTimeEngineViewModel RunTimeEngineViewModel
        {
            get
            {
                if (App.RunTime != null && App.RunTime.Engine != null)
                {
                    return App.RunTime.Engine.RunTimeEngineViewModel;
                }
                else
                {
                    return null;
                }
            }
        }

        public RunTimeStepSetupViewModel RunTimeStepSetupViewModel { get; private set; }

        public RunTimeStatusBarViewModel CurrentStatusBarViewModel { get; private set; }

        public OptionsDialogViewModel CurrentConfigurationViewModel { get; private set; }

        public RunTimeResultsTabViewModel CurrentResultsTabViewModel { get; private set; }

        public bool CanAccessHamburgerMenu
        {
            get
            {
                if (CurrentResultsTabViewModel != null)
                {
                    return CurrentResultsTabViewModel.EditModeDisabled;
                }
                else
                {
                    return true;
                }
            }
        }

        public bool CanAccessRunTab
        {
            get
            {
                bool isAccessEnabled = _metcalConfig.IsEnabled(Enums.SecurableItem.ExecutionControlRunControl)
                                                || (global::Metcal.RunTime.UseMetConnect == true
                                                       && _metcalConfig.IsEnabled(Enums.SecurableItem.EditRunCalibrationProcedure));

                // Only can access Run tab for AutoRun only when it is visible.
                if (CommonTools.AutoRun_CmmsSystem == true)
                {
                    return isAccessEnabled;
                }

                if (RunTimeStepSetupViewModel != null)
                {
                    // Also requires a runnable procedure, no unsaved configuration and no result
                    // being edited.
                    return (isAccessEnabled
                        && RunTimeStepSetupViewModel.CanExecuteProcedure
                        && !_mcm.IsUiDirty
                        && CurrentResultsTabViewModel.EditModeDisabled);
                }
                else
                {
                    return false;
                }
            }
        }

        public bool CanAccessSetupTab
        {
            get
            {
                return (_metcalConfig.IsEnabled(Enums.SecurableItem.ExecutionGatewayExecuteTiles)
                                || (global::Metcal.RunTime.UseMetConnect == true
                                       && _metcalConfig.IsEnabled(Enums.SecurableItem.EditRunCalibrationProcedure)))
                        && IsProcedureNotRunning
                        && !_mcm.IsUiDirty
                        && CurrentResultsTabViewModel.EditModeDisabled;
            }
        }

        public bool CanAccessConfigureTab
        {
            get
            {
                return _metcalConfig.IsEnabled(Enums.SecurableItem.ExecutionGatewayConfiguration)
                        && IsProcedureNotRunning
                        && CurrentResultsTabViewModel.EditModeDisabled;
            }
        }

        public bool CanAccessResultsTab
        {
            get
            {
                return _metcalConfig.IsEnabled(Enums.SecurableItem.ExecutionGatewayResults)
                        && IsProcedureNotRunning
                        && !_mcm.IsUiDirty; // Used the change on the setup tab in the ManageHamburgerMenuVisibilities conversion for some reason
            }
        }

        public bool CanSelectUut
        {
            get
            {
                return IsProcedureNotRunning && CommonTools.AutoRun_CmmsSystem == false;
            }
        }

        public bool CanSelectPxe
        {
            get
            {
                return IsProcedureNotRunning && CommonTools.AutoRun_CmmsSystem == false;
            }
        }

        public bool IsSimulationSwitchEnabled
        {
            get
            {
                var enabled = _metcalConfig.IsEnabled(Enums.SecurableItem.UIControlChangeDemoMode);

                if (enabled == true)
                {
                    // The switch is disabled while a procedure runs, and also when the setup view
                    // model does not exist yet.
                    enabled = (RunTimeStepSetupViewModel != null) && (RunTimeStepSetupViewModel.IsProcedureRunning == false);
                }

                // Dereferences the results view model without a null check, so it must be read
                // only after SetupResultsTabViewModel has run.
                return enabled && CurrentResultsTabViewModel.EditModeDisabled;
            }
        }

        public bool IsSimulationSwitchVisible
        {
            get
            {
                return _metcalConfig.IsVisible(Enums.SecurableItem.UIControlChangeDemoMode);
            }
        }

        public bool IsOptiCalActivationSwitchEnabled
        {
            get
            {
                var enabled = _metcalConfig.IsEnabled(Enums.SecurableItem.EditUutControlOpticalActive) 
                            && MetcalConfigurationManager.Instance.OptiCalEnabled;

                if (enabled == true)
                {
                    enabled = (RunTimeStepSetupViewModel != null) && (RunTimeStepSetupViewModel.IsProcedureRunning == false);
                }

                return enabled;
            }
        }

        public bool IsOptiCalActivationSwitchVisible
        {
            get
            {
                return MetcalConfigurationManager.Instance.OptiCalEnabled
                        && _metcalConfig.IsVisible(Enums.SecurableItem.EditUutControlOpticalActive);
            }
        }

        public int SelectedTabIndex { get; set; }

        public bool IsProcedureNotRunning
        {
            get
            {
                return !IsProcedureRunning;
            }
        }

        /// <summary>
        /// Manage Licenses menu item is shown when the user is at least a 'User' or both:
        /// Manage License is enabled AND License control execute is enabled
        /// </summary>
        public Visibility ManageLicensesVisible
        {
            get
            {
                return (global::Metcal.RunTime.UseMetTeam == false && 
                        _metcalConfig.IsVisible(Enums.SecurableItem.EditManageLicense) == true)
                        ? Visibility.Visible
                        : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Manage Security Groups visible only if the user is at least a 'User'
        /// </summary>
        public Visibility ManageSecurityGroupsVisible
        {
            get
            {

                return (global::Metcal.RunTime.UseMetTeam == false && 
                        _metcalConfig.IsVisible(Enums.SecurableItem.EditSecurityGroup) == true)
                        ? Visibility.Visible
                        : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Manage Users is enabled/disabled based on the security privilege
        /// </summary>
        public Visibility ManageUsersVisible
        {
            get
            {
                return (global::Metcal.RunTime.UseMetTeam == false && 
                        _metcalConfig.IsVisible(Enums.SecurableItem.EditSecurityUserForm) == true)
                        ? Visibility.Visible
                        : Visibility.Collapsed;
            }
        }

        public Visibility ManageSeparatorVisible
        {
            get
            {
                return (global::Metcal.RunTime.UseMetTeam == false && (
                        CommonTools.IsMetConnectAdminAccount() ||
                        this.ManageUsersVisible == Visibility.Visible ||
                        this.ManageSecurityGroupsVisible == Visibility.Visible ||
                        this.ManageLicensesVisible == Visibility.Visible))
                        ? Visibility.Visible
                        : Visibility.Collapsed;
            }
        }

        public Visibility IsMetconnect
        {
            get
            {
                return (global::Metcal.RunTime.UseMetConnect == true)
                        ? Visibility.Visible
                        : Visibility.Collapsed;
            }			
        }

        public Visibility CanSwitchUsers
        {
            get
            {
                // SAML requires the identity provider to be reached for user authentication, so user can't switch
                // login from Windows/LDAP credentials to SAML credentials.
                return (global::Metcal.RunTime.UseMetConnect == true && CommonTools.IsMetConnectSamlAuthenticationEnabled == false)
                        ? Visibility.Visible
                        : Visibility.Collapsed;
            }
        }

        public bool IsProcedureRunning
        {
            get
            {
                return RunTimeStepSetupViewModel != null
                        && RunTimeStepSetupViewModel.IsProcedureRunning;
            }
        }
        #endregion
    }
}
