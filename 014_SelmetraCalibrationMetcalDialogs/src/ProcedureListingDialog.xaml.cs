using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Selmetra.Calibration.Metcal.Helpers;
using Metcal.i18n;

namespace Selmetra.Calibration.Metcal.Dialogs
{
    /// <summary>
    /// Interaction logic for ProcedureListingDialog.xaml
    /// </summary>
    public partial class ProcedureListingDialog : Window, INotifyPropertyChanged
    {
        private const int HelpId = 4526;

        private string _procedureName;
        private int _selectedLineIndex;

        /// <summary>
        /// These must match LIST_ADVANCE and LIST_TERMINATE in PostTestDialog. Any other value,
        /// including the default of zero when the window closes without a button, is treated there
        /// as terminated.
        /// </summary>
        private const int Advance = 210;
        private const int Terminate = 205;

        private int _returnValue;
      
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {	// Called by the Property setters below
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ProcedureListingDialog()
        {
            InitializeComponent();
            DataContext = this;

            if (WindowHelper.MainWindow != null)
            {
                Owner = WindowHelper.MainWindow;
                WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }

            Activated += (source, args) =>
            {
                WindowHelper.BringToTop(this);
                WindowHelper.DisableCloseButton(this);
                WindowHelper.DisableMinimizeButton(this);
                WindowHelper.RemoveControlBox(this);
            };

            // The listing is requested only after the first render, so handlers can add lines to a
            // visible window.
            ContentRendered += (source, args) =>
            {
                // Set initial focus to advance button
                btnAdvance.Focus();

                // Populate the procedure listing with the current procedure code
                PopulateProcedureListEvent();
            };

            // Keeps the selected line, the current procedure line, scrolled into view whenever the
            // selection changes.
            lbProcedureCode.SelectionChanged += (source, args) =>
            {
                ((ListBox) source).ScrollIntoView(((ListBox) source).SelectedItem);
            };

            btnAdvance.Click += (source, args) =>
            {
                _returnValue = Advance;
                Close();
            };
            btnTerminate.Click += (source, args) =>
            {
                _returnValue = Terminate;
                Close();
            };
            btnHelp.Click += (source, e) =>
            {
                ShowHelpEvent(HelpId);
            };
        }

        /// <summary>
        /// Returns an integer value based which of the two buttons the user selected.
        /// </summary>
        public int ReturnValue
        {
            get
            {
                return _returnValue;
            }
        }

        /// <summary>
        /// Helper method to pass a procedure line to the listbox.
        /// </summary>
        /// <param name="line">Procedure line description</param>
        public void AddProcedureLine(string line)
        {
            // Lines are appended in call order and never cleared here. Populating twice would
            // duplicate them.
            _procedureCode.Add(line);
            NotifyPropertyChanged("ProcedureCode");
        }

        /// <summary>
        /// Event handlers called to retrieve procedure code, and to show help.
        /// </summary>
        public event EventHandler PopulateProcedureList;
        public event EventHandler ShowHelp;

        /// <summary>
        /// Method to process Populate Procedure List event.
        /// </summary>
        private void PopulateProcedureListEvent()
        {
            var args = new ProcedureListingEventArgs();

            PopulateProcedureList?.Invoke(this, args);

            // The current line is taken only when the handler reports a response of 1. Otherwise
            // the selected index stays at its previous value, initially 0.
            if (args.Response == 1)
            {
                SelectedLineIndex = args.CurrentLine;
            }
        }

        /// <summary>
        /// Method to process show help button click.
        /// </summary>
        /// <param name="helpId">Identifies the topic to display in the help window</param>
        private void ShowHelpEvent(int helpId)
        {
            var args = new ProcedureListingEventArgs {HelpId = helpId};

            ShowHelp?.Invoke(this, args);
        }

        /// <summary>
        /// Bindable. Dialog title property.
        /// </summary>
        public string DialogTitle
        {
            // The title is a fixed translation key, so it has no setter and raises no change
            // notification.
            get { return L.Instance.__("M_PLIST_TITLE"); }
        }

        private readonly ObservableCollection<string> _procedureCode =
            new ObservableCollection<string>();

        /// <summary>
        /// Bindable. Name of the procedure being listed.
        /// </summary>
        public string ProcedureName
        {
            get { return _procedureName; }
            set
            {
                _procedureName = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Bindable. Collection of procedure code lines.
        /// </summary>
        public ObservableCollection<string> ProcedureCode
        {
            get { return _procedureCode; }
        }

        /// <summary>
        /// Bindable. Index of currently active line of procedure code.
        /// </summary>
        public int SelectedLineIndex
        {
            get { return _selectedLineIndex; }
            set
            {
                _selectedLineIndex = value;
                NotifyPropertyChanged();
            }
        }
    }
}
