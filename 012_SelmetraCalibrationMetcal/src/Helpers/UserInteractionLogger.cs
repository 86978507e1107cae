using System;
using System.IO;
using Selmetra.Calibration.Metcal.Interfaces;

namespace Selmetra.Calibration.Metcal.Helpers {
    /// <summary>
    /// The code that uses this class just creates an instance and 
    /// the start and stop the class when that makes sense for the application.
    /// When the caller fires up an application say METCAL.
    /// The the program caller would probably adds this to an IoC and asks for it.
    /// Then according toits own rules, starts and stops it.
    /// </summary>
    public class UserInteractionLogger : IUserInfoLogger {
        /// <summary>
        /// This stays null if construction fails, and then Start and Stop throw a
        /// NullReferenceException.
        /// </summary>
        private readonly UserInteractionEventsManager _events;
        private bool _started;
        /// <summary>
        /// The fields are static, so the file name and the non-parent setting are shared by all
        /// instances, and a later constructor overwrites the file name.
        /// </summary>
        private static string _fileName;
        private static bool _showNonParentItems;

        /// <summary>
        /// No arg constructor.
        /// </summary>
        public UserInteractionLogger() {
            try {
                setupFile();
                _events = new UserInteractionEventsManager();
            } catch {
                // it not the end of the world if this fails
            }
        }

        /// <summary>
        /// Shows the non parent control info.
        /// When window is closing a control can prompt an are you sure message.
        /// Or if some services fail then ask if you want to Continue
        /// </summary>
        /// <param name="show">if set to <c>true</c> [show].</param>
        public static void ShowNonParentControlInfo(bool show) {
            // This is process-wide and is read on every event, so it also affects loggers that are
            // already started.
            _showNonParentItems = show;
        }
        /// <summary>
        /// Start logging of event
        /// </summary>
        public void Start() {
            // The guard keeps handlers from being attached twice. Without it, each event would be
            // written once per Start call.
            if (_started) {
                return;
            }
            _events.ButtonClicked += ButtonClicked;
            _events.SelectorSelected += SelectorSelected;
            _events.TreeViewItemDoubleClicked += TreeViewItemDoubleClicked;
            _started = true;
        }

        /// <summary>
        /// Stop logging of events.
        /// </summary>
        public void Stop() {
            if (!_started) {
                return;
            }
            _events.ButtonClicked -= ButtonClicked;
            _events.SelectorSelected -= SelectorSelected;
            _events.TreeViewItemDoubleClicked -= TreeViewItemDoubleClicked;
            _started = false;
        }
        /// <summary>
        /// Gets the log directory and file name.
        /// </summary>
        private void setupFile() {
            try {
                // This resolves to something like
                // C:\ProgramData\Selmetra\Logs\METCAL\MCRuntime_UsageInfo.log. The directory is
                // never created here, so writes fail silently if it is missing.
                _fileName = Path.Combine(
                    Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Selmetra", "Logs", "METCAL"), miscConstants.DEFAULT_LOG_FILENAME);
            } catch {
                // it not the end of the world if this fails
            }
        }

        /// <summary>
        /// Writes the info.
        /// </summary>
        /// <param name="info">The info.</param>
        private static void WriteInfo(string info) {
            try {
                // The file is opened, appended to and closed on every event, so other processes
                // can share the same file between writes. Failures, including a null file name,
                // are swallowed.
                using (StreamWriter sw = new StreamWriter(_fileName, true)) {
                    sw?.WriteLine(info);
                }
            } catch {
                // it not the end of the world if this fails
            }
        }

        /// <summary>
        /// Shalls the write.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="senderName">Name of the sender.</param>
        private static bool shallWrite(string parent, string senderName) {
            // An event is skipped when it has no parent window (unless that is enabled), or when
            // the sender is one of the named noise controls. The names are compared by exact,
            // case-sensitive match.
            if ((!_showNonParentItems && parent.Equals(miscConstants.NO_PARENT)) || (senderName.Equals(miscConstants.DONT_LOG__EXPANDER) || senderName.Equals(miscConstants.DONT_LOG__HEAD_INFO) || senderName.Equals(miscConstants.DONT_LOG__PROC_INFO))) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Trees the view item double clicked.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <param name="eventName">Name of the event.</param>
        /// <param name="senderName">Name of the sender.</param>
        /// <param name="senderTypeName">Name of the sender type.</param>
        /// <param name="parentWindowTypeName">Name of the parent window type.</param>
        /// <param name="selectedObject">The selected object.</param>
        private static void TreeViewItemDoubleClicked(DateTime time, string eventName, string senderName, string senderTypeName, string parentWindowTypeName, object selectedObject) {
            if(shallWrite(parentWindowTypeName, senderName)) {
                // Example line: "03/14/2024 09:05:07 : TreeViewItem.MouseDoubleClick by <no item
                // name>. Selected: Header".
                string info = $"{time.ToString(miscConstants.DATE_TIME_FORMAT)} : {senderTypeName}.{eventName} by {senderName}. Selected: {selectedObject}";
                WriteInfo(info);
            }
        }

        /// <summary>
        /// Selectors the selected.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <param name="eventName">Name of the event.</param>
        /// <param name="senderName">Name of the sender.</param>
        /// <param name="senderTypeName">Name of the sender type.</param>
        /// <param name="parentWindowTypeName">Name of the parent window type.</param>
        /// <param name="selectedObject">The selected object.</param>
        private static void SelectorSelected(DateTime time, string eventName, string senderName, string senderTypeName, string parentWindowTypeName, object selectedObject) {
            if (shallWrite(parentWindowTypeName, senderName)) {
                string info = $"{time.ToString(miscConstants.DATE_TIME_FORMAT)} : {senderTypeName}.{eventName} by {senderName}. Selected: {selectedObject}";
                WriteInfo(info);
            }
        }

        /// <summary>
        /// Buttons the clicked.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <param name="eventName">Name of the event.</param>
        /// <param name="senderName">Name of the sender.</param>
        /// <param name="senderTypeName">Name of the sender type.</param>
        /// <param name="parentWindowTypeName">Name of the parent window type.</param>
        /// <param name="content">The content.</param>
        private static void ButtonClicked(DateTime time, string eventName, string senderName, string senderTypeName, string parentWindowTypeName, string content) {
            if (shallWrite(parentWindowTypeName, senderName)) {
                string info;
                if(!string.IsNullOrEmpty(content)) {
                    // Button content is quoted and separated by two spaces. When there is no text,
                    // the quoted part is left out.
                    info = $"{time.ToString(miscConstants.DATE_TIME_FORMAT)} : {senderTypeName}.{eventName} by {senderName}  \"{content}\"";
                } else {
                    info = $"{time.ToString(miscConstants.DATE_TIME_FORMAT)} : {senderTypeName}.{eventName} by {senderName}";
                }
                WriteInfo(info);
            }
        }
    }
}
