using Selmetra.Calibration.Metcal.Helpers;
using Metcal.i18n;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;


namespace Selmetra.Calibration.Metcal.Dialogs
{
    public partial class PleaseWaitWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// These fields hold i18n keys, not display text; the getters translate them through
        /// L.Instance on every read.
        /// </summary>
        private string _dialogTitleKey = "M_PLEASEWAIT_TITLE";
        private string _messageKey = "";
        private string _abortButtonTextKey = "WPFBTN_ABORT";

        /// <summary>
        /// Only value ReturnValue can take besides zero; zero means the window closed without the
        /// abort button.
        /// </summary>
        private const int Abort = 1;

        private int _returnValue;

        private bool _showAbortButton;
        /// <summary>
        /// if false, progressbar is hidden
        /// </summary>
        private bool _showProgressBar;     // default
        /// <summary>
        /// if false, progressbar is a "fill meter", otherwise it's a scanning block
        /// </summary>
        private bool _continualScroll;
        /// <summary>
        /// progressbar percentage complete
        /// </summary>
        private double _percentComplete;

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="parent">owner window</param>
        public PleaseWaitWindow(Window parent)
        {
            InitializeComponent();
            DataContext = this;
            // Owner is required because the XAML centres the window on its owner.
            Owner = parent;

            // Programatically bind the window events (Closing/Closed/Activated/...)
            Activated += delegate
            {
                // Keep the window on top
                WindowHelper.BringToTop(this);

                // Disable the close button
                WindowHelper.DisableCloseButton(this);

                // so fields don't show in title bar.
                WindowHelper.RemoveControlBox(this);
            };

            btnAbort.Click += delegate
            {
                // Abort is recorded before Close so a caller reading ReturnValue after the window
                // closes sees it.
                _returnValue = PleaseWaitWindow.Abort;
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

        #endregion

        public int ReturnValue { get { return _returnValue; } }

        public string DialogTitle
        {
            get { return L.Instance.__(_dialogTitleKey); }
            set {
                // A null or empty title keeps the previous key, so the title falls back to the
                // default please-wait key.
                _dialogTitleKey = string.IsNullOrEmpty(value) ? _dialogTitleKey : value;
                NotifyPropertyChanged("DialogTitle"); ;
            }
        }

        public string Message
        {
            get { return L.Instance.__(_messageKey); }
            // Unlike DialogTitle, an empty or null key is stored as given.
            set { _messageKey = value; NotifyPropertyChanged("Message"); }
        }

        public string AbortButtonText
        {
            get { return L.Instance.__(_abortButtonTextKey); }
            set { _abortButtonTextKey = value; NotifyPropertyChanged("AbortButtonText"); }
        }


        public Visibility ProgressBarVisibility
        {
            // Computed from the flag, so every change to the flag must raise a notification for
            // this name, as ShowProgressBar does.
            get { return _showProgressBar == true ? Visibility.Visible : Visibility.Collapsed; }
        }

        public Visibility AbortButtonVisibility
        {
            get { return _showAbortButton == true ? Visibility.Visible : Visibility.Collapsed; }
        }

        public double PercentComplete
        {
            get { return _percentComplete; }
        }

        public bool ContinualScroll
        {
            get { return _continualScroll; }
        }

        ////////////////////////////////////////////////////////////////////
        //
        //  Function: ShowProgressBar
        //
        //  Input:
        //    show - show or hide the progressbar
        //    isContinualScroll, are we scrolling back and forth infinitely, or filling?
        //
        //  Output:   none 
        //
        //  Description: Include a progressbar with two flavors
        //
        /////////////////////////////////////////////////////////////////////
        public void ShowProgressBar(bool show = true, bool isContinualScroll = true)
        {
            _showProgressBar = show;
            // Both names are raised because the XAML binds Visibility and IsIndeterminate
            // separately.
            NotifyPropertyChanged(@"ProgressBarVisibility");

            _continualScroll = isContinualScroll;
            NotifyPropertyChanged(@"ContinualScroll");
        }

        ////////////////////////////////////////////////////////////////////
        //
        //  Function: UpdatePercentComplete
        //
        //  Input:
        //    percent - percent complete <=> update the status bar's status
        //
        //  Output: none
        //
        //  Description: On filling progressbars, this will update the status
        //
        /////////////////////////////////////////////////////////////////////
        public void UpdatePercentComplete(double percent)
        {
            // The bar runs from 0 to 100, so percent is expected in that range; it only shows
            // while ContinualScroll is false, since the indeterminate style ignores Value.
            _percentComplete = percent;
            NotifyPropertyChanged("PercentComplete");
        }

        ////////////////////////////////////////////////////////////////////
        //
        //  Function: ShowButton
        //
        //  Input:
        //    show - show or hide the abort button
        //    text - change the abort button text
        //
        //  Output: none
        //
        //  Description: Include / hide the abort button
        //
        /////////////////////////////////////////////////////////////////////
        public void ShowButton(bool show = true, string text = "")
        {
            _showAbortButton = show;
            NotifyPropertyChanged("AbortButtonVisibility");

            if(show)
            {
                // An empty text keeps the current key, so ShowButton() with no text retains the
                // abort label.
                text = string.IsNullOrEmpty(text) ? _abortButtonTextKey : text;

                _abortButtonTextKey = text;
                // Label text changes only when the button is shown; hiding leaves the key
                // untouched.
                NotifyPropertyChanged("AbortButtonText");
            }
        }

        // When the Abort button is visible, the dialog waits for 
        // operator interaction and the sounds needs to stop.
        private void StopBeeper(bool forceStop)
        {
            Beeper.Instance.Stop(forceStop);
        }

        /// <summary>
        /// Beeps only when the abort button is already visible at load, so ShowButton must be
        /// called before the window is shown to get the alert.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (AbortButtonVisibility == Visibility.Visible)
            {
                Beeper.Instance.Beep();
            }
        }

        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            // Stops with forceStop false each time the window unloads, whether or not it beeped.
            StopBeeper(false);
        }
    }
}
