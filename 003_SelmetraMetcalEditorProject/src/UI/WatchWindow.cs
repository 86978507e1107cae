using System.Windows.Media;
using System.ComponentModel;
using System.Collections;
using System.Runtime.CompilerServices;
using Microsoft.VisualStudio.PlatformUI;
using Microsoft.VisualStudio.Shell;

namespace Selmetra.Metcal.Editor.Project.UI
{
    /// <summary>
    /// Interaction logic for WatchWindow.xaml
    /// </summary>
    public partial class WatchWindow : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Themed data grid shared by the register, flag and status tool windows.
        /// </summary>
        private IEnumerable _items;
        public WatchWindow()
        {
            this.InitializeComponent();
            // Binds the XAML to this control's own properties, meaning Items and the brushes.
            this.DataContext = this;
            // A static event, so subscribing here keeps this control alive as long as the theme
            // service holds the handler.
            VSColorTheme.ThemeChanged += VSColorTheme_ThemeChanged;
            // Raises the change notifications once at startup so the initial bindings read the
            // current theme.
            RefreshColors();
        }

        /// <summary>
        /// Gets the background brush for the WPF data grid.
        /// </summary>
        public Brush GridBackgroundBrush
            => new SolidColorBrush(VsColors.GetThemedWPFColor(METCALProjectPackage.Instance.UIShell5, EnvironmentColors.ToolWindowBackgroundBrushKey)
                                   );

        /// <summary>
        /// Gets the WPF text brush for the data grid.
        /// </summary>
        public Brush GridTextBrush
            => new SolidColorBrush(VsColors.GetThemedWPFColor(METCALProjectPackage.Instance.UIShell5, EnvironmentColors.ToolWindowTextBrushKey)
                                   );

        /// <summary>
        /// Gets the WPF border brush for the data grid.
        /// </summary>
        public Brush GridBorderBrush
            => new SolidColorBrush(VsColors.GetThemedWPFColor(METCALProjectPackage.Instance.UIShell5, EnvironmentColors.ToolWindowBorderBrushKey)
                                   );

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>
        /// The items.
        /// </value>
        public IEnumerable Items { get => _items; set { _items = value; NotifyPropertyChanged(); } }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Refreshes the color which will fire a property changed event for the color.
        /// </summary>
        private void RefreshColors()
        {
            NotifyPropertyChanged(nameof(GridBackgroundBrush));
            NotifyPropertyChanged(nameof(GridTextBrush));
            NotifyPropertyChanged(nameof(GridBorderBrush));
        }


        /// <summary>
        /// Rises when we get a theme change event.
        /// </summary>
        /// <param name="e"></param>
        private void VSColorTheme_ThemeChanged(ThemeChangedEventArgs e) => RefreshColors();

        /// <summary>
        /// Notifies the property changed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = nameof(Items))
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
