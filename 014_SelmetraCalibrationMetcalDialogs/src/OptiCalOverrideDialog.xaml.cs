/*
 * Lets the operator correct the last OptiCal reading, which is shown with its display string and
 * image, and then choose Amend, Replace or Cancel. Every change to CorrectedOptiCalValue
 * recomputes IsCorrectedValueValidFlag for the view to bind to, and the Amend and Replace handlers
 * check validity again and do nothing when the text is invalid. On a valid choice, the typed
 * number and a unit are sent as a new reading result tagged with the last reading's request ID.
 * ReturnValue is then set to 2001 or 2002 and the window closes. Cancel closes with 0, and
 * DialogClosed turns true when the window unloads.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;

using Selmetra.Calibration.Metcal.Helpers;
using Selmetra.Calibration.Metcal;
using Metcal.i18n;
using Selmetra.Calibration.OptiCal;
using Selmetra.Calibration.OptiCal.Helpers;
using System.Windows.Controls;
using System.Threading.Tasks;
using System.Globalization;

namespace Selmetra.Calibration.Metcal.Dialogs
{
    public partial class OptiCalOverrideDialog : Window, INotifyPropertyChanged
    {
        private const uint HELP_ID = 4537;

        // Dialog control values
        private const int OPTICAL_AMEND = 2001;
        private const int OPTICAL_REPLACE = 2002;
        private const int DIALOG_CANCELLED = 0;

        /// <summary>
        /// Starts as cancelled, so a window closed without a button click reports 0.
        /// </summary>
        private int _returnValue = DIALOG_CANCELLED;

        private ImageSource _optiCalImage;
        private string _optiCalCurrentValue;
        private string _optiCalCorrectedValue;
        private bool _isCorrectedValueValid = false;

        /// <summary>
        /// When true, the corrected text may carry a second word, and that word is sent as the
        /// unit.
        /// </summary>
        public bool RequireUnitsCorrection { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public OptiCalOverrideDialog()
        {
            InitializeComponent();
            DataContext = this;

            // Set owner
            if (WindowHelper.MainWindow != null)
            {
                Owner = WindowHelper.MainWindow;
                WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }

            // Programatically bind the dialog events (Activated/ContentRendered/...)
            Activated += delegate  {
                // Keep the window on top
                WindowHelper.BringToTop(this);
                // Disable the close button
                WindowHelper.DisableCloseButton(this);
                // so fields don't show in title bar.
                WindowHelper.RemoveControlBox(this);
            };

            // With no last reading, CurrentOptiCalValue and OptiCalImage stay null.
            if (OptiCal.OptiCal.LastReading != null)
            {
                // RequireUnitsCorrection still holds false here, because object-initializer
                // assignments run after the constructor. Setting it later does not rebuild this
                // string.
                CurrentOptiCalValue = OptiCal.OptiCal.LastReading.ToDisplayString(RequireUnitsCorrection);
                OptiCalImage = OptiCalHelper.BytesToBitmapImage(OptiCal.OptiCal.LastReading.ImageData);
            }
            IsCorrectedValueValidFlag = IsCorrectedValueValid();
        }
        #region Properties

        public int ReturnValue { get { return _returnValue; } }

        public string DialogTitle {
            // Has no setter, and the localized title is looked up from a fixed key on every read.
            get { return L.Instance.__("OPTICAL_OVERRIDE"); }
        }

        public string CurrentOptiCalValue {
            get { return _optiCalCurrentValue; }
            set
            {
                _optiCalCurrentValue = value;
                NotifyPropertyChanged("CurrentOptiCalValue");
            }
        }
        public string CorrectedOptiCalValue
        {
            get { return _optiCalCorrectedValue; }
            set
            {
                _optiCalCorrectedValue = value;
                // The validity flag is updated before the value change is announced, so anything
                // reacting to the value already sees the matching flag.
                IsCorrectedValueValidFlag = IsCorrectedValueValid();
                NotifyPropertyChanged("CorrectedOptiCalValue");
            }
        }

        public bool IsCorrectedValueValidFlag
        {
            get { return _isCorrectedValueValid; }
            private set
            {
                // Returns early when nothing changed, so typing that keeps the same validity
                // raises no notification.
                if (_isCorrectedValueValid == value) { return ; }
                _isCorrectedValueValid = value;
                NotifyPropertyChanged("IsCorrectedValueValidFlag");
            }
        }

        public bool DialogClosed { get; private set; }

        public ImageSource OptiCalImage
        {
            get { return _optiCalImage; }
            set
            {
                _optiCalImage = value;
                NotifyPropertyChanged("OptiCalImage");
            }
        }
        #endregion

        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            // Callers can poll this after showing the dialog to learn that the window has
            // unloaded.
            DialogClosed = true;
        }

        private bool IsCorrectedValueValid()
        {
            MCLogger.Log("IsCorrectedValueValid");
            // Null, empty or whitespace-only text is invalid, and this holds for the initial null
            // value.
            if(string.IsNullOrWhiteSpace(CorrectedOptiCalValue))
            {
                return false;
            }
            var parts = CorrectedOptiCalValue.Trim().Split(
                new char[]{ ' ' }, 
                StringSplitOptions.RemoveEmptyEntries
                );
            // For example, "12.5" passes, and "12.5 mV" passes only when RequireUnitsCorrection is
            // true. "abc" and "1 2 3" fail. Parsing uses the current culture, and the unit word
            // itself is not checked.
            if((parts.Length == 1 || (RequireUnitsCorrection && parts.Length == 2))
                && (double.TryParse(parts[0], NumberStyles.Float, CultureInfo.CurrentCulture, out _)))
            {
                return true;
            }
            return false;
        }

        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {
            // Opens the help system at this dialog's fixed context ID.
            HHInterop.HtmlHelp_HelpContext(HELP_ID);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            MCLogger.Log("btnCancel_Click");
            // Set explicitly even though 0 is the default, in case the field changed earlier.
            _returnValue = DIALOG_CANCELLED;
            Close();
        }

        private void btnReplace_Click(object sender, RoutedEventArgs e)
        {
            MCLogger.Log("btnReplace_Click");
            // Validity is checked again here, so a click made while the text is invalid leaves the
            // dialog open and sends nothing.
            if (!IsCorrectedValueValid())
                return;
            // The returned task is not awaited, so the return value and Close follow at once while
            // the report may still be running.
            ReportCorrectedReadingValue();
            _returnValue = OPTICAL_REPLACE;
            Close();
        }

        private void btnAmend_Click(object sender, RoutedEventArgs e)
        {
            MCLogger.Log("btnAmend_Click");
            if (!IsCorrectedValueValid())
                return;
            ReportCorrectedReadingValue();
            _returnValue = OPTICAL_AMEND;
            Close();
        }

        private async Task ReportCorrectedReadingValue()
        {
            MCLogger.Log("ReportCorrectedReadingValue");
            try
            {
                if (string.IsNullOrWhiteSpace(CorrectedOptiCalValue))
                {
                    return;
                }
                // A correction needs the last reading for its request ID and fallback unit, so
                // nothing is reported without one.
                if(OptiCal.OptiCal.LastReading == null)
                {
                    return;
                }
                var parts = CorrectedOptiCalValue.Trim().Split(
                    new char[] { ' ' },
                    StringSplitOptions.RemoveEmptyEntries
                    );
                if(parts.Length == 0)
                {
                    return;
                }
                // The value is sent as the typed text, not as the parsed number.
                var newValue = parts[0];
                string newUnit;
                if (RequireUnitsCorrection)
                {
                    // For "3.2 V", Value is "3.2" and Unit is "V". For "3.2" alone, the unit of
                    // the last reading is kept.
                    newUnit = parts.Length < 2 ? OptiCal.OptiCal.LastReading.Unit : parts[1];
                }
                else
                {
                    newUnit = OptiCal.OptiCal.LastReading.Unit;
                }
               
                var report = new OptiCalReadingResult()
                {
                    Value = newValue,
                    Unit = newUnit,
                    RequestId = OptiCal.OptiCal.LastReading.RequestId
                };

                await OptiCal.OptiCal.ReportReadingResultAsync(false, report);
            }
            catch(Exception e)
            {
                // Failures are only logged and not rethrown, so the dialog closes with its chosen
                // return value either way.
                MCLogger.Log(e, true);
            }
        }
    }
}
