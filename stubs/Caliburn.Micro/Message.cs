// Stand-in for the Caliburn.Micro package (v3 API), which is not served: the XAML attached property
// cal:Message.Attach="[Event E] = [Action M($source, $eventArgs)]". When the element raises E, the
// method M of the element's DataContext is called with the given arguments.
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://www.caliburnproject.org", "Caliburn.Micro")]

namespace Caliburn.Micro
{
    public static class Message
    {
        public static readonly DependencyProperty AttachProperty = DependencyProperty.RegisterAttached(
            "Attach", typeof(string), typeof(Message), new PropertyMetadata(null, OnAttachChanged));

        private static readonly Regex Trigger = new Regex(@"\[Event\s+(\w+)\]\s*=\s*\[Action\s+(\w+)(?:\((.*?)\))?\]");

        public static void SetAttach(DependencyObject d, string value) { d.SetValue(AttachProperty, value); }

        public static string GetAttach(DependencyObject d) { return (string)d.GetValue(AttachProperty); }

        private static void OnAttachChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Only the [Event E] = [Action M(...)] form is read here. Caliburn.Micro also accepts
            // a bare method name with a default event, which here attaches nothing.
            foreach (Match m in Trigger.Matches((string)e.NewValue ?? string.Empty))
            {
                var evt = d.GetType().GetEvent(m.Groups[1].Value);
                if (evt == null) throw new ArgumentException("No event " + m.Groups[1].Value + " on " + d.GetType().Name);
                var action = m.Groups[2].Value;
                var args = m.Groups[3].Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(a => a.Trim()).ToArray();
                var relay = new Relay(d, action, args);
                var invoke = evt.EventHandlerType.GetMethod("Invoke").GetParameters();
                var handler = invoke.Length == 2
                    ? Delegate.CreateDelegate(evt.EventHandlerType, relay, typeof(Relay).GetMethod(nameof(Relay.Raise)))
                    : throw new ArgumentException("Event " + evt.Name + " is not (sender, args)");
                evt.AddEventHandler(d, handler);
            }
        }

        private class Relay
        {
            private readonly DependencyObject _element;
            private readonly string _action;
            private readonly string[] _args;

            public Relay(DependencyObject element, string action, string[] args)
            {
                _element = element; _action = action; _args = args;
            }

            public void Raise(object sender, EventArgs e)
            {
                var target = (_element as FrameworkElement)?.DataContext ?? (_element as FrameworkContentElement)?.DataContext;
                var method = target?.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                    .FirstOrDefault(mi => mi.Name == _action && mi.GetParameters().Length == _args.Length);
                if (method == null) return;
                // Other arguments, including $this and $view, pass through as literal strings.
                // Caliburn.Micro instead resolves them or converts them to the parameter type.
                var values = _args.Select(a => a == "$source" ? _element : a == "$eventArgs" ? (object)e
                                             : a == "$dataContext" ? target : a).ToArray();
                method.Invoke(target, values);
            }
        }
    }
}
