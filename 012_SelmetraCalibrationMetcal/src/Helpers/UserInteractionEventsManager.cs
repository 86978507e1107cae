using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Selmetra.Calibration.Metcal.Helpers {
    /// <summary>
    /// This class handles user input events forthe entire application
    /// Events handled:
    /// Button click
    /// Selector change - ComboBox, ListBox etc
    /// TreeViewItemDoubleClicked
    /// </summary>
    public class UserInteractionEventsManager {
        /// <summary>
        /// The button clicked handler delegate
        /// </summary>
        public delegate void ButtonClickedHandler(DateTime time, string eventName, string senderName, string senderTypeName, string parentWindowName, string content);
        /// <summary>
        /// The selector selected handler delegate
        /// </summary>
        public delegate void SelectorSelectedHandler(DateTime time, string eventName, string senderName, string senderTypeName, string parentWindowName, object selectedObject);
        /// <summary>
        /// The tree view item handler delegate
        /// </summary>
        public delegate void TreeViewItemHandler(DateTime time, string eventName, string senderName, string senderTypeName, string parentWindowName, object selectedObject);
        /// <summary>
        /// Occurs when [button clicked].
        /// </summary>
        public event ButtonClickedHandler ButtonClicked;
        /// <summary>
        /// Occurs when [selector selected].
        /// </summary>
        public event SelectorSelectedHandler SelectorSelected;
        /// <summary>
        /// Occurs when [tree view item double clicked].
        /// </summary>
        public event TreeViewItemHandler TreeViewItemDoubleClicked;
        /// <summary>
        /// Initializes a new instance of the <see cref="UserInteractionEventsManager"/> class.
        /// </summary>
        public UserInteractionEventsManager() {
            // Class handlers are registered per process for every instance of these types, and
            // they cannot be removed, so each new instance of this class adds another set of
            // handlers. Stopping only detaches the subscribers.
            EventManager.RegisterClassHandler(typeof(ButtonBase),
                ButtonBase.ClickEvent,
                  new RoutedEventHandler(HandleButtonClicked));
            EventManager.RegisterClassHandler(typeof(Selector),
                Selector.SelectionChangedEvent,
                new RoutedEventHandler(HandleSelectorSelected));
            // MouseDoubleClick bubbles, so a double click on a nested TreeViewItem also reaches
            // each ancestor TreeViewItem, and this handler runs once for each of them.
            EventManager.RegisterClassHandler(typeof(TreeViewItem),
                Control.MouseDoubleClickEvent,
                new RoutedEventHandler(HandleTreeViewItemDoubleClicked));
        }

        /// <summary>
        /// Handles the tree view item double clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void HandleTreeViewItemDoubleClicked(object sender, RoutedEventArgs e) {
            if (!(sender is FrameworkElement fwElement)) {
                return;
            }
            DateTime now = DateTime.Now;
            string eventName = e.RoutedEvent.Name;
            string senderTypeName = sender.GetType().Name;
            string senderName = GetSenderName(fwElement);
            string parentWindowTypeName = GetParentWindowTypeName(sender);
            string header = string.Empty;
            // If Header is null, the header text stays empty. The header text is what subscribers receive
            // as the selected object.
            if (sender is HeaderedItemsControl headeredItem) {
                header = headeredItem.Header?.ToString() ?? string.Empty;
            }
            TreeViewItemDoubleClicked?.Invoke(now, eventName, senderName, senderTypeName, parentWindowTypeName, header);
        }


        /// <summary>
        /// Handles the selector selected.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void HandleSelectorSelected(object sender, RoutedEventArgs e) {
            // SelectionChanged bubbles, so a ComboBox inside a ListBox item would also fire the
            // outer Selector's handler. Only the Selector that raised the event is reported.
            if (sender != e.OriginalSource) {
                return;
            }
            SelectionChangedEventArgs eventArgs = e as SelectionChangedEventArgs;
            // Pure deselections (nothing added) are ignored, so only a new selection gets logged.
            // Because of this check, the fallback text further down is never produced.
            if (eventArgs == null || eventArgs.AddedItems.Count == 0) {
                return;
            }

            if (!(sender is FrameworkElement fwElement)) {
                return;
            }
            string senderName = GetSenderName(fwElement);
            string parentWindowTypeName = GetParentWindowTypeName(sender);

            DateTime now = DateTime.Now;
            string eventName = e.RoutedEvent.Name;
            string senderTypeName = sender.GetType().Name;
            // Only the first added item is reported. In multi-select controls, further added items
            // are dropped.
            string selectedItem = eventArgs.AddedItems.Count > 0 ? eventArgs.AddedItems[0].ToString() : "<no selected items>";
            SelectorSelected?.Invoke(now, eventName, senderName, senderTypeName, parentWindowTypeName, selectedItem);
        }


        /// <summary>
        /// Handles the button clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void HandleButtonClicked(object sender, RoutedEventArgs e) {
            if (!(sender is FrameworkElement fwElement)) {
                return;
            }
            DateTime now = DateTime.Now;
            string eventName = e.RoutedEvent.Name;
            string senderTypeName = sender.GetType().Name;
            string senderName = GetSenderName(fwElement);
            string content = GetContentString(sender);
            string parentWindowTypeName = GetParentWindowTypeName(sender);

            ButtonClicked?.Invoke(now, eventName, senderName, senderTypeName, parentWindowTypeName, content);
        }

        /// <summary>
        /// Gets the content string.
        /// </summary>
        /// <param name="sender">The sender.</param>
        private static string GetContentString(object sender) {
            string content = string.Empty;
            // Only string content is taken. A button whose content is an image or a panel gives an
            // empty string, which the logger writes without a quoted part.
            if (sender != null && sender is ContentControl && (((ContentControl)sender).Content is string)) {
                content = ((ContentControl)sender).Content.ToString();
            }
            return content;
        }

        /// <summary>
        /// Gets the name of the sender.
        /// </summary>
        /// <param name="element">The element.</param>
        private static string GetSenderName(FrameworkElement element) {
            if (string.IsNullOrEmpty(element.Name)) {
                // This text must match miscConstants.NO_ITEM_NAME, because the logger compares
                // against those constants.
                return "<no item name>";
            }
            return element.Name;
        }

        /// <summary>
        /// Returns the type name of the parent window
        /// </summary>
        private static string GetParentWindowTypeName(object sender) {
            Window wnd = FindParent<Window>(sender as DependencyObject);
            if (wnd == null) {
                // This text must match miscConstants.NO_PARENT. The logger uses it to suppress
                // controls that are not in any window, such as those in message boxes, unless
                // ShowNonParentControlInfo is on.
                return "<no parent>";
            }
            return wnd.GetType().Name;
        }

        /// <summary>
        /// Finds the parent.
        /// </summary>
        /// <param name="item">The item.</param>
        private static T FindParent<T>(DependencyObject item) where T : class {
            if (item == null) {
                return default(T);
            }
            if (item is T) {
                return item as T;
            }

            DependencyObject parent = VisualTreeHelper.GetParent(item);
            if (parent == null) {
                return default(T);
            }
            return FindParent<T>(parent);
        }
    }
}
