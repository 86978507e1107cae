using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Selmetra.Calibration.Metcal.Configuration.Enums;
using Selmetra.Calibration.Metcal.Helpers;
using MetCalOptions.Helpers;
using L = Metcal.i18n.L;

namespace MetCalOptions
{
    /// <summary>
    /// An option area showing its settings as one label and text box a line; a typed value goes
    /// to the configuration manager at once, so the dialog sees the change.
    /// </summary>
    public class IniKeysControl : UserControl, IMetCalOptionsControl
    {
        private readonly IniKeySettings _settings;
        private readonly Dictionary<MetcalIniKey, TextBox> _boxes = new Dictionary<MetcalIniKey, TextBox>();

        public IniKeysControl(bool isEnabled, IniKeySettings settings)
        {
            _settings = settings;
            ControlEnabled = isEnabled;
            var grid = new Grid { Margin = new Thickness(5) };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { MinWidth = 200 });
            foreach (var setting in settings.Keys)
            {
                MetcalIniKey key = setting.Key;
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                var label = new TextBlock { Text = L.Instance.__(key.GetEnumDescription()), Margin = new Thickness(0, 3, 10, 3), VerticalAlignment = VerticalAlignment.Center };
                var box = new TextBox { IsEnabled = isEnabled, Margin = new Thickness(0, 3, 0, 3) };
                box.TextChanged += (sender, e) => _settings[key] = box.Text;
                Grid.SetRow(label, grid.RowDefinitions.Count - 1);
                Grid.SetRow(box, grid.RowDefinitions.Count - 1);
                Grid.SetColumn(box, 1);
                grid.Children.Add(label);
                grid.Children.Add(box);
                _boxes[key] = box;
            }
            Area.Children.Add(grid);
            Content = Area;
            // Shown again each time the area is selected, so a reload of the settings is seen.
            Loaded += (sender, e) => ShowSettings();
        }

        public bool ControlEnabled { get; }

        /// <summary>
        /// The area's content; derived areas add their controls below the settings.
        /// </summary>
        protected StackPanel Area { get; } = new StackPanel();

        public string ErrorMessage => _settings.ErrorMessage;

        public bool DoValidation()
        {
            return _settings.Validate();
        }

        public void DoRestoreAfterDiscard()
        {
            ShowSettings();
        }

        private void ShowSettings()
        {
            foreach (KeyValuePair<MetcalIniKey, TextBox> kvp in _boxes)
            {
                kvp.Value.Text = _settings[kvp.Key];
            }
        }
    }
}
