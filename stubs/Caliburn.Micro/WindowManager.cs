// Stand-in for the Caliburn.Micro package (v3 API), which is not served: the window manager finds
// the view for a view model by name (XViewModel -> XView, ViewModels -> Views), sets its DataContext
// and shows it in a window.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Caliburn.Micro
{
    public interface IWindowManager
    {
        bool? ShowDialog(object rootModel, object context = null, IDictionary<string, object> settings = null);
        void ShowWindow(object rootModel, object context = null, IDictionary<string, object> settings = null);
    }

    public class WindowManager : IWindowManager
    {
        public virtual bool? ShowDialog(object rootModel, object context = null, IDictionary<string, object> settings = null)
        {
            return CreateWindow(rootModel, settings).ShowDialog();
        }

        public virtual void ShowWindow(object rootModel, object context = null, IDictionary<string, object> settings = null)
        {
            CreateWindow(rootModel, settings).Show();
        }

        /// <summary>Finds the view type named after the view model, in the view model's assembly.</summary>
        public static Type LocateViewType(Type modelType)
        {
            var name = modelType.FullName.Replace(".ViewModels.", ".Views.");
            if (name.EndsWith("ViewModel")) name = name.Substring(0, name.Length - "Model".Length);
            return modelType.Assembly.GetType(name)
                   ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
        }

        protected virtual Window CreateWindow(object rootModel, IDictionary<string, object> settings)
        {
            var viewType = LocateViewType(rootModel.GetType());
            if (viewType == null) throw new InvalidOperationException("No view found for " + rootModel.GetType().FullName);
            var view = Activator.CreateInstance(viewType);
            var window = view as Window ?? new Window { Content = view, SizeToContent = SizeToContent.WidthAndHeight };
            window.DataContext = rootModel;
            if (window.Owner == null && Application.Current?.MainWindow != window && Application.Current?.MainWindow?.IsLoaded == true)
                window.Owner = Application.Current.MainWindow;
            if (rootModel is Screen screen)
            {
                screen.View = window;
                if (!string.IsNullOrEmpty(screen.DisplayName)) window.Title = screen.DisplayName;
            }
            if (settings != null)
                foreach (var pair in settings)
                    window.GetType().GetProperty(pair.Key)?.SetValue(window, pair.Value);
            return window;
        }
    }
}
