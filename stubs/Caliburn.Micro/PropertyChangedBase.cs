// Stand-in for the Caliburn.Micro package (v3 API), which is not served: only the members this
// project calls. PropertyChangedBase, BindableCollection<T> and Screen.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Caliburn.Micro
{
    /// <summary>Raises PropertyChanged for a property named by a string or an expression.</summary>
    public class PropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyOfPropertyChange(string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName ?? string.Empty));
        }

        public void NotifyOfPropertyChange<TProperty>(Expression<Func<TProperty>> property)
        {
            var body = property.Body as MemberExpression ?? (property.Body as UnaryExpression)?.Operand as MemberExpression;
            NotifyOfPropertyChange(body?.Member.Name);
        }
    }

    public class BindableCollection<T> : ObservableCollection<T>
    {
        public BindableCollection() { }

        public BindableCollection(IEnumerable<T> collection) : base(collection) { }
    }

    /// <summary>A view model shown by the window manager; TryClose closes the window showing it.</summary>
    public class Screen : PropertyChangedBase
    {
        private string _displayName;

        /// <summary>Set by the window manager to the window that shows this screen (held as object so
        /// that a screen's type loads where WPF is absent).</summary>
        internal object View { get; set; }

        public virtual string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; NotifyOfPropertyChange(nameof(DisplayName)); }
        }

        public virtual void TryClose(bool? dialogResult = null)
        {
            if (View is System.Windows.Window window)
                CloseWindow(window, dialogResult);
        }

        private static void CloseWindow(System.Windows.Window window, bool? dialogResult)
        {
            if (dialogResult != null && System.Windows.Interop.ComponentDispatcher.IsThreadModal) window.DialogResult = dialogResult;
            else window.Close();
        }
    }
}
