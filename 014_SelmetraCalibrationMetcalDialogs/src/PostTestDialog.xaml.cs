using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media.Effects;
using Selmetra.Calibration.Metcal.Controls;
using Selmetra.Calibration.Metcal.Helpers;
using Metcal.i18n;

namespace Selmetra.Calibration.Metcal.Dialogs
{
    /// <summary>
    /// Interaction logic for PostTestDialog.xaml
    /// </summary>
    public partial class PostTestDialog : Window, INotifyPropertyChanged
    {
        private const int HelpId = 4525;

        private const int ADJUST = 1000;
        private const int ADVANCE = 1001;
        private const int CANCEL = 1002;
        private const int REPEAT = 1005;
        private const int TERMINATE = 1007;

        private const int TERMINATED_RESPONSE = 0;
        private const int LIST_TERMINATE = 205;
        private const int LIST_ADVANCE = 210;

        private int _returnValue;
        private string _dialogTitle;
        private string _message;
        private string _testLabel;
        private string _testValue;
        private string _errLabel;
        private string _errValue;
        private string _tolErrLabel;
        private string _tolErrValue;
        private string _rangeLabel;
        private string _rangeValue;
        private string _uiLabel;
        private string _uiValue;
        private string _saLabel;
        private string _saValue;
        private string _mod1Label;
        private string _mod1Value;
        private string _testTolLabel;
        private string _testTolValue;
        private string _sysAccLabel;
        private string _sysAccValue;
        private string _turLabel;
        private string _turValue;
        private string _muLabel;
        private string _muValue;
        private string _optiCalCorrectedValue;

        private bool _cancelEnabled;
        private bool _adjustEnabled;
        private bool _advanceEnabled = true;
        private bool _repeatEnabled = true;
        private bool _remarkEnabled = true;
        private bool _listEnabled = true;
        private bool _settingsEnabled = true;
        private bool _terminateEnabled = true;
        private bool _optiCalOverrideEnabled = true;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Uses the caller's member name, so a bare call from a setter raises a change for that
        /// property. The dependent Visibility properties must be named explicitly.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {	// Called by the Property setters below
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public PostTestDialog()
        {
            InitializeComponent();
            DataContext = this;

            // With no main window the dialog gets no owner and opens at the default position
            // rather than centred.
            if (WindowHelper.MainWindow != null)
            {
                Owner = WindowHelper.MainWindow;
                WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }

            // These run on every activation, not only the first one, so the window is raised and
            // its close button and control box are suppressed again each time it regains focus.
            Activated += (source, args) =>
            {
                WindowHelper.BringToTop(this);
                WindowHelper.DisableCloseButton(this);
                WindowHelper.RemoveControlBox(this);
            };
            // Focus goes to Advance after the first render, when the button can accept focus.
            // Advance is also the default button, so Enter advances.
            ContentRendered += (source, args) =>
            {
                btnAdvance.Focus();
            };

            // The Advance, Repeat, Cancel, Adjust and Terminate buttons only record a code and
            // close. The caller reads ReturnValue after the dialog has closed.
            btnAdvance.Click += (source, args) =>
            {
                _returnValue = ADVANCE;
                Close();
            };
            btnRepeat.Click += (source, args) =>
            {
                _returnValue = REPEAT;
                Close();
            };
            btnCancel.Click += (source, args) =>
            {
                _returnValue = CANCEL;
                Close();
            };
            btnAdjust.Click += (source, args) =>
            {
                _returnValue = ADJUST;
                Close();
            };
            btnTerminate.Click += (source, e) =>
            {
                _returnValue = TERMINATE;
                Close();
            };
            // Remark, List, Settings, Help and Override raise events instead. Those handlers
            // decide whether this dialog stays open.
            btnRemark.Click += (source, e) =>
            {
                AddRemarkEvent();
            };
            btnList.Click += (source, e) =>
            {
                ProcedureListingEvent();
            };
            btnSettings.Click += (source, e) =>
            {
                DUTSettingsEvent();
            };
            btnHelp.Click += (source, e) =>
            {
                ShowHelpEvent(HelpId);
            };
            btnOptiCalOverride.Click += (source, e) =>
            {
                OptiCalOverrideEvent();
            };
        }

