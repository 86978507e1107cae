using System.Media;
using System.Threading;

namespace Selmetra.Calibration.Metcal.Helpers
{
    /// <summary>
    /// Sounds a beep every second while any window that asked for it still waits on the
    /// operator.
    /// </summary>
    public class Beeper
    {
        private const int INTERVAL_MS = 1000;
        private static readonly Beeper _instance = new Beeper();
        private readonly object _sync = new object();
        private Timer _timer;
        private int _requests;

        public static Beeper Instance => _instance;

        private Beeper() { }

        public void Beep()
        {
            lock (_sync)
            {
                _requests++;
                if (_timer == null)
                {
                    _timer = new Timer(_ => SystemSounds.Beep.Play(), null, 0, INTERVAL_MS);
                }
            }
        }

        /// <summary>
        /// Ends one window's request; forceStop ends them all. The sound stops with the last.
        /// </summary>
        public void Stop(bool forceStop)
        {
            lock (_sync)
            {
                _requests = forceStop ? 0 : System.Math.Max(0, _requests - 1);
                if (_requests == 0 && _timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }
    }
}
