/*
 * Lets callers drive a step row control through one contract: its range, progress, name, position
 * and status.
 */
using Selmetra.Calibration.Metcal.ViewModels;

namespace Selmetra.Calibration.Metcal
{
    public interface IStepBoxItem
    {
        int Position { get; set; }
        TestStatus Status { get; set; }
        int CurrentProgress { get; set; }
        int MaxProgress { get; set; }
        int NumSteps { get; set; }
        string TestName { get; set; }
    }
}
