/*
 * Event payload holding procedure text whose characters are encoded to the system default code
 * page and then decoded as UTF-8 at construction.
 */
using System.Text;

namespace Selmetra.Calibration.Metcal.Events {
    public class EventLoadProcedureSteps {
        private string _procedureText;

        public string ProcedureText { get => _procedureText; private set => _procedureText = value; }

        public EventLoadProcedureSteps(string text) {
            try {
                var converted = Encoding.Default.GetBytes(text);
                ProcedureText = Encoding.UTF8.GetString(converted);
            } catch {
                ProcedureText = text;
            }
        }
    }
}
