using Selmetra.Calibration.Communications;
using Selmetra.Calibration.Metcal.Dialogs;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Metcal;
using Metcal.i18n;
using System.Linq;
using Selmetra.Calibration.Metcal.Configuration;

namespace MetCalInstrumentLibrary.GeneralControls
{
    /// <summary>
    /// Interaction logic for AssetInfoControl.xaml
    /// </summary>
    public partial class AssetInfoControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// PropertyChanged event handler.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public delegate void AssetIntervalChangedEventHandler(object sender, Selmetra.Calibration.Metcal.AssetIntervalInfo e);
        public event AssetIntervalChangedEventHandler AssetIntervalChangedEvent;

        #region Field(s) *******************************************************************************************

        private bool _isEditing = false;
        private string _assetNumber = string.Empty;
        private Visibility _labelVisibility;
        private Brush _assetNumberForeground = ValidAssetNumberForeground;
        
 
        public static readonly Brush ValidAssetNumberForeground = Brushes.Black;
        public static readonly Brush InvalidAssetNumberForeground = Brushes.Red;

        #endregion Field(s) 

        #region Public Member(s) - Constructor(s) ******************************************************************

        /// <summary>
        /// Initializes a new instance of the <see cref="AssetInfoControl"/> class.
        /// </summary>
        public AssetInfoControl()
        {
            this.InitializeComponent();

            //Determine their visibility
            this.EditAssetInfoVisibility = Metcal.RunTime.UseMetConnect ? Visibility.Visible : Visibility.Collapsed;
            // These two properties do not raise change notification, so they must be set before
            // the bindings read them here in the constructor.
            this.SelectAssetBarcodeVisibility = Metcal.RunTime.UseMetTeam ? Visibility.Visible : Visibility.Collapsed;

            // The bindings for AssetNumber, the foreground and the button visibilities all resolve
            // against this control.
            DataContext = this;

            //When the asset number input box gets the keyboard focus, select all the text in the box
            assetNum.GotKeyboardFocus += (source, args) =>
                                        {
                                            (source as TextBox)?.SelectAll();
                                        };

            //When the asset number input box gets the mouse capture, select all the text in the box
            assetNum.GotMouseCapture += (source, args) =>
                                        {
                                            (source as TextBox)?.SelectAll();
                                        };
        }

        #endregion Public Member(s) - Constructor(s)


        #region Public Member(s) - Method(s) ***********************************************************************

        /// <summary>
        /// Sets the is editing value.
        /// </summary>
        /// <param name="value">The is editing value.</param>
        public void SetIsEditing(bool value)
        {
            this._isEditing = value;
        }
        #endregion Public Member(s) - Method(s)

        #region Public  Member(s) - Property(ies) ******************************************************************

        #region Visibility

        /// <summary>
        /// Gets or sets the label visibility of the Control.
        /// </summary>
        public Visibility LabelVisible
        {
            get { return this._labelVisibility; }
            set
            {
                this._labelVisibility = value;

                NotifyPropertyChanged();
            }
        }

        public Visibility EditAssetInfoVisibility { get; set; }

        public Visibility SelectAssetBarcodeVisibility { get; set; }
        #endregion Visibility 

