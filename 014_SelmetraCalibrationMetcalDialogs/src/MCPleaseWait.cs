using Selmetra.Calibration.Metcal.Helpers;
using System.Windows;

namespace Selmetra.Calibration.Metcal.Dialogs
{
    /// <summary>
    /// One please-wait window at a time for work that runs on the UI thread; the updates let the
    /// window repaint and its button be clicked.
    /// </summary>
    public static class MCPleaseWait
    {
        private static PleaseWaitWindow _window;

        /// <summary>
        /// 1 once the window's button was clicked, else 0.
        /// </summary>
        public static int ReturnValue => _window?.ReturnValue ?? 0;

        public static void ShowWindow(Window parent, double percentComplete, string message, bool showProgressBar,
                                      bool continualScroll, bool showButton, string buttonText)
        {
            CloseWindow();
            _window = new PleaseWaitWindow(parent) { Message = message };
            _window.ShowProgressBar(showProgressBar, continualScroll);
            _window.UpdatePercentComplete(percentComplete);
            // Before Show, so the window beeps for the operator when it loads.
            _window.ShowButton(showButton, buttonText);
            _window.Show();
            EventProcessing.WpfDoEvents();
        }

        public static void UpdateMessage(string message)
        {
            if (_window != null)
            {
                _window.Message = message;
                EventProcessing.WpfDoEvents();
            }
        }

        public static void UpdateProgress(double percentComplete)
        {
            if (_window != null)
            {
                _window.UpdatePercentComplete(percentComplete);
                EventProcessing.WpfDoEvents();
            }
        }

        /// <summary>
        /// Closes the window; ReturnValue keeps its answer until the next ShowWindow.
        /// </summary>
        public static void CloseWindow()
        {
            if (_window != null && _window.IsLoaded)
            {
                _window.Close();
            }
        }
    }
}
