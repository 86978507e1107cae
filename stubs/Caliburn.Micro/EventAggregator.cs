// Stand-in for the Caliburn.Micro package (v3 API), which is not served: the event aggregator.
// Handlers are held weakly and receive every published message whose type they handle.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Caliburn.Micro
{
    public interface IHandle { }

    public interface IHandle<TMessage> : IHandle
    {
        void Handle(TMessage message);
    }

    public interface IEventAggregator
    {
        void Subscribe(object subscriber);
        void Unsubscribe(object subscriber);
        void Publish(object message, Action<Action> marshal);
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly List<WeakReference> _handlers = new List<WeakReference>();

        /// <summary>
        /// A null subscriber is accepted here, unlike Caliburn.Micro, which throws
        /// ArgumentNullException.
        /// </summary>
        public void Subscribe(object subscriber)
        {
            lock (_handlers)
            {
                if (_handlers.Any(h => h.Target == subscriber)) return;
                _handlers.Add(new WeakReference(subscriber));
            }
        }

        public void Unsubscribe(object subscriber)
        {
            lock (_handlers) _handlers.RemoveAll(h => h.Target == null || h.Target == subscriber);
        }

        /// <summary>
        /// A null message is not rejected here, unlike Caliburn.Micro, which throws
        /// ArgumentNullException; here it simply reaches no handler.
        /// </summary>
        public void Publish(object message, Action<Action> marshal)
        {
            object[] targets;
            lock (_handlers)
            {
                _handlers.RemoveAll(h => !h.IsAlive);
                targets = _handlers.Select(h => h.Target).Where(t => t != null).ToArray();
            }
            marshal(() =>
            {
                foreach (var target in targets)
                    foreach (var handle in target.GetType().GetInterfaces()
                        .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IHandle<>)
                                    && i.GetGenericArguments()[0].IsInstanceOfType(message)))
                        handle.GetMethod("Handle").Invoke(target, new[] { message });
            });
        }
    }

    public static class EventAggregatorExtensions
    {
        public static void PublishOnCurrentThread(this IEventAggregator aggregator, object message)
        {
            aggregator.Publish(message, action => action());
        }

        public static void PublishOnUIThread(this IEventAggregator aggregator, object message)
        {
            aggregator.Publish(message, action =>
            {
                var dispatcher = System.Windows.Application.Current?.Dispatcher;
                if (dispatcher == null || dispatcher.CheckAccess()) action();
                else dispatcher.Invoke(action);
            });
        }
    }
}
