using Selmetra.Calibration.Metcal.Common;
using System.Collections.Generic;
using System.Linq;

namespace Selmetra.Calibration.Metcal.Events {
    /// <summary>
    /// A message to show: its lines, the buttons (some held back until the lines are shown), the
    /// value asked for, and the answer. The dialog writes Value and Title back into it.
    /// </summary>
    public class EventDisplayMessage {
        public EventDisplayMessage(MessagePayload messageEx) { MessageEx = messageEx; }

        public MessagePayload MessageEx { get; }
        public string Title { get; set; }
        public string Value { get; set; }
        public MessageValueType ValueType { get; set; }
        public bool IsRequired { get; set; }
        public int MaxLength { get; set; }
        public MessageButtons Buttons { get; set; }
        public MessageButtons HiddenButtons { get; set; }
        public MessageResponse Response { get; set; }
        public string Custom1Text { get; set; }
        public string Custom2Text { get; set; }

        /// <summary>
        /// The lines are revealed one at a time: shown line by line, or a line draws or pauses.
        /// </summary>
        public bool HasSpecialConstructs =>
            MessageEx.LineByLine || MessageEx.MessageLines.Any(l => l.Draw != null || l.DelayBefore > 0 || l.DelayAfter > 0);

        /// <summary>Makes the held-back buttons visible.</summary>
        public void ShowHiddenButtons() {
            Buttons |= HiddenButtons;
            HiddenButtons = MessageButtons.NoButtons;
        }
    }

    public class MessagePayload {
        public List<MessageLine> MessageLines { get; } = new List<MessageLine>();
        public bool LineByLine { get; set; }
    }

    /// <summary>One line of a message, with pauses in milliseconds and an optional drawing.</summary>
    public class MessageLine {
        public string Message { get; set; }
        public DrawConstruct Draw { get; set; }
        public int DelayBefore { get; set; }
        public int DelayAfter { get; set; }
    }
}
