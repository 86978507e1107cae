using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using Selmetra.Calibration.Metcal.Events;

namespace Selmetra.Calibration.Metcal.ViewModels
{
    /// <summary>
    /// The status bar: the last text sent for each item (status, user name, ...), in the order of
    /// StatusBarItemType. It starts with the signed-in user.
    /// </summary>
    public class RunTimeStatusBarViewModel : PropertyChangedBase, IHandle<EventStatusBarInfo>
    {
        private readonly SortedDictionary<StatusBarItemType, string> _items = new SortedDictionary<StatusBarItemType, string>();

        public RunTimeStatusBarViewModel(CommandRunner runner)
        {
            _items[StatusBarItemType.UserName] = App.RunTime.GetCurrentUserName();
            runner.Subscribe<EventStatusBarInfo>(this);
        }

        public string Text => string.Join("  |  ", _items.Values.Where(text => !string.IsNullOrEmpty(text)));

        public void Handle(EventStatusBarInfo message)
        {
            _items[message.ItemType] = message.Text;
            NotifyOfPropertyChange(() => Text);
        }
    }
}
