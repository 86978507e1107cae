using System.Windows.Threading;

namespace Selmetra.Calibration.Metcal.Helpers
{
    /// <summary>
    /// Lets the dispatcher process its pending work while the caller keeps the UI thread.
    /// </summary>
    public static class EventProcessing
    {
        public static void WpfDoEvents()
        {
            var frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background,
                new DispatcherOperationCallback(f => { ((DispatcherFrame)f).Continue = false; return null; }), frame);
            Dispatcher.PushFrame(frame);
        }
    }
}
