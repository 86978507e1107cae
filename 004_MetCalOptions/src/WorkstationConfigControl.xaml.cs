/*
 * Edits the workstation settings: its identifier and notes, log level and retention, server URL
 * and UI language, mostly stored in the configuration manager singleton through properties bound
 * to the control itself. A revert or a dirty-state change in the manager makes all bindings
 * re-read. Changing the language keeps a temp-file marker in step with whether the browser
 * language still matches the one captured at the first change, and a revert reconciles that marker
 * again. The manage button copies another workstation's configuration, reloads instruments,
 * reports this machine back and then shuts the application down.
 */
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Dialogs;
using Selmetra.Calibration.Metcal.Helpers;
using Selmetra.Calibration.Metcal.Instruments;
using Metcal;
using Metcal.i18n;
using Metcal.Storage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace MetCalOptions
{
    /// <summary>
    /// Interaction logic for WorkstationConfigControl.xaml
    /// </summary>
    public partial class WorkstationConfigControl : System.Windows.Controls.UserControl, IMetCalOptionsControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Pairs a localized display name with its LogVerbosity value for the logging level list.
        /// </summary>
        public class LogVerbosityOptions
        {
            public string Name { get; set; }
            public LogVerbosity Value { get; set; }
        }

        /// <summary>
        /// Names are localized when the control is built, so they keep the language in effect at
        /// that moment.
        /// </summary>
        public ObservableCollection<LogVerbosityOptions> LoggingLevelItems { get; } = new ObservableCollection<LogVerbosityOptions>
        {
            new LogVerbosityOptions { Name = L.Instance.__(LogVerbosity.Off.GetEnumDescription()), Value = LogVerbosity.Off },
            new LogVerbosityOptions { Name = L.Instance.__(LogVerbosity.Low.GetEnumDescription()), Value = LogVerbosity.Low },
            new LogVerbosityOptions { Name = L.Instance.__(LogVerbosity.High.GetEnumDescription()), Value = LogVerbosity.High },
        };
        /// <summary>
        /// Raised after another workstation's configuration has been copied in, so listeners can
        /// reload.
        /// </summary>
        public event EventHandler WorkStationChangesMade;
        /// <summary>
        /// Raised only when the notes store reports a real change to the notes.
        /// </summary>
        public event EventHandler WorkStationNotesChanged;
        public event PropertyChangedEventHandler PropertyChanged;
        //---------- Private properties ----------

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private bool _controlEnabled;
        private StringBuilder _errMsg = new StringBuilder();
        private MetcalConfigurationManager _mcm = MetcalConfigurationManager.Instance;
        /// <summary>
        /// Null until the first language change; it then holds the browser language from before
        /// that change, and later comparisons measure against it.
        /// </summary>
        private string _browserLanguageInitialValue = null;

        //---------- Constructor ----------
        public WorkstationConfigControl()
        {
            InitializeComponent();
            this.DataContext = this;
            _mcm.ChangesReverted += mcm_ChangesReverted;
            // Any change in the manager's dirty state refreshes every binding.
            _mcm.IsUiDirtyChanged += RefreshUI;
        }

        public WorkstationConfigControl(bool isEnabled)
            : this()
        {
            this._controlEnabled = isEnabled;
        }

        /// <summary>
        /// The error message from the control validation.
        /// </summary>
        public string ErrorMessage
        {
            get { return _errMsg.ToString(); }
        }

        public bool ControlEnabled
        {
            get { return _controlEnabled; }
        }

        public string ComputerName
        {
            get
            {
                return System.Environment.MachineName;
            }
        }

        public string WorkstationId
        {
            get 
            {
                return _mcm.WorkstationId;
            }
            set
            {
                // Trimmed before storing; null stays null, which DoValidation treats as blank.
                _mcm.WorkstationId = value?.Trim();
                NotifyPropertyChanged(nameof(WorkstationId));
            }
        }
        public string WorkstationNotes
        {
            get
            {
                return CommonTools.WorkstationNotes;
            }
            set
            {
                // Notes live in CommonTools rather than the configuration manager and are also
                // trimmed.
                CommonTools.WorkstationNotes = value?.Trim();
                if (CommonTools.WorkstationNotesChanged)
                {
                    // A TextChangedEventArgs is passed as the plain EventArgs of the event.
                    WorkStationNotesChanged?.Invoke(this, new TextChangedEventArgs(TextBoxBase.TextChangedEvent, UndoAction.None));
                }
                NotifyPropertyChanged(nameof(WorkstationNotes));
            }
        }

        public Visibility CollapseForMetConnect
        {
            get
            {
                // Collapsed when MetConnect is in use, visible otherwise.
                return (Metcal.RunTime.UseMetConnect ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible);
            }
        }
        public LogVerbosity LogLevel
        {
            get
            {
                return _mcm.LoggingLevel;
            }
            set
            {
                _mcm.LoggingLevel = value;
                NotifyPropertyChanged(nameof(LogLevel));
            }
        }

        public int LoggingAge
        {
            get
            {
                return _mcm.LoggingAge;
            }
            set
            {
                _mcm.LoggingAge = value;
                NotifyPropertyChanged(nameof(LoggingAge));
                // LoggingAgeDays is built from this value, so it is announced with it.
                NotifyPropertyChanged(nameof(LoggingAgeDays));
            }
        }

        public string LoggingAgeDays
        {
            get
            {
                // For an age of 30 this yields "30 " followed by the localized word for days.
                return $"{_mcm.LoggingAge} {L.Instance.__("Days")}";
            }
        }


        public string ServerUrl
        {
            get
            {
                // One field edits whichever server is in use: the MetTeam URL when MetTeam is on,
                // otherwise the MetConnect URL, and the setter follows the same rule.
                return (Metcal.RunTime.UseMetTeam ? _mcm.MetTeamServerUrl : _mcm.MetConnectServerUrl);
            }
            set
            {
                if (Metcal.RunTime.UseMetTeam)
                {
                    _mcm.MetTeamServerUrl = value?.Trim();
                }
                else
                {
                    _mcm.MetConnectServerUrl = value?.Trim();
                }
                NotifyPropertyChanged(nameof(ServerUrl));
            }
        }

        public int MaxServerUrlLength
        {
            get
            {
                // A fixed limit of 256 characters.
                return 256;
            }
            
        }

        public Dictionary<string, string> Languages
        {
            get
            {
                return L.Instance.GetLanguages(); 
            }
        }
        public string SelectedLanguage
        {
            get
            {
                return _mcm.UiLanguage;
            }
            set
            {
                // The browser language is captured only on the first change, so switching back and
                // forth still compares with the starting value.
                if (_browserLanguageInitialValue == null)
                {
                    _browserLanguageInitialValue = _mcm.BrowserLanguage;
                }
                // Case-insensitive comparison: if the browser started on "en", picking "de"
                // creates the marker file and picking "EN" again deletes it.
                if (!_browserLanguageInitialValue.Equals(value, StringComparison.OrdinalIgnoreCase))
                {
                    // Create a temp file to indicate that the UI and Browser language do not match
                    // When the UI reverts the temp file will be removed.
                    Selmetra.Calibration.Metcal.Helpers.CommonTools.CreateTempFileToClearCache();
                }
                else
                {
                    // Browser needs to be in parsync with the new UI language
                    Selmetra.Calibration.Metcal.Helpers.CommonTools.DeleteTempFileToClearCache();
                }

                // UI and browser language are both set to the new value, while the marker records
                // whether the browser has yet to catch up.
                _mcm.UiLanguage = value;
                // Set the browser language to match the UI
                _mcm.BrowserLanguage = value;
                NotifyPropertyChanged(nameof(SelectedLanguage));
            }
        }

        #region IMetCalOptionsControl
        public bool DoValidation()
        {
            bool valid = true;

            _errMsg.Clear();

            // Check that Workstation is provided
            if (string.IsNullOrWhiteSpace(_mcm.WorkstationId))
            {
                _errMsg.AppendLine(Selmetra.Calibration.Metcal.Helpers.CommonTools.FormatErrorMsg(L.Instance.__("WORKSTATION_CANNOT_BE_BLANK")));
                valid = false;
            }

            return valid;
        }
        public void DoRestoreAfterDiscard()
        {

        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Called after a revert: it compares the captured starting browser language with the
        /// restored one, creates the marker if they differ, and deletes it otherwise, including
        /// when no language change was made.
        /// </summary>
        private void CheckToCreateOrDeleteTempFileToClearCache()
        {
            // Returns early in the editor, leaving the marker file untouched.
            if (Selmetra.Calibration.Metcal.Helpers.CommonTools.IsEditor())
            {
                // Editor does not instantiate browser
                return;
            }
            if ((_browserLanguageInitialValue != null) && !_browserLanguageInitialValue.Equals(_mcm.BrowserLanguage, StringComparison.OrdinalIgnoreCase))
            {
                // Create a temp file to indicate that the UI and Browser language do not match
                // When the UI reverts the temp file will be removed.
                Selmetra.Calibration.Metcal.Helpers.CommonTools.CreateTempFileToClearCache();
            }
            else
            {
                Selmetra.Calibration.Metcal.Helpers.CommonTools.DeleteTempFileToClearCache();
            }
        }
        /// <summary>
        /// The argument is a WorkStationChangesMade object passed on as the event's EventArgs;
        /// bindings are refreshed after listeners run.
        /// </summary>
        private void RaiseEvent_WorkStationChangesMade(WorkStationChangesMade e)
        {
            if (WorkStationChangesMade != null)
            {
                WorkStationChangesMade(this, e);
            }

            RefreshUI(null, null);
        }

        private void RefreshUI(object sender, EventArgs e)
        {
            NotifyPropertyChanged(null);
        }

        #endregion

        #region XAML Event Handlers

        private void btnManageWorkstation_Click(object sender, RoutedEventArgs e)
        {
            // Display the select workstation dialog
            WorkstationSelectWindow ws = new WorkstationSelectWindow();
            // The dialog is given this machine's name and the current workstation identifier as
            // the starting selection.
            ws.CurrentWorkstation = new ConfigFileItem() { ComputerName = System.Environment.MachineName, WorkstationName = MetcalConfigurationManager.Instance.WorkstationId };
            // A cancelled dialog or no chosen workstation does nothing; a choice missing a
            // computer or workstation name shows the invalid-selection message.
            if (ws.ShowDialog().GetValueOrDefault())
            {
                if (ws.ChosenWorkstation != null)
                {
                    if (!string.IsNullOrWhiteSpace(ws.ChosenWorkstation.ComputerName) && !string.IsNullOrWhiteSpace(ws.ChosenWorkstation.WorkstationName))
                    {
                        try
                        {
                            // Only a return of 1 counts as success; any other value shows the
                            // retrieval error.
                            if (RunTime.RetrieveConfigFiles(ws.ChosenWorkstation.ComputerName, ws.ChosenWorkstation.WorkstationName, true, false) == 1)
                            {
                                // Indicate that the workstation and instrument selections were changed to trigger update to 
                                // Instrument subtab (for workstation) and Workstation subtab (for workstation notes)
                                RaiseEvent_WorkStationChangesMade(new WorkStationChangesMade(false));
                                // Reload the instrument config as well.
                                InstrumentConfigurationManager.Instance.LoadConfiguration(MetcalConfigurationManager.Instance.InstrumentConfigurationFile);
                                // Inform that a config file has been downloaded, this system will be part of the Workstation Connector 
                                if (RunTime.PersistConfigFiles(System.Environment.MachineName, MetcalConfigurationManager.Instance.WorkstationId, CommonTools.WorkstationNotes) != 1)
                                {
                                    // A failed upload is reported but does not stop the restart
                                    // below.
                                    MCMessageBox.ShowErrorDialog("ERROR_UPLOADING_CONFIG_FILES_MSG");
                                }
                                MCMessageBox.ShowDialog("RESTART_AFTER_IMITATE_MSG", MBImage.MetCal);
                                // User has opted to imitate the Workstation, close of MetCal so that all system components and instrument components can pick up the new configuration
                                System.Windows.Application.Current.Shutdown(0);
                            }
                            else
                            {
                                // Failed to get config files.
                                MCMessageBox.ShowErrorDialog("ERROR_GETTING_CONFIG_FILES");
                            }
                        }
                        catch (Exception ex)
                        {
                            // Failed to get config files.
                            MCMessageBox.ShowErrorDialog(L.Instance.__("ERROR_GETTING_CONFIG_FILES") + Environment.NewLine + ex.Message);
                        }
                    }
                    else
                    {
                        MCMessageBox.ShowDialog("NOT_VALID_SELECTION", MBImage.MetCal);
                    }
                }
            }
        }

        #endregion

        private void mcm_ChangesReverted(object sender, EventArgs e)
        {
            // Bindings re-read first, then the marker file is reconciled with the restored browser
            // language.
            RefreshUI(null, null);
            // If needed, create a temp file to indicate that the UI and Browser language do not match
            // When the UI reverts the temp file may or may not to be removed.
            CheckToCreateOrDeleteTempFileToClearCache();
        }
    }
}
