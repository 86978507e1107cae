/*
 * Event payload carrying a test number and a step number; the constructor takes the test number
 * first, and neither value can change later.
 */
namespace Selmetra.Calibration.Metcal.Events {
    public class EventUpdateStepChange {
        private int _stepNum;
        private int _testNum;

        public int StepNum { get => _stepNum; private set => _stepNum = value; }
        public int TestNum { get => _testNum; private set => _testNum = value; }

        public EventUpdateStepChange(int testNum, int stepNum) {
            TestNum = testNum;
            StepNum = stepNum;
        }
    }
}
