/*
 * Edits a JSON settings object in a grid: each property ExportSettingFactory can represent becomes
 * a row, GetSettings rebuilds the object from the rows over a copy, and OK runs that rebuild to
 * validate before closing.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using MetConnect.Export.Factories;
using Metcal.i18n;
using Newtonsoft.Json.Linq;
using Selmetra.Calibration.Metcal.Dialogs;
using Selmetra.Calibration.Metcal.Interfaces;

namespace MetConnect.Export.Views
{
    /// <summary>
    /// Edits the text, number and yes/no values of the export settings; other values are kept as
    /// they are. OK checks every value against its kind; GetSettings gives the edited settings.
    /// </summary>
    public partial class ExportSettingsDialog : Window
    {
        private readonly JObject _settings;
        private readonly ObservableCollection<ExportSetting> _rows;

        public ExportSettingsDialog(IRunTimeApp app, JObject settings)
        {
            _settings = settings;
            // Properties the factory returns null for get no row and pass through GetSettings
            // untouched.
            _rows = new ObservableCollection<ExportSetting>(settings.Properties().Select(ExportSettingFactory.Create).Where(s => s != null));
            InitializeComponent();
            Title = L.Instance.__("Export_Settings");
            SettingsGrid.ItemsSource = _rows;
        }

        public JObject GetSettings()
        {
            var result = (JObject)_settings.DeepClone();
            // Clearing every represented key first makes the rows their only source, so a row with
            // a blank name drops its key.
            foreach (var property in _settings.Properties().Where(p => ExportSettingFactory.Create(p) != null))
            {
                result.Remove(property.Name);
            }
            foreach (var row in _rows.Where(r => !string.IsNullOrWhiteSpace(r.Name)))
            {
                // Names are trimmed (" Port " writes Port); two rows with the same trimmed name
                // leave the later one's value.
                result[row.Name.Trim()] = ExportSettingFactory.ToJson(row);
            }
            return result;
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            // Pushes a cell still being edited into its row before conversion.
            SettingsGrid.CommitEdit();
            try
            {
                // The result is discarded; the call only checks that every row converts.
                GetSettings();
            }
            catch (FormatException)
            {
                MCMessageBox.ShowErrorDialog("INVALID_VALUE", this);
                return;
            }
            DialogResult = true;
        }
    }
}
