using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace MetCalInstrumentLibrary.GeneralControls
{
    /// <summary>
    /// Control to show/hide asset data.
    /// Dependency properties for toggle button property.
    /// </summary>
    public partial class ToggleAssetInfoControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Toggle button checked property
        /// default is false
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked",
            typeof(bool), typeof(ToggleAssetInfoControl), new UIPropertyMetadata(false));

        /// <summary>
        /// Stored and raised but not bound in the control's own XAML.
        /// </summary>
        private string _labelText = string.Empty;
        private string _optionText = string.Empty;        
        private Visibility _labelVisibility;
        private GridLength _column1Width;

        /// <summary>
        /// Property changed event for bound properties.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Flag to set when content is being edited
        /// </summary>
        public bool IsEditing { get; set; }

        /// <summary>
        /// Toggled property for the control.
        /// </summary>
        [Description("Toggled Property for Asset Info Control.")]
        [Category("Toggle Option")]
        [DefaultValue(false)]
        public bool IsChecked
        {
            // Reading the value through GetValue keeps bindings and the dependency property in
            // step.
            get { return (bool)GetValue(IsCheckedProperty); }
            set
            {
                // The change callback registered in the constructor fires on this SetValue, and so
                // does PropertyChanged.
                SetValue(IsCheckedProperty, value);
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// grid horizontal dimension.
        /// </summary>
        public GridLength Column1Width
        {
            get
            {
                return _column1Width;
            }
            set
            {
                _column1Width = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Holds the asset number and sends/receives back to instrument.
        /// </summary>
        public string AssetNumber
        {
            get
            {
                return assetInfoCtrl.AssetNumber;
            }
            set
            {
                assetInfoCtrl.AssetNumber = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Sets visibility property on asset control. 
        /// When true control is visible; false control is hidden.
        /// </summary>
        public Visibility ShowLabel
        {
            get
            {
                return _labelVisibility;
            }
            set
            {
                _labelVisibility = value;
                // Passed through to the inner asset control, which decides how the label is shown.
                assetInfoCtrl.LabelVisible = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Label to set on asset control
        /// </summary>
        public string LabelText
        {
            get
            {
                return _labelText;
            }
            set
            {
                _labelText = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Text to set on toggle button. 
        /// </summary>
        public string OptionText
        {
            get
            {
                return _optionText;
            }
            set
            {
                _optionText = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Notifies the toggle button and the asset information about the IsChecked property changing.
        /// </summary>
        private void RegisterIsCheckedChangeNotification()
        {
            // Watches IsChecked through the property system, so a change made by a binding or by
            // SetValue reaches Option_Checked too, not only one made by a click on the button.
            var dpd = DependencyPropertyDescriptor.FromProperty(IsCheckedProperty, typeof(ToggleAssetInfoControl));
            // Adding a value-changed handler through a DependencyPropertyDescriptor creates a
            // strong reference from the property system to this control, so it is removed when
            // the control is unloaded and added again when it is loaded.
            dpd.RemoveValueChanged(this, Option_Checked);
            dpd.AddValueChanged(this, Option_Checked);
        }

        /// <summary>
        /// Stops the IsChecked change notification so the property system no longer holds this control.
        /// </summary>
        private void UnregisterIsCheckedChangeNotification()
        {
            var dpd = DependencyPropertyDescriptor.FromProperty(IsCheckedProperty, typeof(ToggleAssetInfoControl));
            dpd.RemoveValueChanged(this, Option_Checked);
        }

        #region Observable/Property changed methods
        /// <summary>
        /// Provides notification to connected clients (GUI) that property has been changed.
        /// </summary>
        /// <param name="propertyName">Name of the property that has changed and is used to search for data update.</param>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion


        /// <summary>
        /// Constructor used by C#.
        /// </summary>
        public ToggleAssetInfoControl()
        {
            InitializeComponent();
            this.DataContext = this;
            Column1Width = new GridLength(140);
            // Registered after InitializeComponent, so the XAML Checked handler and this callback
            // both call Option_Checked on a check.
            RegisterIsCheckedChangeNotification();
            Loaded += (s, e) => RegisterIsCheckedChangeNotification();
            Unloaded += (s, e) => UnregisterIsCheckedChangeNotification();
        }

        /// <summary>
        /// Handles the toggle button being checked or the IsChecked property changing.
        /// </summary>
        public void Option_Checked(object sender, EventArgs e)
        {            
        }
    }
}
