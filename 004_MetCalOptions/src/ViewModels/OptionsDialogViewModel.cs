/*
 * View model for the options dialog: it exposes the unsaved-changes state and its banner,
 * visibilities that depend on the editor flag, and the width of the configuration list column. The
 * shared configuration manager's UI-dirty event and the view's notes callback both re-notify
 * IsDirty and ChangedBannerVisibility. The column width starts at 250. It is restored once from a
 * registry value when the grid first loads, and it is updated whenever a splitter drag ends.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Caliburn.Micro;
using Selmetra.Calibration.Metcal;
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Helpers;
using Metcal;
using L = Metcal.i18n.L;

namespace MetCalOptions.ViewModels
{
    [Export(typeof(OptionsDialogViewModel))] public class OptionsDialogViewModel : PropertyChangedBase
    {
        /// <summary>
        /// Raised by the configuration manager when its UI-dirty flag changes.
        /// ChangedBannerVisibility is derived from IsDirty, so both need a notification.
        /// </summary>
        private void UiDirtyChanged(object sender, EventArgs e)
        {
            NotifyOfPropertyChange(nameof(IsDirty));
            NotifyOfPropertyChange(nameof(ChangedBannerVisibility));
        }

        public double ConfigureListColumnWidth { get; private set; } = CONFIGURE_LIST_COL_DEFAULT_WIDTH;


        /// <summary>
        /// When a runner is given, it replaces the GUI command runner. The editor flag set here is
        /// global and is read by BannerText, ShowInEditor, HideInEditor and the view.
        /// </summary>
        [ImportingConstructor]
        public OptionsDialogViewModel(CommandRunner runner = null, bool isEditor = false)
        {
            if (runner != null)
            {
                GUI.SetCommandRunner(runner);
            }
            
            CommonTools.SetIsEditor(isEditor);
            // Field initializers run before this body, so _mcm already holds the manager instance
            // here.
            _mcm.IsUiDirtyChanged += UiDirtyChanged;

                  
        }

        public string BannerText
        {
            get
            {
                // In the editor the banner shows only the changes message; elsewhere the
                // apply/discard hint is appended after " - ".
                string appendText = CommonTools.IsEditor() ? string.Empty : $" - {L.Instance.__("CLICK_APPLY_DISCARD")}";

                return L.Instance.__("CHANGES_MADE_TO_CONFIGURATION") + appendText;
            }
        }

        public Visibility ShowInEditor
        {
            get
            {
                if (CommonTools.IsEditor()) { return Visibility.Visible; }

                // Hidden rather than Collapsed, so the element keeps its layout space.
                return Visibility.Hidden;
            }
        }

        public Visibility HideInEditor
        {
            get
            {
                if (!CommonTools.IsEditor()) { return Visibility.Visible; }

                return Visibility.Hidden;
            }
        }
        private MetcalConfigurationManager _mcm = MetcalConfigurationManager.Instance;
        /// <summary>
        /// The dialog counts as dirty when either configuration settings or workstation notes have
        /// unsaved edits.
        /// </summary>
        public bool IsDirty => _mcm.IsUiDirty || CommonTools.WorkstationNotesChanged;

        public Visibility ChangedBannerVisibility
        {
            get
            {
                if (IsDirty) { return Visibility.Visible; }

                return Visibility.Collapsed;
            }
        }

        public void WorkstationNotesChanged() // Called from the code behind on the view
        {
            NotifyOfPropertyChange(nameof(IsDirty));
            NotifyOfPropertyChange(nameof(ChangedBannerVisibility));
        }

        public void ConfigListColumnSplitterDragComplete(object sender, DragCompletedEventArgs e) //Called from XAML event
        {
            Grid gd = (Grid)((GridSplitter)sender).Parent;
            // Stores the actual pixel width of column 0 after the drag, for example 320 if the
            // user widened it from 250.
            ConfigureListColumnWidth = gd.ColumnDefinitions[CONFIG_AREA_COLUMN].ActualWidth;
        }

        public void ConfigGrid_Loaded(object sender, RoutedEventArgs e) //Called from XAML event
        {
            // WPF can raise Loaded more than once, so the flag limits the registry restore to the
            // first load.
            if (! _configGridLoaded)
            {
                _configGridLoaded = true;
                try
                {
                    string temp = RegistryHelper.ReadFromRegistry("METCALRuntime", "TabConfiguration_ConfigureListWidth", MetApp.Runtime);
                    if (! string.IsNullOrWhiteSpace(temp))
                    {
                        // A value such as "300" sets column 0 to 300 pixels. A value that cannot
                        // be parsed throws, the exception is logged, and the default 250 is kept.
                        double width = Convert.ToDouble(temp);
                        GridLength newWidth = new GridLength(width);
                        ((Grid)sender).ColumnDefinitions[CONFIG_AREA_COLUMN].Width = newWidth;
                        ConfigureListColumnWidth = width;
                    }
                
                }
                catch (Exception ex)
                {
                    MCLogger.Log(ex, true);
                }
            }
        }

        private const double CONFIGURE_LIST_COL_DEFAULT_WIDTH = 250;
        private const int CONFIG_AREA_COLUMN = 0;
        private bool _configGridLoaded = false;
    }
}
