/*
 * Immutable event payload carrying a line of text, an integer item type and a clear flag, each set
 * once by the constructor and exposed only through read-only properties.
 */
namespace Selmetra.Calibration.Metcal.Events {
    public class EventInstrumentLineInfo {
        private string _text;
        private int _type;
        private bool _clear;
        public EventInstrumentLineInfo(string text, int itemType, bool clear) {
            _text = text;
            _type = itemType;
            _clear = clear;
        }

        public string Text {
            get { return _text; }
        }

        public int ItemType {
            get { return _type; }
        }

        public bool Clear { get { return _clear; } }
    }
}
