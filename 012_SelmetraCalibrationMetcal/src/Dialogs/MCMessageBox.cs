/*
 * Shows modal message boxes through WPF's MessageBox and maps the answer back to MBButton. Every
 * overload ends in the full ShowDialog. That method translates the message and title through
 * L.Instance unless NonLocalized is set, logs the shown text, and converts the local button, image
 * and default-button values to WPF's enums. It then shows the box with or without an owner. The
 * private To* helpers do the conversions, matching on underlying values, so alias names behave
 * exactly like the member they equal.
 */
using Metcal.i18n;
using Selmetra.Calibration.Metcal.Helpers;
using System;
using System.Windows;

namespace Selmetra.Calibration.Metcal.Dialogs
{
    /// <summary>
    /// Picture of a message box; names of one picture share its value.
    /// </summary>
    public enum MBImage
    {
        None = 0,
        Information = 1,
        /// <summary>
        /// Aliases share their member's value, so MetCal is indistinguishable from Information
        /// everywhere, including ToBoxImage.
        /// </summary>
        MetCal = Information,
        Question = 2,
        Warning = 3,
        Exclamation = Warning,
        MCT_MB_IMAGE_WARNING = Warning,
        Error = 4
    }

    /// <summary>
    /// Buttons of a message box (combined with |) and the button answered.
    /// </summary>
    [Flags]
    public enum MBButton
    {
        /// <summary>
        /// Each button is its own bit so sets can be combined; YesNo is 0x4 | 0x8 = 0xC, and
        /// ToBoxButton tests bits rather than exact values.
        /// </summary>
        None = 0,
        OK = 0x1,
        Cancel = 0x2,
        Yes = 0x4,
        No = 0x8,
        YesNo = Yes | No,
        MCT_MB_YES = Yes,
        MCT_MB_NO = No,
        MCT_MB_YESNO = YesNo
    }

    /// <summary>
    /// Options are independent bits, tested with &amp; in ShowDialog.
    /// </summary>
    [Flags]
    public enum MBButtonOption
    {
        None = 0,
        /// <summary>The message and title are shown as given, not as text keys.</summary>
        NonLocalized = 0x1,
        /// <summary>Closing the box without a button answers Cancel.</summary>
        Cancel = 0x2
    }

    /// <summary>
    /// Message boxes over WPF's MessageBox; message and title are text keys unless NonLocalized.
    /// </summary>
    public static class MCMessageBox
    {
        /// <summary>
        /// Information box with one OK button and no title, owned by the given window.
        /// </summary>
        public static MBButton ShowDialog(string message, Window owner)
        {
            return ShowDialog(message, string.Empty, MBImage.Information, MBButton.OK, MBButton.OK, MBButtonOption.None, owner);
        }

        public static MBButton ShowDialog(string message, MBImage image)
        {
            return ShowDialog(message, string.Empty, image);
        }

        public static MBButton ShowDialog(string message, string title, MBImage image, Window owner)
        {
            return ShowDialog(message, title, image, MBButton.OK, MBButton.OK, MBButtonOption.None, owner);
        }

        /// <summary>
        /// Title, image, buttons, default button and owner all default, so a message alone gives an
        /// untitled OK information box without an owner.
        /// </summary>
        public static MBButton ShowDialog(string message, string title = "", MBImage image = MBImage.Information,
                                          MBButton buttons = MBButton.OK, MBButton defaultButton = MBButton.OK,
                                          MBButtonOption option = MBButtonOption.None, Window owner = null)
        {
            // With NonLocalized clear, the message and title are both treated as text keys.
            bool localize = (option & MBButtonOption.NonLocalized) == 0;
            string text = localize ? L.Instance.__(message) : message;
            // A null or empty title skips the lookup and gives an empty caption.
            string caption = string.IsNullOrEmpty(title) ? string.Empty : (localize ? L.Instance.__(title) : title);
            MCLogger.Log($"MCMessageBox: {text}", LogVerbosity.Detailed);

            MessageBoxButton boxButtons = ToBoxButton(buttons);
            MessageBoxImage boxImage = ToBoxImage(image);
            MessageBoxResult boxDefault = ToResult(defaultButton);
            // An owner makes the box modal to that window; without one WPF's ownerless overload is
            // used.
            MessageBoxResult result = owner != null
                ? MessageBox.Show(owner, text, caption, boxButtons, boxImage, boxDefault)
                : MessageBox.Show(text, caption, boxButtons, boxImage, boxDefault);

            switch (result)
            {
                case MessageBoxResult.OK: return MBButton.OK;
                case MessageBoxResult.Cancel: return MBButton.Cancel;
                case MessageBoxResult.Yes: return MBButton.Yes;
                case MessageBoxResult.No: return MBButton.No;
                // Only a result other than OK, Cancel, Yes or No, such as None, lands here. It
                // answers Cancel when the Cancel option is set, else the requested default button.
                default: return (option & MBButtonOption.Cancel) != 0 ? MBButton.Cancel : defaultButton;
            }
        }

        /// <summary>Without an owner; a caller that names no window needs no WPF type to be compiled.</summary>
        public static void ShowErrorDialog(string message)
        {
            ShowErrorDialog(message, null);
        }

        /// <summary>
        /// "Error" is passed as the title key and translated like any other title.
        /// </summary>
        public static void ShowErrorDialog(string message, Window owner = null)
        {
            ShowDialog(message, "Error", MBImage.Error, MBButton.OK, MBButton.OK, MBButtonOption.None, owner);
        }

        /// <summary>
        /// Yes or No alone already gives a Yes/No box. For example, Yes|Cancel (0x6) sets yesNo and
        /// cancel and yields YesNoCancel, while OK|Cancel yields OKCancel. An OK bit is implied
        /// when neither Yes nor No is set, and None yields OK.
        /// </summary>
        private static MessageBoxButton ToBoxButton(MBButton buttons)
        {
            bool yesNo = (buttons & MBButton.YesNo) != 0;
            bool cancel = (buttons & MBButton.Cancel) != 0;
            if (yesNo)
            {
                return cancel ? MessageBoxButton.YesNoCancel : MessageBoxButton.YesNo;
            }
            return cancel ? MessageBoxButton.OKCancel : MessageBoxButton.OK;
        }

        /// <summary>
        /// Unknown values and None give no picture.
        /// </summary>
        private static MessageBoxImage ToBoxImage(MBImage image)
        {
            switch (image)
            {
                case MBImage.Information: return MessageBoxImage.Information;
                case MBImage.Question: return MessageBoxImage.Question;
                case MBImage.Warning: return MessageBoxImage.Warning;
                case MBImage.Error: return MessageBoxImage.Error;
                default: return MessageBoxImage.None;
            }
        }

        /// <summary>
        /// Only a single button maps. A combination such as YesNo (0xC), or None, gives
        /// MessageBoxResult.None.
        /// </summary>
        private static MessageBoxResult ToResult(MBButton button)
        {
            switch (button)
            {
                case MBButton.OK: return MessageBoxResult.OK;
                case MBButton.Cancel: return MessageBoxResult.Cancel;
                case MBButton.Yes: return MessageBoxResult.Yes;
                case MBButton.No: return MessageBoxResult.No;
                default: return MessageBoxResult.None;
            }
        }
    }
}
