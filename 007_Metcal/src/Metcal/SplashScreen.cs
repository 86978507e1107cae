using System.Windows.Forms;

namespace Metcal
{
    /// <summary>A borderless window in the middle of the screen that closes itself after the given time.</summary>
    public class SplashScreen : Form
    {
        public SplashScreen(int displayTimeMs)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            var timer = new Timer { Interval = displayTimeMs };
            timer.Tick += (sender, e) => { timer.Stop(); Close(); };
            Shown += (sender, e) => timer.Start();
        }
    }
}
