/*
 * Code-behind for the options dialog. It builds one options control for each configuration area
 * the security settings make visible, lists the area names in a list box, and shows the selected
 * control in a scroll area. Apply and OK validate every control, confirm a duplicate workstation
 * name, save through the shared configuration manager, and then persist config files. Discard and
 * Cancel revert the manager and the workstation notes. When the manager reports that the
 * configuration file changed, Apply and OK reload settings instead of saving. Command-runner
 * events let apply, discard and a new-user login be driven from outside; a login rebuilds every
 * area.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Caliburn.Micro;
using Selmetra.Calibration.Metcal;
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Configuration.Enums;
using Selmetra.Calibration.Metcal.Dialogs;
using Selmetra.Calibration.Metcal.Enums;
using Selmetra.Calibration.Metcal.Events;
using Selmetra.Calibration.Metcal.Helpers;
using Metcal;
using Metcal.Storage;
using MetCalConfigurationLib;
using MetCalOptions.ViewModels;
using L = Metcal.i18n.L;

namespace MetCalOptions.Views
{
    /// <summary>
    /// Interaction logic for OptionsDialogView.xaml
    /// </summary>
    public partial class OptionsDialogView : ContentControl, IHandle<EventLogInAsNewUser>, IHandle<EventApplyConfigChanges>,
        IHandle<EventDiscardConfigChanges>
    {
        /// <summary>
        /// Order matters here. The controls must exist before the list box is filled from them, and
        /// then the first area is selected. If the manager reports a changed configuration file for
        /// the current app, settings are reloaded with the changed marker cleared before the event
        /// subscriptions are made.
        /// </summary>
        public OptionsDialogView()
        {
            InitializeComponent();
            _configSecurity = MetCalConfiguration.GetInstance();
            SetUpOptions();
            LoadOptionAreasListBox();
            OptionAreas.SelectedIndex = 0;
            Instruments.RefreshInstruments();
            if (_mcm.ConfigurationFileChanged(CommonTools.CurrentAppName))
            {
                ReloadSettings(clearChangesMade: true);
            }
            GUI.GetCommandRunner().Subscribe<EventLogInAsNewUser>(this);
            GUI.GetCommandRunner().Subscribe<EventApplyConfigChanges>(this);
            GUI.GetCommandRunner().Subscribe<EventDiscardConfigChanges>(this);
        }

        /// <summary>
        /// Opens the dialog on a named area, matched case-insensitively. A name that is not found
        /// leaves the first area selected by the base constructor.
        /// </summary>
        public OptionsDialogView(string itemSelectOnStart) : this()
        {
            SelectOptionItemArea(itemSelectOnStart);
        }
        /// <summary>
        /// Keys are the localized area names and also serve as the list box items. Dictionary.Add
        /// throws if two areas ever share the same name.
        /// </summary>
        private readonly Dictionary<string, IMetCalOptionsControl> _optionsItems = new Dictionary<string, IMetCalOptionsControl>();
        /// <summary>
        /// Decides, for each securable area, whether it is visible and whether its control is
        /// constructed enabled.
        /// </summary>
        private readonly MetCalConfiguration _configSecurity; //configuration elements available to users
        private FilesAndFoldersControl _filesAndFoldersCtrl;
        private ConfiguredInstrumentsControlForIcm _instrumentsCtrlJson;
        private WorkstationConfigControl _workstationCtrl;
        /// <summary>
        /// Set to false only while an external discard event is being handled, so that no
        /// confirmation prompt appears.
        /// </summary>
        private bool _confirmDiscard = true;
        private MetcalConfigurationManager _mcm = MetcalConfigurationManager.Instance;

        /// <summary>
        /// Each area is added only when it is visible, and IsEnabled is passed to its control's
        /// constructor. There are exceptions. Editor configuration is added whenever running in the
        /// editor, with no visibility check. Post-test dialog is never added in the editor. OptiCal
        /// is skipped on a mobile workstation. Fields keep the controls whose events are hooked or
        /// whose members are used later.
        /// </summary>
        private void CreateAndAddOptionDialogs()
        {
            if (_configSecurity.IsVisible(SecurableItem.Instruments))
            {
                _instrumentsCtrlJson = new ConfiguredInstrumentsControlForIcm(_configSecurity.IsEnabled(SecurableItem.Instruments));
                // The reference is kept so this handler can be detached when a new user logs in.
                _instrumentsCtrlJson.ReloadEvent += Instruments_ReloadEvent;
                _optionsItems.Add(L.Instance.__("Instruments"), _instrumentsCtrlJson);
            }

            if (_configSecurity.IsVisible(SecurableItem.InstrumentControl))
            {
                _optionsItems.Add(L.Instance.__("Instrument_Control"),
                    new InstrumentControlsControl(_configSecurity.IsEnabled(SecurableItem.InstrumentControl)));
            }

            if (_configSecurity.IsVisible(SecurableItem.InstrumentConfiguration))
            {
                _optionsItems.Add(L.Instance.__("Instrument_Config"),
                    new InstrumentConfiguration(_configSecurity.IsEnabled(SecurableItem.InstrumentConfiguration)));
            }

            if (_configSecurity.IsVisible(SecurableItem.DemoMode))
            {
                _optionsItems.Add(L.Instance.__("M_SCREEN_DEMO"), new DemoModeControl(_configSecurity.IsEnabled(SecurableItem.DemoMode)));
            }

            if (CommonTools.IsEditor())
            {
                _optionsItems.Add(L.Instance.__("EDITOR_CONFIG"), new EditorConfigurationControl(_configSecurity.IsEnabled(SecurableItem.EditorConfiguration)));
            }

            if (_configSecurity.IsVisible(SecurableItem.FoldersAndFiles))
            {
                _filesAndFoldersCtrl = new FilesAndFoldersControl(_configSecurity.IsEnabled(SecurableItem.FoldersAndFiles));
                _optionsItems.Add(L.Instance.__("Files_And_Folders"), _filesAndFoldersCtrl);
            }

            if (_configSecurity.IsVisible(SecurableItem.Metrology))
            {
                _optionsItems.Add(L.Instance.__("Metrology"), new MetrologyControl(_configSecurity.IsEnabled(SecurableItem.Metrology)));
            }

            if (!CommonTools.IsEditor() && _configSecurity.IsVisible(SecurableItem.PostTestDialog))
            {
                _optionsItems.Add(L.Instance.__("Post_Test_Dialog"), new PostTestDialogControl(_configSecurity.IsEnabled(SecurableItem.PostTestDialog)));
            }

            if (_configSecurity.IsVisible(SecurableItem.TestResults))
            {
                _optionsItems.Add(L.Instance.__("Results"), new ResultsControl(_configSecurity.IsEnabled(SecurableItem.TestResults)));
            }

            if (_configSecurity.IsVisible(SecurableItem.RuntimeConfiguration))
            {
                _optionsItems.Add(L.Instance.__("Runtime_Config"),
                    new RunTimeConfigurationControl(_configSecurity.IsEnabled(SecurableItem.RuntimeConfiguration)));
            }

            if (_configSecurity.IsVisible(SecurableItem.Safety))
            {
                _optionsItems.Add(L.Instance.__("Safety"), new SafetyControl(_configSecurity.IsEnabled(SecurableItem.Safety)));
            }

            if (_configSecurity.IsVisible(SecurableItem.Temp_and_Humidity))
            {
                _optionsItems.Add(L.Instance.__("Temperature_and_Humidity"), new TempHumidityControl(_configSecurity.IsEnabled(SecurableItem.Temp_and_Humidity)));
            }

            if (_configSecurity.IsVisible(SecurableItem.OptiCal) && !RunTime.IsMobileWorkstation)
            {
                // This key is a literal and is not localized, unlike the other area names.
                _optionsItems.Add("OptiCal™", new OptiCalControl(_configSecurity.IsEnabled(SecurableItem.OptiCal)));
            }

            if (_configSecurity.IsVisible(SecurableItem.WorkStation))
            {
                _workstationCtrl = new WorkstationConfigControl(_configSecurity.IsEnabled(SecurableItem.WorkStation));
                // Both handlers are detached again in Handle(EventLogInAsNewUser) before the
                // controls are rebuilt.
                _workstationCtrl.WorkStationChangesMade += OptionDialog_WorkStationChangesMade;
                _workstationCtrl.WorkStationNotesChanged += OptionDialog_WorkStationNotesChangesMade;
                _optionsItems.Add(L.Instance.__("WORKSTATION_CONFIG"), _workstationCtrl);
            }
        }

        /// <summary>
        /// After the instruments control asks for a reload, settings are reloaded and the
        /// configuration-changed marker is cleared.
        /// </summary>
        private void Instruments_ReloadEvent(object sender, EventArgs e)
        {
            ReloadSettings(clearChangesMade: true);
        }

        private void SetUpOptions(bool selectControl = false)
        {
            // Clearing the content first means no control from a previous set stays on screen
            // after a rebuild.
            MainScrollArea.Content = null;
            CreateAndAddOptionDialogs();
            UpdateStatusBar();
            if (selectControl)
            {
                // Only the login rebuild passes true. The handler reads just the sender, so null
                // event args are enough.
                lstAreas_SelectionChanged(OptionAreas, null);
            }
        }

        private void OptionDialog_WorkStationChangesMade(object sender, EventArgs e)
        {
            // Applies only when the args are WorkStationChangesMade with ApplyChanges set. In
            // every case, settings are then reloaded without clearing the changed marker, and the
            // status bar is refreshed with the workstation id.
            if ((e as WorkStationChangesMade)?.ApplyChanges ?? false)
            {
                ApplyChanges();
            }
            ReloadSettings(false);
            UpdateStatusBar();
        }

        private void OptionDialog_WorkStationNotesChangesMade(object sender, EventArgs e)
        {
            // If the DataContext is not the options view model, the notes change is not signalled
            // to the banner.
            OptionsDialogViewModel vm = this.DataContext as OptionsDialogViewModel;
            if (vm != null)
            {
                vm.WorkstationNotesChanged();
            }
        }

        private void LoadOptionAreasListBox()
        {
            if (OptionAreas != null)
            {
                // Items are replaced with the current dictionary keys, in the order the dictionary
                // enumerates them.
                OptionAreas.Items.Clear();
                foreach (KeyValuePair<string, IMetCalOptionsControl> kvp in _optionsItems)
                {
                    OptionAreas.Items.Add(kvp.Key);
                }
            }
        }

        private void lstAreas_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // SelectedItem is null when nothing is selected, for example right after the items
                // are cleared; in that case the content is left unchanged.
                string selectedItem = ((ListBox)sender).SelectedItem?.ToString();
                if (selectedItem != null)
                {
                    // An unknown key leaves optCtrl null, which empties the scroll area.
                    _optionsItems.TryGetValue(selectedItem, out var optCtrl);
                    MainScrollArea.Content = optCtrl;
                    
                    // Only the instruments control has both scroll bars disabled; every other area
                    // scrolls automatically.
                    if (optCtrl is ConfiguredInstrumentsControlForIcm)
                    {
                        MainScrollArea.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
                        MainScrollArea.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
                    }
                    else
                    {
                        MainScrollArea.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                        MainScrollArea.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                    }
                }
            }
            catch (Exception ex)
            {
                MCLogger.Log(ex, true);
            }
        }

        /// <summary>
        /// a case-insensitive dictionary of the workstations.
        /// </summary>
        private Dictionary<string, ConfigFileItem> GetCaseInsensitiveWorkStations()
        {
            var workstations = RunTime.GetWorkstationConfigfilesList();
            if (workstations != null)
            {
                // The copy compares keys with OrdinalIgnoreCase, so "WS1_PC" matches a stored
                // "ws1_pc". A null list from RunTime is returned as null.
                return new Dictionary<string, ConfigFileItem>(workstations, StringComparer.OrdinalIgnoreCase);
            }

            return null;
        }
        /// <summary>
        /// check if the workstation combined name from hardware "id" we use for workstation options  with add mechine to it and check if that name already exists as a current configuration it is not usable for new config name
        /// </summary>
        private bool WorkStationAlreadyExists(string currentWorkstationID)
        {
            // For example, workstation id "BENCH1" on machine "LAB-PC" gives "BENCH1_LAB-PC".
            string tmpName = currentWorkstationID + "_" + Environment.MachineName;// get name of new configuration in Supplied format (hardware id+_“_”+Computer Name)
            Dictionary<string, ConfigFileItem> currentConfigs = GetCaseInsensitiveWorkStations();
            // With no workstation list at all, the name is treated as not existing.
            return  currentConfigs != null && currentConfigs.TryGetValue(tmpName, out _);
        }

        private bool CheckWorkstationName()
        {
           // Only an edited workstation id is checked; an unchanged id always passes.
           if (_mcm.IsSettingDirty(MetcalIniKey.WorkstationId))
           {
                if (WorkStationAlreadyExists(_mcm.WorkstationId))
                {
                    // Removes the wait cursor set by ApplyChanges so the prompt shows a normal
                    // pointer.
                    Mouse.OverrideCursor = null;
                    MBButton res = MCMessageBox.ShowDialog(string.Format(L.Instance.__("WORKSTATION_ID_EXISTS"), _mcm.WorkstationId), "CONFIRM", MBImage.Warning,
                                                        MBButton.YesNo,
                                                        MBButton.No, MBButtonOption.NonLocalized);
                    // No is both the default and the answer that aborts applying; Yes keeps the
                    // duplicate name.
                    if (res == MBButton.No)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// True when any network or connection setting is dirty. ApplyChanges reads it before
        /// SaveSettings, so the value describes the edits being saved.
        /// </summary>
        private bool RestartRequired =>
            _mcm.IsSettingDirty(MetcalIniKey.UseAnyNetwork) ||
            _mcm.IsSettingDirty(MetcalIniKey.Port) ||
            _mcm.IsSettingDirty(MetcalIniKey.ServerName) ||
            _mcm.IsSettingDirty(MetcalIniKey.UseTCPIP) ||
            _mcm.IsSettingDirty(MetcalIniKey.UseADATIMod) ||
            _mcm.IsSettingDirty(MetcalIniKey.UseBlueTooth);

        private void DiscardChanges()
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                
                // Notes are reverted before the configuration settings. Each path runs only when
                // its own part is dirty.
                if (CommonTools.WorkstationNotesChanged)
                {
                    CommonTools.RevertWorkstationNotes(); // Set the NotesChanged to false
                    OptionsDialogViewModel vm = this.DataContext as OptionsDialogViewModel;
                    if (vm != null)
                    {
                        vm.WorkstationNotesChanged();
                    }
                    // Puts the reverted notes back into the workstation control so it shows the
                    // reverted text.
                    _workstationCtrl.WorkstationNotes = CommonTools.WorkstationNotes;
                }

                if (_mcm.IsUiDirty)
                {
                    // The manager's values are reverted before each control is asked to restore
                    // its display from them.
                    _mcm.RevertChanges();
                    foreach (KeyValuePair<string, IMetCalOptionsControl> kvp in _optionsItems)
                    {
                        if (kvp.Value != null)
                        {
                            kvp.Value.DoRestoreAfterDiscard();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MCLogger.Log(ex, true);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Validates every area, checks the workstation name, then saves; returns false if
        /// validation, the name check or saving fails. An exception is logged and returns false.
        /// </summary>
        private bool ApplyChanges()
        {
            bool success = true;
            StringBuilder sb = new StringBuilder();
            string badSelection = string.Empty;
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                //validate changes
                foreach (KeyValuePair<string, IMetCalOptionsControl> kvp in _optionsItems)
                {
                    if (kvp.Value != null)
                    {
                        IMetCalOptionsControl targetItem = kvp.Value;
                        if (!targetItem.DoValidation())
                        {
                            success = false;
                            sb.AppendLine(L.Instance.__("Invalid_Setting_On") + " '" + kvp.Key + "' " + L.Instance.__("Section"));
                            sb.AppendLine(targetItem.ErrorMessage ?? "");
                            if (string.IsNullOrWhiteSpace(badSelection)) badSelection = kvp.Key;
                        }
                    }
                }
                if (!success)
                {
                    Mouse.OverrideCursor = null;
                    MCMessageBox.ShowErrorDialog(sb.ToString());
                    // Moves the list to the first invalid area so the user lands on it.
                    SelectOptionItemArea(badSelection);
                    return false;
                }
                
                if (!CheckWorkstationName())
                {
                    // The wait cursor is reset in the finally block, including on this early
                    // return.
                    return false;
                }

                // Apply changes
                {
                    bool msgRestart = RestartRequired;
                    if (_mcm.IsUiDirty)
                    {
                        // An OptiCal session marked active while OptiCal is disabled is switched
                        // off before the save.
                        if (!_mcm.OptiCalEnabled && _mcm.OptiCalActive)
                        {
                            _mcm.OptiCalActive = false;
                        }
                        if (!_mcm.SaveSettings())
                        {
                            Mouse.OverrideCursor = null;
                            // On a failed save, the manager's queued messages are shown and
                            // success becomes false, so notes are not committed.
                            MCMessageBox.ShowErrorDialog(_mcm.MessageQueue);
                            success = false;
                        }
                        else
                        {
                            // notify about setting file changed and reload for any changed settings that are not handled by the above options dialogs
                            if (_mcm.SetConfigurationFileChanged(CommonTools.CurrentAppName) &&
                                ! CommonTools.IsInTestEnvironment())
                            {
                                MetCalOptionsMC.ReloadMetcalConfiguration(true);
                            }
                            if (msgRestart)
                            {
                                Mouse.OverrideCursor = null;
                                MCMessageBox.ShowDialog("Changes_Require_Restart", "Restart_Required",
                                                        MBImage.Information);
                            }
                        }
                    }
                    // Notes are committed when the settings saved, or when there were no setting
                    // changes to save.
                    if (success && CommonTools.WorkstationNotesChanged)
                    {
                        CommonTools.CommitWorkstationNotes(); // Commit the new notes ready to be written
                        OptionsDialogViewModel vm = this.DataContext as OptionsDialogViewModel;
                        vm?.WorkstationNotesChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                MCLogger.Log(ex, true);
                success = false;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
            return success;
        }
        
        private void UpdateStatusBar()
        {
            // Publishes the current workstation id to the status bar through the command runner.
            GUI.GetCommandRunner().TriggerEvent(new EventStatusBarInfo(StatusBarItemType.Workstation, _mcm.WorkstationId));
        }

        private void UploadConfigFiles()
        {
            // With MetConnect in use, nothing is persisted from here.
            if (RunTime.UseMetConnect)
            {
                return;
            }
            int count = 0;
            try
            {
                // count defaults to 0. An exception shows its own message and leaves count at 0,
                // so the negative-count message below does not also appear.
                count = RunTime.PersistConfigFiles(Environment.MachineName, _mcm.WorkstationId, CommonTools.WorkstationNotes);
            }
            catch (Exception ex)
            {
                MCMessageBox.ShowErrorDialog(L.Instance.__("FAILED_TOSAVE_CONFIG") + Environment.NewLine + ex.Message);
            }

            if (count < 0)
            {
                MCMessageBox.ShowErrorDialog("FAILED_TOSAVE_CONFIG");
            }
        }

        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            // When the manager reports a changed file, the user is told, settings are reloaded and
            // the marker is cleared. Pending edits are not applied.
            if (_mcm.ConfigurationFileChanged(CommonTools.CurrentAppName))
            {
                MCMessageBox.ShowDialog("refresh_config_disregard");
                ReloadSettings(clearChangesMade: true);
            }
            else
            {
                if (ApplyChanges())
                {
                    // Config files are persisted only after a successful apply. Apply keeps the
                    // dialog open and refreshes the status bar.
                    UploadConfigFiles();
                    UpdateStatusBar();
                }
            }
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (_mcm.ConfigurationFileChanged(CommonTools.CurrentAppName))
            {
                MCMessageBox.ShowDialog("refresh_config_disregard");
                ReloadSettings(clearChangesMade: true);
            }
            else
            {
                if (ApplyChanges())
                {
                    UploadConfigFiles();
                    // OK closes only after a successful apply; a failure leaves the dialog open
                    // with the error shown.
                    Close();
                }
            }
        }

        private void Close()
        {
            // Closing raises an event only in the editor; elsewhere this method does nothing.
            if (CommonTools.IsEditor())
            {
                GUI.GetCommandRunner().TriggerEvent(new EventCloseOptionsDialog());
            }
        }
        
        private void ReloadSettings(bool clearChangesMade)
        {
            // Retries the reload, showing an error after each failed attempt, until a reload
            // succeeds.
            while (!MetCalOptionsMC.ReloadMetcalConfiguration(false))
            {
                MCMessageBox.ShowErrorDialog("LOAD_SETTINGS_FAILED");
            }

            // Only callers that discard changes pass true, which updates the manager's
            // configuration-file-changed marker after the reload.
            if (clearChangesMade)
            {
                _mcm.SetConfigurationFileChanged(string.Empty);
            }
        }
        private MBButton ConfirmDiscardPrompt()
        {
            // No is the default button. The caller treats only No as cancelling the discard.
            return MCMessageBox.ShowDialog("Discard_Changes_Prompt", "Confirm", MBImage.Warning,
                                         MBButton.YesNo,
                                         MBButton.No, MBButtonOption.NonLocalized);
        }
        private void btnDiscard_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens when neither settings nor notes have changed.
            if (_mcm.IsUiDirty || CommonTools.WorkstationNotesChanged)
            {
                // When _confirmDiscard is false, the prompt is skipped and changes are discarded
                // straight away.
                if (_confirmDiscard && ConfirmDiscardPrompt() == MBButton.No)
                {
                    return;
                }
                DiscardChanges();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel asks for confirmation only when something is dirty. It reverts the manager
            // and notes but does not call each control's DoRestoreAfterDiscard, then closes.
            if (_mcm.IsUiDirty || CommonTools.WorkstationNotesChanged)
            {
                if (ConfirmDiscardPrompt() == MBButton.No)
                {
                    return;
                }
                _mcm.RevertChanges();
                if (CommonTools.WorkstationNotesChanged)
                {
                    CommonTools.RevertWorkstationNotes();
                }
            }
            Close();
        }

        /// <summary>
        /// A null or empty name selects the first area. A name that matches no item returns early
        /// and leaves the selection unchanged.
        /// </summary>
        public void SelectOptionItemArea(string area)
        {
            if (OptionAreas != null)
            {
                if (!string.IsNullOrEmpty(area))
                {
                    for (int i = 0; i < OptionAreas.Items.Count; i++)
                    {
                        if (area.Equals(OptionAreas.Items[i].ToString(), StringComparison.OrdinalIgnoreCase))
                        {
                            OptionAreas.SelectedIndex = i;
                            return;
                        }
                    }
                    return;
                }
                OptionAreas.SelectedIndex = 0;
            }
        }

        public void Handle(EventApplyConfigChanges payload)
        {
            // btnApply_Click ignores its sender and args, so nulls are passed.
            btnApply_Click(null, null);
        }

        public void Handle(EventDiscardConfigChanges payload)
        {
            // The flag is restored after the discard so later button clicks prompt again.
            // DiscardChanges catches its own exceptions, so the reset is reached.
            _confirmDiscard = false;
            btnDiscard_Click(null, null);
            _confirmDiscard = true;
        }

        public void Handle(EventLogInAsNewUser payload)
        {
            // Handlers on the old controls are detached before the dictionary is cleared, since
            // those controls are replaced.
            if (_workstationCtrl != null)
            {
                _workstationCtrl.WorkStationChangesMade -= OptionDialog_WorkStationChangesMade;
                _workstationCtrl.WorkStationNotesChanged -= OptionDialog_WorkStationNotesChangesMade;
            }
            if (_instrumentsCtrlJson != null)
            {
                _instrumentsCtrlJson.ReloadEvent -= Instruments_ReloadEvent;
            }
            _optionsItems.Clear();
            // The controls are rebuilt from _configSecurity, then the list box is refilled and the
            // first area is selected.
            SetUpOptions(true);
            LoadOptionAreasListBox();
            SelectOptionItemArea(null);
        }
    }
}
