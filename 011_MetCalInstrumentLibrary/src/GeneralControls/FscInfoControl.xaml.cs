using Selmetra.Calibration.Communications;
using System;
using System.Linq;
using System.Windows.Controls;

namespace MetCalInstrumentLibrary.GeneralControls
{
    /// <summary>
    /// Interaction logic for FscInfoControl.xaml
    /// </summary>
    public partial class FscInfoControl : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// PropertyChanged event handler.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A property has changed. (This will notify controls that the property has changed.)
        /// </summary>
        /// <param name="propertyName">Name of the property. (Leave blank to use the caller method name.)</param>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName]String propertyName = "")
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #region Public Member(s) - Constructor(s) ******************************************************************

        /// <summary>
        /// Initializes a new instance of the <see cref="FscInfoControl"/> class.
        /// </summary>
        public FscInfoControl()
        {
            this.InitializeComponent();

            // The XAML binds to FscInfo on this control itself, so the control acts as its own
            // data context.
            DataContext = this;

        }

        #endregion Public Member(s) - Constructor(s)

        #region Public Member(s) - Method(s) ***********************************************************************

        /// <summary>
        /// Updates the text box with the current FSC information.
        /// </summary>
        /// <param name="remoteInterface">The instrument Remote Interface.</param>
        public void UpdateFscInfo(RemoteInterface remoteInterface)
        {
            this.FscInfo = Metcal.FscInfo.GetFscInfo(remoteInterface);
        }

        /// <summary>
        /// Removes an item from the FSC information.
        /// </summary>
        /// <param name="fscItem">The item to remove.</param>
        public void RemoveFscItem(string fscItem)
        {
            // Only an entry that matches the item exactly is blanked out, so "A" removed from
            // "A1, B" leaves "A1, B".
            string fi = string.Join(", ", Array.ConvertAll(this.FscInfo.Split(fscDelim), p => p.Trim()).Where(x => x != fscItem.Trim()));

            if (!string.IsNullOrWhiteSpace(fi))
            {
                // Splitting, trimming and dropping blank entries closes the gap the removal left,
                // so "X, , Y" becomes "X, Y".
                string[] items = Array.ConvertAll(fi.Split(fscDelim), p => p.Trim()).Where(x => !string.IsNullOrWhiteSpace(x)).ToArray();

                // The list is rebuilt with the same ", " separator that AddFscItem uses, which
                // keeps later adds and removes consistent.
                this.FscInfo = string.Join(", ", items);
            }
            else
            {
                this.FscInfo = string.Empty;
            }
        }

        /// <summary>
        /// Adds an item to the FSC information.
        /// </summary>
        /// <param name="fscItem">The item to add.</param>
        public void AddFscItem(string fscItem)
        {
            if (!string.IsNullOrWhiteSpace(fscItem))
            {
                // The duplicate test compares whole entries, so an item that is only part of an
                // existing one is still added.
                if (!Array.ConvertAll(this._fscInfo.Split(fscDelim), p => p.Trim()).Contains(fscItem.Trim()))
                {
                    // An empty list takes the item alone, which avoids a leading ", "; otherwise
                    // the item is appended with the separator.
                    this.FscInfo = string.IsNullOrWhiteSpace(this._fscInfo) ? fscItem : this._fscInfo + ", " + fscItem;
                }
            }
        }

        #endregion Public Member(s)

        #region Private Member(s) **********************************************************************************

        #region Field(s)

        private const char fscDelim = ',';
        private string _fscInfo = string.Empty;

        #endregion Field(s)

        #region Property(s)

        /// <summary>
        /// Gets or sets the FSC information.
        /// </summary>
        public string FscInfo
        {
            get { return this._fscInfo; }
            set
            {
                // Null stays null here, and the Replace and Contains calls in the add and remove
                // methods need a non-null value.
                this._fscInfo = value?.Trim();

                NotifyPropertyChanged();
            }
        }

        #endregion Property(s)

        #endregion Private Member(s)


    }
}
