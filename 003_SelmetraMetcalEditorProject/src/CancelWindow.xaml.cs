using System.Windows;

namespace Selmetra.Metcal.Editor.Project
{
    /// <summary>
    /// Progress window with a Cancel button for a long task that runs on another thread; the task
    /// polls IsWindowCancelled.
    /// </summary>
    public partial class CancelWindow : Window
    {
        public CancelWindow(ProgressWinInfo info, string title)
        {
            InitializeComponent();
            Title = title;
            progressText.Text = info.Progress1_Text;
            progressBar.IsIndeterminate = info.Progress1_ContinuousProgress;
        }

        /// <summary>
        /// When true, Cancel closes the window at once; else it waits for the task to close it.
        /// </summary>
        public bool CancelClosesWindowImmediately { get; set; }

        public bool IsWindowCancelled { get; private set; }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            IsWindowCancelled = true;
            cancelButton.IsEnabled = false;
            if (CancelClosesWindowImmediately)
            {
                Close();
            }
        }
    }
}