        /// <summary>
        /// Returns an integer value based on which button the user selected.
        /// </summary>
        public int ReturnValue
        {
            // This is zero until a button or handler sets it, which equals TERMINATED_RESPONSE. A
            // close by any route that sets no code therefore reads as terminated.
            get
            {
                return _returnValue;
            }
        }

        /// <summary>
        /// Returns the corrected value string captured by the OptiCalOverride from the PromptForKeyInput dialog
        /// </summary>
        public string OptiCalCorrectedValue
        {
            // This is only assigned when the override handler returns a response other than the
            // terminated one. Otherwise it stays null.
            get
            {
                return _optiCalCorrectedValue;
            }
            private set
            {
                _optiCalCorrectedValue = value;
            }
        }

        /// <summary>
        /// Event handlers that are called when the Remark, Procedure Listing, Settings, Help or Override button is pressed.
        /// </summary>
        public event EventHandler AddRemark;
        public event EventHandler ProcedureListing;
        public event EventHandler DUTSettings;
        public event EventHandler ShowHelp;
        public event EventHandler OptiCalOverride;

        /// <summary>
        /// Method to process remark button click.
        /// </summary>
        private void AddRemarkEvent()
        {
            // The beeper is force-stopped before the handler runs, so it does not keep sounding
            // while another dialog is shown.
            StopBeeper(true);

            // The response starts at its default. A handler that never sets it, or no subscriber
            // at all, yields TERMINATED_RESPONSE if that default is zero.
            var args = new PostTestEventArgs();

            AddRemark?.Invoke(this, args);

            // Only a terminated response closes the dialog. Any other value leaves it open for
            // another choice.
            if (args.Response == TERMINATED_RESPONSE)
            {
                _returnValue = TERMINATED_RESPONSE;
                Close();
            }
        }

        /// <summary>
        /// Method to process list procedure button click.
        /// </summary>
        private void ProcedureListingEvent()
        {
            StopBeeper(true);

            var args = new PostTestEventArgs();

            ProcedureListing?.Invoke(this, args);

            // A Terminate response from the list dialog leaves the PostTest dialog open, an Advance response closes it
            // and returns the Advance response, and any other response closes it and returns the terminated response.
            switch (args.Response)
            {
                // These are the codes ProcedureListingDialog returns for its Terminate and Advance
                // buttons. The two constant pairs must stay equal.
                case LIST_TERMINATE:
                    break;

                case LIST_ADVANCE:
                    _returnValue = ADVANCE;
                    Close();
                    break;

                // This branch includes the case where no handler is attached or the listing is
                // dismissed without a button, so the default ends the run.
                default:
                    _returnValue = TERMINATED_RESPONSE;
                    Close();
                    break;
            }
        }

        /// <summary>
        /// Method to process Optical Cal override button click.
        /// </summary>
        private void OptiCalOverrideEvent()
        {
            StopBeeper(true);

            var args = new PostTestEventArgs();

            OptiCalOverride?.Invoke(this, args);

            // Any response other than the terminated response closes the PostTest dialog, returns that response and
            // stores the corrected value for further usage.
            if (args.Response != TERMINATED_RESPONSE)
            {
                _returnValue = args.Response;
                _optiCalCorrectedValue = args.OptiCalCorrectedValue;
                Close();
            }
        }

        /// <summary>
        /// Method to process settings button click.
        /// </summary>
        private void DUTSettingsEvent()
        {
            StopBeeper(true);

            var args = new PostTestEventArgs();

            DUTSettings?.Invoke(this, args);
            
            // This follows the same rule as Remark: only a terminated response closes the dialog.
            if (args.Response == TERMINATED_RESPONSE)
            {
                _returnValue = TERMINATED_RESPONSE;
                Close();
            }
        }


