using Selmetra.Calibration.Metcal;

namespace Metcal
{
    /// <summary>The command runner through which the runtime code sends events to the screens.</summary>
    public static class GUI
    {
        private static CommandRunner _runner;

        public static void SetCommandRunner(CommandRunner runner)
        {
            _runner = runner;
        }

        public static CommandRunner GetCommandRunner()
        {
            return _runner;
        }

        /// <summary>Sends the event to the screens (nothing without a command runner).</summary>
        internal static void exzv<T>(T message)
        {
            _runner?.TriggerEvent(message);
        }
    }
}
