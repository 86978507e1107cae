using System;
using System.Collections.Generic;

namespace Selmetra.Calibration.Metcal
{
    /// <summary>
    /// The editor's registry: whether a mass conversion is running and the tracker of the line
    /// being executed.
    /// </summary>
    public static class McRegistry
    {
        /// <summary>
        /// True while many procedures are being converted in one batch; editor views then get no
        /// current-line tracking and no completion.
        /// </summary>
        public static bool IsMassConversion { get; set; }

        public static LineTracker LineTracker { get; } = new LineTracker();

        /// <summary>
        /// Drops what the registry holds for views of the closed solution.
        /// </summary>
        public static void Cleanup()
        {
            LineTracker.Clear();
        }
    }

    /// <summary>
    /// Passes the line being executed to every subscriber.
    /// </summary>
    public class LineTracker
    {
        private readonly List<Action<LineMessage>> subscribers = new List<Action<LineMessage>>();

        public void Subscribe(Action<LineMessage> subscriber)
        {
            lock (subscribers)
            {
                subscribers.Add(subscriber);
            }
        }

        public void Publish(LineMessage lineMessage)
        {
            Action<LineMessage>[] current;
            lock (subscribers)
            {
                current = subscribers.ToArray();
            }
            foreach (var subscriber in current)
            {
                subscriber(lineMessage);
            }
        }

        public void Clear()
        {
            lock (subscribers)
            {
                subscribers.Clear();
            }
        }
    }

    /// <summary>
    /// A line of a procedure file; a negative number means no line.
    /// </summary>
    public class LineMessage
    {
        public LineMessage(string fileName, int number)
        {
            FileName = fileName;
            Number = number;
        }

        public string FileName { get; }

        public int Number { get; }
    }
}
