using System.IO;
using System.Windows;
using System.Windows.Controls;
using Metcal.i18n;
using Microsoft.Win32;
using Selmetra.Calibration.Metcal.Interfaces;

namespace Selmetra.Calibration.Metcal.Dialogs
{
    /// <summary>
    /// Shows the licence counts and the workstations holding a licence as the runtime's storage
    /// reports them; applies licence data from a file and releases a workstation's licence
    /// through the runtime.
    /// </summary>
    public partial class LicensesDialog : Window
    {
        private readonly IRunTimeApp _app;

        public LicensesDialog(IRunTimeApp app)
        {
            _app = app;
            InitializeComponent();
            Title = L.Instance.__("Manage_Licenses");
            LoadLicenses();
        }

        private void LoadLicenses()
        {
            CountsText.Text = string.Format("{0}: {1}   {2}: {3}   {4}: {5}",
                L.Instance.__("Total"), _app.GetTotalLicenseCount(),
                L.Instance.__("In_Use"), _app.GetLicensesInUseCount(),
                L.Instance.__("Available"), _app.GetAvailableLicenseCount());
            LicensesInUse.ItemsSource = _app.GetAllLicensesInUse();
        }

        private void LicensesInUse_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ReleaseButton.IsEnabled = LicensesInUse.SelectedItem != null;
        }

        private void Apply_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFileDialog();
            if (dialog.ShowDialog(this) != true)
            {
                return;
            }

            if (!_app.ApplyLicenses(File.ReadAllText(dialog.FileName)))
            {
                MCMessageBox.ShowErrorDialog("ERROR_APPLYING_LICENSES", this);
            }
            LoadLicenses();
        }

        private void Release_Click(object sender, RoutedEventArgs e)
        {
            var license = (LicenseInUse)LicensesInUse.SelectedItem;
            if (!_app.ForceReleaseLicense(license.Workstation))
            {
                MCMessageBox.ShowErrorDialog("ERROR_RELEASING_LICENSE", this);
            }
            LoadLicenses();
        }
    }
}
