namespace Selmetra.Metcal.Editor.Project.UI
{
    /// <summary>
    /// The OptiCal video tool window's view; its DataContext is an OptiCalVideoWatchViewModel.
    /// </summary>
    public partial class OptiCalVideoWatchView : System.Windows.Controls.UserControl
    {
        public OptiCalVideoWatchView()
        {
            InitializeComponent();
        }
    }
}
