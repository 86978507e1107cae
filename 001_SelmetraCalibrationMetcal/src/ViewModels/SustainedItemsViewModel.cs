/*
 * View model holding three sustained text items: the head, second head and status statement
 * instances. It updates one of them each time an EventSustainedItem is delivered through
 * Caliburn's IHandle interface. Each update can be wrapped in before and after waits that keep
 * calling EventProcessing.WpfDoEvents.
 */
using System;

using Caliburn.Micro;

using Selmetra.Calibration.Metcal.Events;
using Selmetra.Calibration.Metcal.Helpers;

namespace Selmetra.Calibration.Metcal.ViewModels
{
    public class SustainedItemsViewModel : PropertyChangedBase, IHandle<EventSustainedItem>
    {
        private SustainedItemsObservableCollection _lstItems = new SustainedItemsObservableCollection();

        public SustainedItemsViewModel()
        {
            _lstItems.Add(HeadStatement.GetInstance());
            _lstItems.Add(Head2Statement.GetInstance());
            _lstItems.Add(StatusStatement.GetInstance());
        }

        public SustainedItemsObservableCollection SustainedItemsCollection
        {
            get
            {
                return _lstItems;
            }
        }

        public void Handle(EventSustainedItem message)
        {
            if(message != null)
            {
                // Delay for "before" milliseconds
                Delay(message.DelayBefore);

                // ItemType is one-based: 1 updates the head item, 2 the second head and 3 the
                // status item. Values of 4 or more are ignored.
                int index = message.ItemType - 1;
                if (_lstItems.Count > index)
                {
                    // Every '\n' is removed from the incoming text before it is stored on the
                    // item.
                    _lstItems[index].Text = message.Text.Replace("\n", "");
                    NotifyOfPropertyChange(() => this.SustainedItemsCollection);
                }

                // Delay for "after" milliseconds
                Delay(message.DelayAfter);
            }
        }

        /// <summary>
        /// Waits by looping on DateTime.Now and calling WpfDoEvents until the interval has passed.
        /// A zero or negative value returns at once.
        /// </summary>
        private void Delay(int milliseconds)
        {
            if (milliseconds > 0)
            {
                DateTime Current = DateTime.Now;
                while ((DateTime.Now - Current).TotalMilliseconds < milliseconds)
                {
                    EventProcessing.WpfDoEvents();
                }
            }
        }
    }
}
