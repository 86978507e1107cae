/*
 * A dialog that offers Advance and Terminate buttons, stores the clicked choice as an integer and
 * hands it back through ReturnValue after the window closes. DialogTitle and Message are
 * change-notifying properties, and the window is its own binding source. When a main window
 * exists, the dialog is owned by it and placed 20 units below and right of its top-left corner.
 * Each activation again applies bring-to-top and removes the close button and control box.
 */
using Selmetra.Calibration.Metcal.Helpers;
using Metcal.i18n;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Selmetra.Calibration.Metcal.Dialogs
{
    public partial class MeterDialog : Window, INotifyPropertyChanged
    {
        private const int None = 0;
        private const int Advance = 210;
        private const int Terminate = 205;

        /// <summary>
        /// Holds 0 (None) until a button is clicked, so closing the window any other way leaves
        /// ReturnValue at 0.
        /// </summary>
        private int _returnValue;
        private string _dialogTitle = "";
        private string _message = "";

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MeterDialog()
        {
            InitializeComponent();
            // XAML bindings resolve against this instance, so DialogTitle and Message updates
            // reach the view through PropertyChanged.
            DataContext = this;

            // Set owner
            if (WindowHelper.MainWindow != null)
            {
                this.Owner = WindowHelper.MainWindow;
                this.Top = WindowHelper.MainWindow.Top + 20;
                this.Left = WindowHelper.MainWindow.Left + 20;
            }

            // Programatically bind the dialog events (Activated/ContentRendered/...)
            Activated += delegate
            {
                // Keep the window on top
                WindowHelper.BringToTop(this);

                // Disable the close button
                WindowHelper.DisableCloseButton(this);

                // so fields don't show in title bar.
                WindowHelper.RemoveControlBox(this);
            };

            // Focus moves only after the content has rendered, so keyboard input starts on
            // Advance.
            ContentRendered += delegate { btnAdvance.Focus(); };

            btnAdvance.Click += delegate
            {
                // The choice is stored before Close, so ReturnValue still reads 210 after the
                // window is gone.
                _returnValue = MeterDialog.Advance;
                Close();
            };

            btnTerminate.Click += delegate
            {
                _returnValue = MeterDialog.Terminate;
                Close();
            };
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Implements the INotifyPropertyChanged interface.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Implements the INotifyPropertyChanged interface.
        /// </summary>
        /// <param name="propertyName"></param>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public int ReturnValue {
            get {
                // Pending dispatcher work runs first, so a click that is still queued can set
                // _returnValue before it is read.
                EventProcessing.WpfDoEvents(); // updates values
                return _returnValue; 
            }
        }

        public string DialogTitle
        {
            get { return _dialogTitle; }
            set
            {
                _dialogTitle = value;
                NotifyPropertyChanged("DialogTitle");
            }
        }

        public string Message
        {
            // Only the value that is read is trimmed. The stored text keeps its surrounding
            // whitespace.
            get { return _message.Trim(); }
            set
            {
                _message = value;
                NotifyPropertyChanged();
            }
        }
        #endregion
    }
}
