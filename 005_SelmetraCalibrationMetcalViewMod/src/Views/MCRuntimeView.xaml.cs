using System.Windows;

namespace Selmetra.Calibration.Metcal.Views
{
    /// <summary>The main window of the runtime program; its DataContext is MCRuntimeViewModel.</summary>
    public partial class MCRuntimeView : Window
    {
        public MCRuntimeView()
        {
            InitializeComponent();
        }
    }
}
