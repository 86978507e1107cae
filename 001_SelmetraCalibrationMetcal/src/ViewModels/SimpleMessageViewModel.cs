/*
 * View model for a message box built from an EventDisplayMessage payload, with message text, an
 * optional value box and up to nine flag-selected buttons. Most bound properties read the payload
 * on each access, so the Show*, Is*Focused and Is*Default values follow its Buttons, Response and
 * ValueType flags. The constructor sets the initial text and one shared button width measured from
 * the custom captions. TriggerMessageEx can then reveal the lines one at a time, raise draw events
 * and unhide buttons. Each button method records a MessageResponse and then goes through
 * CloseWindow, which keeps the screen open when a required value is missing.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

using Caliburn.Micro;

using Metcal.i18n;

using Selmetra.Calibration.Metcal.Events;
using Selmetra.Calibration.Metcal.Helpers;

namespace Selmetra.Calibration.Metcal.ViewModels
{
    public class SimpleMessageViewModel : Screen
    {
        /// <summary>
        /// These are the bounds GetButtonWidth clamps measured custom captions into, so every
        /// button is between 100 and 500 wide.
        /// </summary>
        private const int DEFAULT_BUTTON_WIDTH = 100;
        private const int MAX_BUTTON_WIDTH = 500;

        private readonly EventDisplayMessage _messageInfo;

        #region Properties (private)

        /// <summary>
        /// Starts at the default and is replaced in the constructor by the result of
        /// GetButtonWidth.
        /// </summary>
        private double _buttonWidth = DEFAULT_BUTTON_WIDTH;
        private string _message = string.Empty;
        private string _customButton1Text = string.Empty;
        private string _customButton2Text = string.Empty;
        /// <summary>
        /// Stays Undefined until a button method runs; IsDisplayed depends on this.
        /// </summary>
        private MessageResponse _messageBoxResponse = MessageResponse.Undefined;
        /// <summary>
        /// Stays Collapsed until CloseWindow rejects a blank required value.
        /// </summary>
        private Visibility _requiredStarVisibility = Visibility.Collapsed;

        #endregion Properties (private)

        public SimpleMessageViewModel(EventDisplayMessage msgPayLoad)
        {
            DisplayName = string.Empty;

            _messageInfo = msgPayLoad;

            // Without special constructs, all lines are joined with a newline at once. For
            // example, lines A and B give "A\nB".
            if (!HasSpecialConstructs)
            {
                Message = string.Join("\n", (_messageInfo.MessageEx.MessageLines).Select(x => x.Message));
            }
            else
            {
                // With special constructs, the text starts blank with one newline per line, for
                // example three newlines for three entries. TriggerMessageEx replaces this
                // placeholder.
                Message = new string('\n', _messageInfo.MessageEx.MessageLines.Count);
            }

            // The captions must be set before GetButtonWidth runs, because it measures them.
            CustomButton1Text = msgPayLoad.Custom1Text;
            CustomButton2Text = msgPayLoad.Custom2Text;

            // Assigned to the field directly, so no ButtonWidth change notification is raised
            // here.
            _buttonWidth = GetButtonWidth();

            EventProcessing.WpfDoEvents();
        }

        #region Properties (public)

        public double ButtonWidth
        {
            get
            {
                return _buttonWidth;
            }

            set
            {
                _buttonWidth = value;
                NotifyOfPropertyChange(() => ButtonWidth);
            }
        }

        public bool IsRequired
        {
            get
            {
                return _messageInfo.IsRequired;
            }
        }

        public int MaxLength
        {
            get
            {
                return _messageInfo.MaxLength;
            }
        }

        public bool HasSpecialConstructs
        {
            get
            {
                return _messageInfo.HasSpecialConstructs;
            }
        }

        /// <summary>
        /// Recomputed on every read from ButtonWidth and the button flags; see GetWindowMinWidth.
        /// </summary>
        public int MinWidth
        {
            get
            {
                return GetWindowMinWidth();
            }
        }

        public int ButtonRowMinHeight
        {
            get
            {
                return GetButtonRowMinHeight();
            }
        }

        /// <summary>
        /// The setter raises no change notification. Each button method sets it just before calling
        /// CloseWindow.
        /// </summary>
        public MessageResponse Response
        {
            get
            {
                return _messageBoxResponse;
            }

            set
            {
                _messageBoxResponse = value;
            }
        }

        #endregion Properties (public)

        #region Properties (Binding)

        /// <summary>
        /// Reads and writes the payload's Value, so text typed into the value box is stored on the
        /// EventDisplayMessage itself rather than in this view model.
        /// </summary>
        public string Value
        {
            get
            {
                return _messageInfo.Value;
            }

            set
            {
                _messageInfo.Value = value;
                NotifyOfPropertyChange(() => Value);
            }
        }

        public string Message
        {
            get
            {
                return _message;
            }

            set
            {
                _message = value;
                NotifyOfPropertyChange(() => Message);
                // Every assignment, including the ones in the constructor and in TriggerMessageEx,
                // also calls EventProcessing.WpfDoEvents after notifying.
                EventProcessing.WpfDoEvents();
            }
        }

        public string CustomButton1Text
        {
            get
            {
                return _customButton1Text;
            }

            private set
            {
                _customButton1Text = value;
                NotifyOfPropertyChange(() => CustomButton1Text);
            }
        }

        public string CustomButton2Text
        {
            get
            {
                return _customButton2Text;
            }

            private set
            {
                _customButton2Text = value;
                NotifyOfPropertyChange(() => CustomButton2Text);
            }
        }

        public string MainTitle
        {
            get
            {
                return _messageInfo.Title;
            }

            private set
            {
                _messageInfo.Title = value;
                NotifyOfPropertyChange(() => MainTitle);
            }
        }

        /// <summary>
        /// This property and the flag properties below are computed from the payload on every read.
        /// Their private setters store nothing and only raise change notification.
        /// </summary>
        public bool ShowValueBox
        {
            get
            {
                return _messageInfo.ValueType != MessageValueType.NoValue;
            }

            private set
            {
                NotifyOfPropertyChange(() => ShowValueBox);
            }
        }

        public bool ShowYesButton
        {
            get
            {
                // True only when every bit of YesButton is set in the payload's Buttons. The other
                // Show* properties test their own flag in the same way.
                return (_messageInfo.Buttons & MessageButtons.YesButton) == MessageButtons.YesButton;
            }

            private set
            {
                NotifyOfPropertyChange(() => ShowYesButton);
            }
        }

        public bool ShowYesToAllButton
        {
            get
            {
                return (_messageInfo.Buttons & MessageButtons.YesToAllButton) == MessageButtons.YesToAllButton;
            }

            private set
            {
                NotifyOfPropertyChange(() => ShowYesToAllButton);
            }
        }

        public bool ShowNoButton
        {
            get
            {
                return (_messageInfo.Buttons & MessageButtons.NoButton) == MessageButtons.NoButton;
            }

            private set
            {
                NotifyOfPropertyChange(() => ShowNoButton);
            }
        }

        public bool ShowAdvanceButton
        {
            get
            {
                return (_messageInfo.Buttons & MessageButtons.AdvanceButton) == MessageButtons.AdvanceButton;
            }

            private set
            {
                NotifyOfPropertyChange(() => ShowAdvanceButton);
            }
        }

        public bool ShowTerminateButton
        {
            get
            {
                return (_messageInfo.Buttons & MessageButtons.TerminateButton) == MessageButtons.TerminateButton;
            }

            private set
            {
                NotifyOfPropertyChange(() => ShowTerminateButton);
            }
        }

        public bool ShowOkButton
        {
            get
            {
                return (_messageInfo.Buttons & MessageButtons.OkButton) == MessageButtons.OkButton;
            }

            private set
            {
                NotifyOfPropertyChange(() => ShowOkButton);
            }
        }

        public bool ShowCancelButton
        {
            get
            {
                return (_messageInfo.Buttons & MessageButtons.CancelButton) == MessageButtons.CancelButton;
            }

            private set
            {
                NotifyOfPropertyChange(() => ShowCancelButton);
            }
        }

        public bool ShowCustom1Button
        {
            get
            {
                return (_messageInfo.Buttons & MessageButtons.Custom1Button) == MessageButtons.Custom1Button;
            }

            private set
            {
                NotifyOfPropertyChange(() => ShowCustom1Button);
            }
        }

        public bool ShowCustom2Button
        {
            get
            {
                return (_messageInfo.Buttons & MessageButtons.Custom2Button) == MessageButtons.Custom2Button;
            }

            private set
            {
                NotifyOfPropertyChange(() => ShowCustom2Button);
            }
        }

        public bool IsValueBoxFocused
        {
            get
            {
                // The value box is focused whenever it is shown. Every Is*ButtonFocused property
                // below also requires NoValue, so no button is marked focused while the value box
                // exists.
                return _messageInfo.ValueType != MessageValueType.NoValue;
            }

            private set
            {
                NotifyOfPropertyChange(() => IsValueBoxFocused);
            }
        }

        public bool IsYesButtonFocused
        {
            get
            {
                // True when the payload's Response flags include Yes and no value box is shown.
                // For example, Response Yes with ValueType Text would give false here but true for
                // IsYesButtonDefault.
                return (_messageInfo.Response & MessageResponse.Yes) == MessageResponse.Yes && _messageInfo.ValueType == MessageValueType.NoValue;
            }

            private set
            {
                NotifyOfPropertyChange(() => IsYesButtonFocused);
            }
        }

        public bool IsYesToAllButtonFocused
        {
            get
            {
                return (_messageInfo.Response & MessageResponse.YesToAll) == MessageResponse.YesToAll && _messageInfo.ValueType == MessageValueType.NoValue;
            }

            private set
            {
                NotifyOfPropertyChange(() => IsYesToAllButtonFocused);
            }
        }

        public bool IsNoButtonFocused
        {
            get
            {
                return (_messageInfo.Response & MessageResponse.No) == MessageResponse.No && _messageInfo.ValueType == MessageValueType.NoValue;
            }

            private set
            {
                NotifyOfPropertyChange(() => IsNoButtonFocused);
            }
        }

        public bool IsAdvanceButtonFocused
        {
            get
            {
                return (_messageInfo.Response & MessageResponse.Advance) == MessageResponse.Advance && _messageInfo.ValueType == MessageValueType.NoValue;
            }

            private set
            {
                NotifyOfPropertyChange(() => IsAdvanceButtonFocused);
            }
        }

        public bool IsTerminateButtonFocused
        {
            get
            {
                return (_messageInfo.Response & MessageResponse.Terminate) == MessageResponse.Terminate && _messageInfo.ValueType == MessageValueType.NoValue;
            }

            private set
            {
                NotifyOfPropertyChange(() => IsTerminateButtonFocused);
            }
        }

        public bool IsOkButtonFocused
        {
            get
            {
                return (_messageInfo.Response & MessageResponse.Ok) == MessageResponse.Ok && _messageInfo.ValueType == MessageValueType.NoValue;
            }

            private set
            {
                NotifyOfPropertyChange(() => IsOkButtonFocused);
            }
        }

        public bool IsCancelButtonFocused
        {
            get
            {
                return (_messageInfo.Response & MessageResponse.Cancel) == MessageResponse.Cancel && _messageInfo.ValueType == MessageValueType.NoValue;
            }

            private set
            {
                NotifyOfPropertyChange(() => IsCancelButtonFocused);
            }
        }

        public bool IsCustom1ButtonFocused
        {
            get
            {
                return (_messageInfo.Response & MessageResponse.Custom1) == MessageResponse.Custom1 && _messageInfo.ValueType == MessageValueType.NoValue;
            }

            private set
            {
                NotifyOfPropertyChange(() => IsCustom1ButtonFocused);
            }
        }

        public bool IsCustom2ButtonFocused
        {
            get
            {
                return (_messageInfo.Response & MessageResponse.Custom2) == MessageResponse.Custom2 && _messageInfo.ValueType == MessageValueType.NoValue;
            }

            private set
            {
                NotifyOfPropertyChange(() => IsCustom2ButtonFocused);
            }
        }

        public bool IsYesButtonDefault
        {
            get
            {
                // Unlike the Is*Focused properties, the Is*Default properties ignore ValueType.
                // They stay true for the payload's Response flags even when the value box takes
                // focus.
                return (_messageInfo.Response & MessageResponse.Yes) == MessageResponse.Yes;
            }

            private set
            {
                NotifyOfPropertyChange(() => IsYesButtonDefault);
            }
        }

        public bool IsYesToAllButtonDefault
        {
            get
            {
                return (_messageInfo.Response & MessageResponse.YesToAll) == MessageResponse.YesToAll;
            }

            private set
            {
                NotifyOfPropertyChange(() => IsYesToAllButtonDefault);
            }
        }

        public bool IsNoButtonDefault
        {
            get
            {
                return (_messageInfo.Response & MessageResponse.No) == MessageResponse.No;
            }

            private set
            {
                NotifyOfPropertyChange(() => IsNoButtonDefault);
            }
        }

        public bool IsAdvanceButtonDefault
        {
            get
            {
                return (_messageInfo.Response & MessageResponse.Advance) == MessageResponse.Advance;
            }

            private set
            {
                NotifyOfPropertyChange(() => IsAdvanceButtonDefault);
            }
        }

        public bool IsTerminateButtonDefault
        {
            get
            {
                return (_messageInfo.Response & MessageResponse.Terminate) == MessageResponse.Terminate;
            }

            private set
            {
                NotifyOfPropertyChange(() => IsTerminateButtonDefault);
            }
        }

        public bool IsOkButtonDefault
        {
            get
            {
                return (_messageInfo.Response & MessageResponse.Ok) == MessageResponse.Ok;
            }

            private set
            {
                NotifyOfPropertyChange(() => IsOkButtonDefault);
            }
        }

        public bool IsCancelButtonDefault
        {
            get
            {
                return (_messageInfo.Response & MessageResponse.Cancel) == MessageResponse.Cancel;
            }

            private set
            {
                NotifyOfPropertyChange(() => IsCancelButtonDefault);
            }
        }

        public bool IsCustom1ButtonDefault
        {
            get
            {
                return (_messageInfo.Response & MessageResponse.Custom1) == MessageResponse.Custom1;
            }

            private set
            {
                NotifyOfPropertyChange(() => IsCustom1ButtonDefault);
            }
        }

        public bool IsCustom2ButtonDefault
        {
            get
            {
                return (_messageInfo.Response & MessageResponse.Custom2) == MessageResponse.Custom2;
            }

            private set
            {
                NotifyOfPropertyChange(() => IsCustom2ButtonDefault);
            }
        }

        public Visibility RequiredStarVisibility
        {
            get
            {
                return _requiredStarVisibility;
            }

            private set
            {
                _requiredStarVisibility = value;
                NotifyOfPropertyChange(() => RequiredStarVisibility);
            }
        }

        public bool IsDisplayed
        {
            get
            {
                // Becomes false as soon as any button method assigns Response, even if CloseWindow
                // then keeps the window open.
                return _messageBoxResponse == MessageResponse.Undefined;
            }
        }

        #endregion Properties (Binding)

        #region Public Functions

        /// <summary>
        /// Rebuilds Message from the payload lines one at a time, padding each step with one '\n'
        /// per line not yet shown. For three lines A, B and C, the first step is A plus
        /// AppendLine's line break plus two '\n'. The second step is A and B plus one '\n'. The
        /// last step is all three lines with no padding.
        /// </summary>
        public void TriggerMessageEx(CommandRunner runner)
        {
            MessagePayload msgPayLoad = _messageInfo.MessageEx;
            StringBuilder sb = new StringBuilder();
            // Clears the constructor's placeholder before the first line is appended.
            Message = string.Empty;

            EventProcessing.WpfDoEvents();

            // Counts down the lines not yet added. After each decrement, it equals the number of
            // padding newlines for that step.
            int index = msgPayLoad.MessageLines.Count;
            foreach (MessageLine currentLine in msgPayLoad.MessageLines)
            {
                // Per-line delays apply only when LineByLine is set. Otherwise lines follow each
                // other with just the fixed 50 ms sleeps below.
                if (msgPayLoad.LineByLine && currentLine.DelayBefore > 0)
                {
                    // Thread.Sleep blocks the calling thread for DelayBefore milliseconds before
                    // this line is added.
                    System.Threading.Thread.Sleep(currentLine.DelayBefore);
                    EventProcessing.WpfDoEvents();
                }

                sb.AppendLine(currentLine.Message);

                index--;
                string currentText = sb.ToString();

                currentText += new string('\n', index);

                // A line's draw request is raised through the runner before that line's text is
                // shown.
                if (currentLine.Draw != null)
                {
                    runner.TriggerEvent<EventDraw>(new EventDraw(currentLine.Draw));
                    EventProcessing.WpfDoEvents();
                    System.Threading.Thread.Sleep(50);
                    EventProcessing.WpfDoEvents();
                }

                Message = currentText;
                NotifyOfPropertyChange(() => Message);
                EventProcessing.WpfDoEvents();
                System.Threading.Thread.Sleep(50);
                EventProcessing.WpfDoEvents();

                if (msgPayLoad.LineByLine && currentLine.DelayAfter > 0)
                {
                    System.Threading.Thread.Sleep(currentLine.DelayAfter);
                    EventProcessing.WpfDoEvents();
                }
            }

            // The payload is told to show its hidden buttons. Then ShowValueBox and every
            // Show*Button property are re-notified so bindings re-read the payload flags.
            _messageInfo.ShowHiddenButtons();

            NotifyOfPropertyChange(() => ShowValueBox);

            NotifyOfPropertyChange(() => ShowYesButton);
            NotifyOfPropertyChange(() => ShowYesToAllButton);
            NotifyOfPropertyChange(() => ShowNoButton);
            NotifyOfPropertyChange(() => ShowAdvanceButton);
            NotifyOfPropertyChange(() => ShowTerminateButton);

            NotifyOfPropertyChange(() => ShowOkButton);
            NotifyOfPropertyChange(() => ShowCancelButton);

            NotifyOfPropertyChange(() => ShowCustom1Button);
            NotifyOfPropertyChange(() => ShowCustom2Button);

            EventProcessing.WpfDoEvents();
        }

        /// <summary>
        /// Each button method stores its response first and then goes through CloseWindow, which
        /// may keep the window open.
        /// </summary>
        public void YesButton()
        {
            Response = MessageResponse.Yes;
            CloseWindow();
        }

        public void YesToAllButton()
        {
            Response = MessageResponse.YesToAll;
            CloseWindow();
        }

        public void NoButton()
        {
            Response = MessageResponse.No;
            CloseWindow();
        }

        public void AdvanceButton()
        {
            Response = MessageResponse.Advance;
            CloseWindow();
        }

        public void TerminateButton()
        {
            Response = MessageResponse.Terminate;
            CloseWindow();
        }

        public void OkButton()
        {
            Response = MessageResponse.Ok;
            CloseWindow();
        }

        public void CancelButton()
        {
            Response = MessageResponse.Cancel;
            CloseWindow();
        }

        public void Custom1Button()
        {
            Response = MessageResponse.Custom1;
            CloseWindow();
        }

        public void Custom2Button()
        {
            Response = MessageResponse.Custom2;
            CloseWindow();
        }

        #endregion Public Functions

        #region Private Functions

        /// <summary>
        /// Returns the width shared by all buttons: the wider of the visible custom captions,
        /// clamped to 100..500. For example, Custom1 measuring 142 with Custom2 hidden gives 142.
        /// Only short or hidden captions give 100, and a caption 620 wide gives 500.
        /// </summary>
        private double GetButtonWidth()
        {
            double buttonWidthCheck;

            double custom1Width = 0;
            double custom2Width = 0;

            if (ShowCustom1Button)
            {
                custom1Width = CalculateButtonWidth(CustomButton1Text);
            }

            if (ShowCustom2Button)
            {
                custom2Width = CalculateButtonWidth(CustomButton2Text);
            }

            // On a tie custom1Width is taken. With no custom buttons both widths are 0, which then
            // falls to the 100 minimum.
            if (custom1Width >= custom2Width)
            {
                buttonWidthCheck = custom1Width;
            }
            else
            {
                buttonWidthCheck = custom2Width;
            }

            if (buttonWidthCheck < DEFAULT_BUTTON_WIDTH)
            {
                buttonWidthCheck = DEFAULT_BUTTON_WIDTH;
            }
            else if (buttonWidthCheck > MAX_BUTTON_WIDTH)
            {
                buttonWidthCheck = MAX_BUTTON_WIDTH;
            }

            return buttonWidthCheck;
        }

        /// <summary>
        /// Measures a detached Button holding the caption against unlimited space, so DesiredSize
        /// is its natural size. One unit is added per side, so a DesiredSize width of 73 gives 75.
        /// </summary>
        private double CalculateButtonWidth(string buttonText)
        {
            int bufferOnOneSide = 1;

            Button b = new Button();
            b.Content = buttonText;
            b.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            Size bDimensions = new Size(b.DesiredSize.Width + (bufferOnOneSide * 2), b.DesiredSize.Height + (bufferOnOneSide * 2));

            return bDimensions.Width;
        }

        /// <summary>
        /// Counts the set bits among the low nine button flags, then returns that count times
        /// ButtonWidth plus 11 for each gap, counting both outer edges. HiddenButtons is used when
        /// it is not NoButtons, and Buttons otherwise. Example: three buttons at width 100 give
        /// 3*100 + 4*11 = 344, and no buttons give 11.
        /// </summary>
        private int GetWindowMinWidth()
        {
            int visibleButtonCount = 0;
            MessageButtons buttons = _messageInfo.HiddenButtons == MessageButtons.NoButtons ? _messageInfo.Buttons : _messageInfo.HiddenButtons;

            for (int i = 0; i < 9; i++)
            {
                // The shift binds tighter than &, so this tests bit i of the flags.
                if (((int)buttons & 1 << i) != 0)
                {
                    visibleButtonCount++;
                }
            }

            return (visibleButtonCount * (int)ButtonWidth) + ((visibleButtonCount + 1) * 11);
        }

        /// <summary>
        /// Returns 45 when either the current or the hidden button flags are non-empty. It returns
        /// 0 only when both are NoButtons.
        /// </summary>
        private int GetButtonRowMinHeight()
        {
            if (_messageInfo.HiddenButtons != MessageButtons.NoButtons || _messageInfo.Buttons != MessageButtons.NoButtons)
            {
                return 45;
            }

            return 0;
        }

        /// <summary>
        /// Keeps the screen open and shows the required star when a required value box is blank and
        /// the response is Ok, Yes or YesToAll. Any other response, including No and Cancel, closes
        /// through Caliburn's TryClose even with a blank value. Response is set before this check,
        /// so a rejected click still changes it.
        /// </summary>
        private void CloseWindow()
        {
            if (IsRequired && ShowValueBox && string.IsNullOrWhiteSpace(Value) &&
                (Response == MessageResponse.Ok || Response == MessageResponse.Yes || Response == MessageResponse.YesToAll))
            {
                RequiredStarVisibility = Visibility.Visible;
            }
            else
            {
                TryClose();
            }
        }

        #endregion Private Functions
    }
}
