/*
 * Exposes the IEEE demo prompt setting as a bindable property stored in the shared configuration
 * manager singleton. The control binds to itself, writes go straight into the manager, and a
 * revert in the manager makes every binding re-read. Validation always passes and discard restore
 * does nothing.
 */
using Selmetra.Calibration.Metcal.Configuration;
using Metcal;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Controls;

namespace MetCalOptions
{
    /// <summary>
    /// Interaction logic for DemoModeControl.xaml
    /// </summary>
    public partial class DemoModeControl : System.Windows.Controls.UserControl, IMetCalOptionsControl, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        //---------- Private properties ----------

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private bool _controlEnabled;
        private StringBuilder _errMsg = new StringBuilder();
        /// <summary>
        /// Singleton instance, also used by the other options controls, so a revert raised in it
        /// reaches each of them.
        /// </summary>
        private MetcalConfigurationManager _mcm = MetcalConfigurationManager.Instance;


        //---------- Constructor ----------
        public DemoModeControl()
        {
            InitializeComponent();
            this.DataContext = this;
            _mcm.ChangesReverted += mcm_ChangesReverted;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so bindings and the revert subscription
        /// exist before the enabled flag is stored.
        /// </summary>
        public DemoModeControl(bool isEnabled)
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



        public bool EnablePromptForIEEEAddress
        {
            get
            {
                return _mcm.IEEEDemoPrompt;
            }
            set
            {
                _mcm.IEEEDemoPrompt = value;
                NotifyPropertyChanged();
            }
        }

        #region IMetCalOptionsControl
        public bool DoValidation()
        {
            return true;
        }
        public void DoRestoreAfterDiscard()
        {

        }

        #endregion

        private void mcm_ChangesReverted(object sender, EventArgs e)
        {
            // A null property name tells WPF that all properties changed, so the bound view
            // re-reads the reverted value from the manager.
            NotifyPropertyChanged(null);
        }
    }
}
