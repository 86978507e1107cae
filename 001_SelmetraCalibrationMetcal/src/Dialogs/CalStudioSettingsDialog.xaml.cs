/*
 * Modal settings dialog that edits two CalStudio values, a push on/off flag and a key, held by the
 * shared MetcalConfigurationManager. The constructor copies both values into fields, and the
 * window binds to them by using itself as DataContext. OK validates the key when push is on,
 * writes both values back to the manager and saves each key. Cancel closes without writing
 * anything.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Interop;
using Metcal.i18n;
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Configuration.Enums;
using Selmetra.Calibration.Metcal.Helpers;
using Selmetra.Calibration.Metcal.Interfaces;
using Selmetra.Calibration.Metcal.McRegistry;

namespace Selmetra.Calibration.Metcal.Dialogs
{
    public partial class CalStudioSettingsDialog : INotifyPropertyChanged
    {

        private const int HELP_TOPIC_ID = 4536;

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Shared configuration singleton. It is read only in the constructor and written only in
        /// Ok_Click.
        /// </summary>
        private readonly MetcalConfigurationManager _mcm = MetcalConfigurationManager.Instance;
        private readonly IRunTimeApp _app;

        private bool _enablePush = false;
        private string _keyValue = "";

        public CalStudioSettingsDialog(IRunTimeApp app)
        {
            _app = app;

            // The dialog edits these copies, so the manager keeps its old values until Ok_Click
            // gets past validation.
            _enablePush = _mcm.CalStudioEnablePush;
            _keyValue = _mcm.CalStudioKeyValue;

            InitializeComponent();
            this.Owner = WindowHelper.MainWindow;
            this.DataContext = this;                
            this.Title = L.Instance.__("CALSTUDIO_SETTINGS");
            
            // This handler runs on every activation of the window, not only the first one.
            this.Activated += (object source, EventArgs args) =>
            {
                WindowHelper.BringToTop(this);
                WindowHelper.RemoveControlBox(this);
            };
        }

        public string KeyValue
        {
            get { return _keyValue; }
            set 
            { 
                _keyValue = value;
                this.NotifyPropertyChanged("KeyValue");
            }
        }

        public bool EnablePush
        {
            get { return _enablePush; }
            set 
            {
                _enablePush = value;
                this.NotifyPropertyChanged("EnablePush");
            }
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            // The key is checked only when push is enabled. With push off, any key text, including
            // an empty one, is saved unchanged.
            if (_enablePush)
            {
                // Blank or whitespace-only keys are rejected before ValidateCalStudioKey is ever
                // called.
                if (String.IsNullOrWhiteSpace(_keyValue) || !CalStudioStorage.ValidateCalStudioKey(_keyValue))
                {
                    MCMessageBox.ShowErrorDialog("CALSTUDIO_REQUIRES_VALID_KEY_VALUE");
                    return;
                }
            }

            _mcm.CalStudioEnablePush = EnablePush;
            _mcm.CalStudioKeyValue = KeyValue;

            // Because of the short-circuit ||, a failed first save skips the second. On either
            // failure the manager's properties already hold the new values and the dialog stays
            // open.
            if (!_mcm.SaveSetting(MetcalIniKey.CalStudioEnablePush) ||  !_mcm.SaveSetting(MetcalIniKey.CalStudioKeyValue))
            {
                MCMessageBox.ShowErrorDialog("ERROR_WRITING_CALSTUDIO_SETTINGS");
                return;
            }

            // Setting DialogResult makes ShowDialog return true to the caller before the window
            // closes.
            DialogResult = true;
            Close();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog returns false, and nothing has been written to the manager.
            DialogResult = false;
            Close();
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            WindowInteropHelper interopHelper = new WindowInteropHelper(this);
            // EnsureHandle creates the native window handle if it does not exist yet, so ShowHelp
            // receives a usable handle.
            interopHelper.EnsureHandle();
            _app.ShowHelp(interopHelper.Handle, HELP_TOPIC_ID);
        }
    }
}