        /// <summary>
        /// Method to process show help button click.
        /// </summary>
        /// <param name="helpId">Identifies the topic to display in the help window</param>
        private void ShowHelpEvent(int helpId)
        {
            // Help does not stop the beeper and never closes the dialog.
            var args = new PostTestEventArgs {HelpId = helpId};

            ShowHelp?.Invoke(this, args);
        }

        /// <summary>
        /// Returns True if the user has closed the dialog by any means
        /// </summary>
        public bool DialogClosed
        {
            // This is set by the Unloaded handler, so callers can poll it after Close() regardless
            // of which path closed the window.
            get;
            private set;
        }

        /// <summary>
        /// True if the Advance button is enabled, false if it is disabled.
        /// </summary>
        public bool AdvanceEnabled
        {
            get { return _advanceEnabled; }
            set
            {
                _advanceEnabled = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// True if the Repeat button is enabled, false if it is disabled.
        /// </summary>
        public bool RepeatEnabled
        {
            get { return _repeatEnabled; }
            set
            {
                _repeatEnabled = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// True if the Cancel button is enabled, false if it is disabled.
        /// </summary>
        public bool CancelEnabled
        {
            get { return _cancelEnabled; }
            set
            {
                _cancelEnabled = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// This is false by default, like CancelEnabled. The other buttons start enabled.
        /// </summary>
        public bool AdjustEnabled
        {
            get { return _adjustEnabled; }
            set
            {
                _adjustEnabled = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// True if the OptiCalOverride button is enabled, false if it is disabled.
        /// </summary>
        public bool OptiCalOverrideEnabled
        {
            get
            {
                return _optiCalOverrideEnabled;
            }
            set
            {
                _optiCalOverrideEnabled = value;
                NotifyPropertyChanged();
                // Visibility is derived from the enabled flag, so its change must be raised here
                // too.
                NotifyPropertyChanged("OptiCalOverrideVisibility");
            }
        }

        /// <summary>
        /// True if the Remark button is enabled, false if it is disabled.
        /// </summary>
        public bool RemarkEnabled
        {
            get { return _remarkEnabled; }
            set
            {
                _remarkEnabled = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// True if the List button is enabled, false if it is disabled.
        /// </summary>
        public bool ListEnabled
        {
            get { return _listEnabled; }
            set
            {
                _listEnabled = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// True if the Settings button is enabled, false if it is disabled.
        /// </summary>
        public bool SettingsEnabled
        {
            get { return _settingsEnabled; }
            set
            {
                _settingsEnabled = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// True if the Terminate button is enabled, false if it is disabled.
        /// </summary>
        public bool TerminateEnabled
        {
            get { return _terminateEnabled; }
            set
            {
                _terminateEnabled = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// A disabled override button is collapsed rather than greyed out, so it takes no space in
        /// the button row.
        /// </summary>
        public Visibility OptiCalOverrideVisibility
        {
            get
            {
                if (_optiCalOverrideEnabled == false)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Bindable. The dialog title. When set by the caller will attempt a look up by the key provided.  If the translation is not found
        /// the text will display as entered by the caller.
        /// </summary>
        public string DialogTitle
        {
            get { return _dialogTitle; }
            set
            {
                _dialogTitle = L.Instance.__(value);
                NotifyPropertyChanged();
            }
        }

        public Visibility MessageVisibility 
        {
            get
            {
                // Hidden still reserves the message's layout space. The collapsible rows use
                // Collapsed instead.
                return string.IsNullOrEmpty(_message) ? Visibility.Hidden : Visibility.Visible;
            }
        }

        public Visibility Box1Visibility
        {
            get
            {
                return string.IsNullOrEmpty(_testLabel) && string.IsNullOrEmpty(_testValue) ? Visibility.Hidden : Visibility.Visible;
            }
        }

        public Visibility Box2Visibility
        {
            get
            {
                // The box hides only when all four strings are null or empty. A label with no
                // value still shows the box.
                return string.IsNullOrEmpty(_errLabel) && string.IsNullOrEmpty(_errValue) && 
                    string.IsNullOrEmpty(_tolErrLabel) && string.IsNullOrEmpty(_tolErrValue) 
                    ? Visibility.Hidden : Visibility.Visible;
            }
        }

        public Visibility TolErrorVisibility
        {
            get
            {
                // Collapsed removes the row, so a box showing only its error line does not leave a
                // gap.
                return !string.IsNullOrEmpty(_tolErrLabel) || !string.IsNullOrEmpty(_tolErrValue) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public Visibility Box3Visibility
        {
            get
            {
                // This uses the same all-empty rule across the range, uncertainty, SA and MOD1
                // rows. Each setter for these raises Box3Visibility.
                return string.IsNullOrEmpty(_rangeLabel) && string.IsNullOrEmpty(_rangeValue)
                       && string.IsNullOrEmpty(_uiLabel) && string.IsNullOrEmpty(_uiValue)
                       && string.IsNullOrEmpty(_saLabel) && string.IsNullOrEmpty(_saValue)
                       && string.IsNullOrEmpty(_mod1Label) && string.IsNullOrEmpty(_mod1Value)
                    ? Visibility.Hidden : Visibility.Visible;
            }
        }

        public Visibility SAVisibility
        {
            get
            {
                return !string.IsNullOrEmpty(_saLabel) || !string.IsNullOrEmpty(_saValue) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public Visibility MOD1Visibility
        {
            get
            {
                return !string.IsNullOrEmpty(_mod1Label) || !string.IsNullOrEmpty(_mod1Value) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public Visibility Box4Visibility
        {
            get
            {
                return string.IsNullOrEmpty(_testTolLabel) && string.IsNullOrEmpty(_testTolValue)
                       && string.IsNullOrEmpty(_sysAccLabel) && string.IsNullOrEmpty(_sysAccValue)
                       && string.IsNullOrEmpty(_turLabel) && string.IsNullOrEmpty(_turValue)
                       && string.IsNullOrEmpty(_muLabel) && string.IsNullOrEmpty(_muValue)
                    ? Visibility.Hidden : Visibility.Visible;
            }
        }

        /// <summary>
        /// Bindable. If the message string is set, attempt a look up by the key provided.  If the translation is not found
        /// the text will display as entered by the caller.
        /// </summary>
        public string Message
        {
            get { return _message; }
            set
            {
                // Translation runs before the visibility check. A key that translates to empty
                // text hides the message.
                _message = L.Instance.__(value);
                NotifyPropertyChanged();
                NotifyPropertyChanged("MessageVisibility");
            }
        }

        /// <summary>
        /// Bindable. Label for test value.  No translation will be attempted.
        /// </summary>
        public string TestLabel
        {
            get { return _testLabel; }
            set
            {
                _testLabel = value;
                NotifyPropertyChanged();
                NotifyPropertyChanged("Box1Visibility");
            }
        }

        /// <summary>
        /// Bindable. Contains the test value from the most recent test. When set by the caller will attempt a look up by the key provided.
        /// If the translation is not found the text will display as entered by the caller.
        /// </summary>
        public string TestValue
        {
            get { return _testValue; }
            set
            {
                _testValue = L.Instance.__(value);
                NotifyPropertyChanged();
                NotifyPropertyChanged("Box1Visibility");
            }
        }

        /// <summary>
        /// Bindable. Label for error value. When set by the caller will attempt a look up by the key provided.  If the translation is not found
        /// the text will display as entered by the caller.
        /// </summary>
        public string ErrLabel
        {
            get { return _errLabel; }
            set
            {
                _errLabel = L.Instance.__(value);
                NotifyPropertyChanged();
                NotifyPropertyChanged("Box2Visibility");
            }
        }

        /// <summary>
        /// Bindable. Contains the error value from the most recent test.  No translation will be attempted. Caller should provide as formatted.
        /// </summary>
        public string ErrValue
        {
            get { return _errValue; }
            set
            {
                _errValue = value;
                NotifyPropertyChanged();
                NotifyPropertyChanged("Box2Visibility");
            }
        }

        /// <summary>
        /// Bindable. Label for tolerance error value processed in terms of the TolValueType. When set by the caller will attempt a look up by 
        /// the key provided.  If the translation is not found the text will display as entered by the caller.
        /// </summary>
        public string TolErrLabel
        {
            get { return _tolErrLabel; }
            set
            {
                // For example, "Tol %%" becomes "Tol %". Only the label gets this replacement;
                // TolErrValue is stored as given.
                _tolErrLabel = L.Instance.__(value).Replace("%%", "%");  // "%%" stands for a literal "%" in the
                                                                         // translation text.
                NotifyPropertyChanged();
                NotifyPropertyChanged("Box2Visibility");
                // Both Box2Visibility and TolErrorVisibility depend on this field, so both must be
                // raised.
                NotifyPropertyChanged("TolErrorVisibility");
            }
        }

        /// <summary>
        /// Bindable. Contains the tolerance error value from the most recent test accounting for the TolValueType. No translation will be attempted, 
        /// the caller must format appropriately.
        /// </summary>
        public string TolErrValue
        {
            get { return _tolErrValue; }
            set
            {
                _tolErrValue = value;
                NotifyPropertyChanged();
                NotifyPropertyChanged("Box2Visibility");
                NotifyPropertyChanged("TolErrorVisibility");
            }
        }

        /// <summary>
        /// Bindable. Label for range value. When set by the caller will attempt a look up by the key provided.  If the translation is not found
        /// the text will display as entered by the caller.
        /// </summary>
        public string RangeLabel
        {
            get { return _rangeLabel; }
            set
            {
                _rangeLabel = L.Instance.__(value);
                NotifyPropertyChanged();
                NotifyPropertyChanged("Box3Visibility");
            }
        }

        /// <summary>
        /// Bindable. Contains the range value from the most recent test.  No translation will be attempted.
        /// </summary>
        public string RangeValue
        {
            get { return _rangeValue; }
            set
            {
                _rangeValue = value;
                NotifyPropertyChanged();
                NotifyPropertyChanged("Box3Visibility");
            }
        }

        /// <summary>
        /// Bindable. Label for uncertainty value. When set by the caller will attempt a look up by the key provided.  If the translation is not found
        /// the text will display as entered by the caller.
        /// </summary>
        public string UILabel
        {
            get { return _uiLabel; }
            set
            {
                _uiLabel = L.Instance.__(value);
                NotifyPropertyChanged();
                NotifyPropertyChanged("Box3Visibility");
            }
        }

        /// <summary>
        /// Bindable. Contains the uncertainty value from the most recent test. When set by the caller will attempt a look up by the key provided.
        /// If the translation is not found the text will display as entered by the caller.
        /// </summary>
        public string UIValue
        {
            get { return _uiValue; }
            set
            {
                _uiValue = L.Instance.__(value);
                NotifyPropertyChanged();
                NotifyPropertyChanged("Box3Visibility");
            }
        }

        /// <summary>
        /// Bindable. Label for stability analysis value. When set by the caller will attempt a look up by the key provided.  If the translation is not found
        /// the text will display as entered by the caller.
        /// </summary>
        public string SALabel
        {
            get { return _saLabel; }
            set
            {
                _saLabel = L.Instance.__(value);
                NotifyPropertyChanged();
                NotifyPropertyChanged("Box3Visibility");
                NotifyPropertyChanged("SAVisibility");
            }
        }

        /// <summary>
        /// Bindable. Contains the stability analysis value from the most recent test.  No translation will be attempted.
        /// </summary>
        public string SAValue
        {
            get { return _saValue; }
            set
            {
                _saValue = value;
                NotifyPropertyChanged();
                NotifyPropertyChanged("Box3Visibility");
                NotifyPropertyChanged("SAVisibility");
            }
        }

        /// <summary>
        /// Bindable. Label for Modification value. When set by the caller will attempt a look up by the key provided.  If the translation is not found
        /// the text will display as entered by the caller.
        /// </summary>
        public string MOD1Label
        {
            get { return _mod1Label; }
            set
            {
                _mod1Label = L.Instance.__(value);
                NotifyPropertyChanged();
                NotifyPropertyChanged("Box3Visibility");
                NotifyPropertyChanged("MOD1Visibility");
            }
        }

        /// <summary>
        /// Bindable. Contains the Modification value from the most recent test.  No translation will be attempted.
        /// </summary>
        public string MOD1Value
        {
            get { return _mod1Value; }
            set
            {
                _mod1Value = value;
                NotifyPropertyChanged();
                NotifyPropertyChanged("Box3Visibility");
                NotifyPropertyChanged("MOD1Visibility");
            }
        }

        /// <summary>
        /// Bindable. Label for test tolerance value. When set by the caller will attempt a look up by the key provided.  If the translation is not found
        /// the text will display as entered by the caller.
        /// </summary>
        public string TestTolLabel
        {
            get { return _testTolLabel; }
            set
            {
                _testTolLabel = L.Instance.__(value);
                NotifyPropertyChanged();
                NotifyPropertyChanged("Box4Visibility");
            }
        }

        /// <summary>
        /// Bindable. Contains the test tolerance value from the most recent test.  No translation will be attempted.
        /// </summary>
        public string TestTolValue
        {
            get { return _testTolValue; }
            set
            {
                _testTolValue = value;
                NotifyPropertyChanged();
                NotifyPropertyChanged("Box4Visibility");
            }
        }

        /// <summary>
        /// Bindable. Label for system accuracy ratio value. When set by the caller will attempt a look up by the key provided.  If the translation is not found
        /// the text will display as entered by the caller.
        /// </summary>
        public string SysAccLabel
        {
            get { return _sysAccLabel; }
            set
            {
                _sysAccLabel = L.Instance.__(value);
                NotifyPropertyChanged();
                NotifyPropertyChanged("Box4Visibility");
            }
        }

        /// <summary>
        /// Bindable. Contains the system accuracy ratio value from the most recent test.  No translation will be attempted.
        /// </summary>
        public string SysAccValue
        {
            get { return _sysAccValue; }
            set
            {
                _sysAccValue = value;
                NotifyPropertyChanged();
                NotifyPropertyChanged("Box4Visibility");
            }
        }

        /// <summary>
        /// Bindable. Label for TUR value. When set by the caller will attempt a look up by the key provided.  If the translation is not found
        /// the text will display as entered by the caller.
        /// </summary>
        public string TURLabel
        {
            get { return _turLabel; }
            set 
            { 
                _turLabel = L.Instance.__(value);
                NotifyPropertyChanged();
                NotifyPropertyChanged("Box4Visibility");
            }
        }

        /// <summary>
        /// Bindable. Contains the TUR value from the most recent test.  No translation will be attempted.
        /// </summary>
        public string TURValue
        {
            get { return _turValue; }
            set 
            { 
                _turValue = value; 
                NotifyPropertyChanged();
                NotifyPropertyChanged("Box4Visibility");
            }
        }

        /// <summary>
        /// Bindable. Label for Measurement Uncertainty value. When set by the caller will attempt a look up by the key provided.  If the translation is not found
        /// the text will display as entered by the caller.
        /// </summary>
        public string MULabel
        {
            get { return _muLabel; }
            set 
            { 
                _muLabel = L.Instance.__(value);
                NotifyPropertyChanged();
                NotifyPropertyChanged("Box4Visibility");
            }
        }

        /// <summary>
        /// Bindable. Contains the Measurement Uncertainty from the most recent test.  No translation will be attempted.
        /// </summary>
        public string MUValue
        {
            get { return _muValue; }
            set 
            { 
                _muValue = value; 
                NotifyPropertyChanged();
                NotifyPropertyChanged("Box4Visibility");
            }
        }

        /// <summary>
        /// Clicks pass true to force a stop, while unloading passes false. The meaning of the flag
        /// lies in Beeper.
        /// </summary>
        private void StopBeeper(bool forceStop)
        {
            Beeper.Instance.Stop(forceStop);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The beep starts on load. Each path that opens another dialog, and the unload, stops
            // it.
            Beeper.Instance.Beep();
        }

        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            // This is set before the beeper is stopped, so the flag is already true even if Stop
            // throws.
            DialogClosed = true;
            StopBeeper(false);
        }
    }
}