        /// <summary>
        /// Gets or sets the Foreground brush of the Asset Number.
        /// </summary>
        public Brush AssetNumberForeground
        {
            get
            {
                return this._assetNumberForeground;
            }
            set
            {
                this._assetNumberForeground = value;

                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the asset number.
        /// </summary>
        public string AssetNumber
        {
            get
            {
                return this._assetNumber;
            }
            set
            {
                // The database check runs only under UseMetTeam and only when the raw text
                // differs. The comparison uses the untrimmed value, so " A1" against a stored "A1"
                // still counts as a change. A null value throws at this point.
                bool valueChanged = Metcal.RunTime.UseMetTeam && !value.Equals(this._assetNumber);
                
                // The stored number is always trimmed, so a lookup or an empty check never sees
                // surrounding spaces.
                this._assetNumber = value.Trim();
           
                NotifyPropertyChanged();

                if (valueChanged)
                {
                    //Check to see if the asset number is in the database
                    if (!string.IsNullOrWhiteSpace(this._assetNumber))
                    {
                        // The due date comes back boxed, and it is unboxed to DateTime only when
                        // the lookup succeeds.
                        if (Metcal.ConfiguredInstruments.GetAssetCalDueDate(this._assetNumber, out ValueType calDueDate))
                        {
                            CheckAssetCalibration((DateTime)calDueDate, this._assetNumber);
                        }
                        else
                        {
                            // An unknown asset is shown in red, and the bad number is kept so the
                            // user can see and correct it.
                            this.AssetNumberForeground = InvalidAssetNumberForeground;

                            MCMessageBox.ShowDialog(string.Format(L.Instance.__("E_ASSET_NOT_FOUND_IN_DB"), this._assetNumber), L.Instance.__("Error"));
                        }
                    }
                    else
                    {
                        // Clearing the number resets the colour, so an earlier red error does not
                        // stay visible on an empty box.
                        this.AssetNumberForeground = ValidAssetNumberForeground;
                    }
                }
            }
        }

        #endregion Property(ies)


        #region Event Member(s) - Method(s) ************************************************************************

        /// <summary>
        /// A property has changed. (This will notify controls that the property has changed.)
        /// </summary>
        /// <param name="propertyName">Name of the property. (Leave blank to use the caller method name.)</param>
        private void NotifyPropertyChanged([CallerMemberName]String propertyName = "")
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// UserControl is loaded.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

            try
            {
                // Initial focus is given only when the control instance is named
                // "assetInfoControl", ignoring case. Any exception during focusing is swallowed so
                // loading is not interrupted.
                if (this.Name != null && this.Name.Equals("assetInfoControl", StringComparison.InvariantCultureIgnoreCase))
                {
                    //Set focus to asset num text box
                    assetNum.Focus();
                }

                
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Call back when the asset number text box is enabled/disabled.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private void AssetNum_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            //When the control is enabled/disabled for the first time, just ignore the call back.
            //This is because the earlier used value will be preserved even though the parent control specified other values.
            //This occurs because the control's value is not updated by the parent control when the asset Enable/disable. 
            if (this.IsLoaded && !assetNum.IsEnabled)
            {
                //Clear the asset number.
                this.AssetNumber = string.Empty;
            }
        }

        /// <summary>
        /// Selects the asset barcode for a forward calibration 
        /// </summary>
        private string SelectAssetBarcode(out DateTime calDueDate)
        {
            // The due date is unboxed with no null check, so the selection call must always supply
            // a DateTime.
            string ret = Metcal.ConfiguredInstruments.SelectAssetBarcode(out ValueType ccd);
            //Set the return value
            calDueDate = (DateTime)ccd;
         
            return ret;
        }
   
        /// <summary>
        /// Edits the asset num.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void EditAssetNum_Click(object sender, RoutedEventArgs e)
        {
            // If using MET/CONNECT, call the MET/CONNECT web service to retrieve the latest asset information. 
            if (Metcal.RunTime.UseMetConnect)
            {
                if (!string.IsNullOrWhiteSpace(this.AssetNumber))
                {
                    // The event is raised only when interval information was returned, and a null
                    // result leaves subscribers untouched.
                    var assetInfo = Metcal.AssetsInfo.GetAssetIntervalInfo(this.AssetNumber);
                    if (!(assetInfo is null))
                    {
                        this.OnAssetIntervalChanged(assetInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Call back when a key is pressed over the asset number.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void assetNum_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Handling Return here stops the default key action and moves focus to the next
            // control instead. Losing focus commits the LostFocus binding, which runs the asset
            // check.
            if (e.Key == Key.Return)
            {
                e.Handled = true;

                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement uie = sender as UIElement;
                if (uie != null)
                {
                    uie.MoveFocus(request);
                }
            }
        }

        /// <summary>
        /// Selects the asset number from a barcode.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void SelectAssetBarcode_Click(object sender, RoutedEventArgs e)
        {
            if (Metcal.RunTime.UseMetTeam)
            {
                string assetNumber = this.SelectAssetBarcode(out DateTime calDueDate);
                if (!string.IsNullOrWhiteSpace(assetNumber))
                {
                    this.AssetNumber = assetNumber;
                }
            }
        }

        /// <summary>
        /// Raises the asset interval changed event.
        /// </summary>
        /// <param name="e">The <see cref="Selmetra.Calibration.Metcal.AssetIntervalInfo"/> instance containing the event data.</param>
        private void OnAssetIntervalChanged(Selmetra.Calibration.Metcal.AssetIntervalInfo e)
        {
            this.AssetIntervalChangedEvent?.Invoke(this, e);
        }

        /// <summary>
        /// If the asset calibration is out of cal, notify the user and allow him/her to decide whether continue or not
        /// </summary>
        /// <param name="calDueDate">The calibration due date of the asset.</param>
        /// <param name="assetNumber">The asset number.</param>
        private void CheckAssetCalibration(DateTime calDueDate, string assetNumber)
        {

            if (MetcalConfigurationManager.Instance.InCalibrationRequired)
            {
                string errMsg = string.Empty;
                // DateTime.MinValue means the asset has no calibration services at all. It is
                // tested before the overdue case because MinValue would also fall before Now.
                if (calDueDate == DateTime.MinValue)
                {
                    errMsg = "NO_CAL_SERVICES";
                }
                else if (calDueDate < DateTime.Now)
                {
                    errMsg = "ASSET_OUT_OF_CAL";
                }

                if (!string.IsNullOrWhiteSpace(errMsg))
                {
                    this.AssetNumberForeground = InvalidAssetNumberForeground;

                    //Display an error
                    MCMessageBox.ShowDialog(
                        L.Instance.__(errMsg) + $" ({L.Instance.__("M_CE_SC_ASSET_NUMBER")} {assetNumber})",
                        L.Instance.__("Error"));
                    // The return keeps the red colour set above, so the valid colour below is
                    // skipped.
                    return;
                }

            }

            // When in-calibration is not required, every found asset is shown as valid whatever
            // its due date.
            this.AssetNumberForeground = ValidAssetNumberForeground;
        }

        #endregion Event Member(s)

    }
}
