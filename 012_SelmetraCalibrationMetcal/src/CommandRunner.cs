using Caliburn.Micro;

namespace Selmetra.Calibration.Metcal
{
    /// <summary>
    /// Passes event payloads between the program's parts over the event aggregator.
    /// </summary>
    public class CommandRunner
    {
        private readonly IEventAggregator _events;

        public CommandRunner(IEventAggregator events)
        {
            _events = events;
        }

        public void Subscribe<T>(IHandle<T> handler)
        {
            _events.Subscribe(handler);
        }

        /// <summary>
        /// Every subscribed handler of T gets the payload on the UI thread before this returns.
        /// </summary>
        public void TriggerEvent<T>(T payload)
        {
            _events.PublishOnUIThread(payload);
        }
    }
}
