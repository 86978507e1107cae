using System;
using System.Windows;
using System.Windows.Controls;
using MetCalOptions.Helpers;
using L = Metcal.i18n.L;

namespace MetCalOptions
{
    // The option areas of the Configure tab; OptionAreaSettings says which settings each edits.

    public class ConfiguredInstrumentsControlForIcm : IniKeysControl
    {
        /// <summary>
        /// Raised after the instrument configuration was loaded again, for the dialog to reload
        /// the settings.
        /// </summary>
        public event EventHandler ReloadEvent;

        public ConfiguredInstrumentsControlForIcm(bool isEnabled) : base(isEnabled, OptionAreaSettings.ConfiguredInstruments)
        {
            var reload = new Button { Content = L.Instance.__("Reload"), IsEnabled = isEnabled, MinWidth = 75, Margin = new Thickness(5), HorizontalAlignment = HorizontalAlignment.Left };
            reload.Click += (sender, e) =>
            {
                Instruments.RefreshInstruments();
                ReloadEvent?.Invoke(this, EventArgs.Empty);
            };
            Area.Children.Add(reload);
        }
    }

    public class InstrumentControlsControl : IniKeysControl
    {
        public InstrumentControlsControl(bool isEnabled) : base(isEnabled, OptionAreaSettings.InstrumentControls) { }
    }

    public class InstrumentConfiguration : IniKeysControl
    {
        public InstrumentConfiguration(bool isEnabled) : base(isEnabled, OptionAreaSettings.InstrumentConfiguration) { }
    }

    public class EditorConfigurationControl : IniKeysControl
    {
        public EditorConfigurationControl(bool isEnabled) : base(isEnabled, OptionAreaSettings.Editor) { }
    }

    public class FilesAndFoldersControl : IniKeysControl
    {
        public FilesAndFoldersControl(bool isEnabled) : base(isEnabled, OptionAreaSettings.FilesAndFolders) { }
    }

    public class MetrologyControl : IniKeysControl
    {
        public MetrologyControl(bool isEnabled) : base(isEnabled, OptionAreaSettings.Metrology) { }
    }

    public class PostTestDialogControl : IniKeysControl
    {
        public PostTestDialogControl(bool isEnabled) : base(isEnabled, OptionAreaSettings.PostTestDialog) { }
    }

    public class ResultsControl : IniKeysControl
    {
        public ResultsControl(bool isEnabled) : base(isEnabled, OptionAreaSettings.Results) { }
    }

    public class RunTimeConfigurationControl : IniKeysControl
    {
        public RunTimeConfigurationControl(bool isEnabled) : base(isEnabled, OptionAreaSettings.RunTimeConfiguration) { }
    }

    public class SafetyControl : IniKeysControl
    {
        public SafetyControl(bool isEnabled) : base(isEnabled, OptionAreaSettings.Safety) { }
    }

    public class TempHumidityControl : IniKeysControl
    {
        public TempHumidityControl(bool isEnabled) : base(isEnabled, OptionAreaSettings.TempHumidity) { }
    }
}
