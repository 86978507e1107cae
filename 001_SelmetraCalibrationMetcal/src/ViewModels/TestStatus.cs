/*
 * States a test step goes through, from which the step rows pick their look.
 */
namespace Selmetra.Calibration.Metcal.ViewModels
{
    public enum TestStatus
    {
        NotStarted,
        Incomplete,
        InProgress,
        Passed,
        Failed,
        None
    }

}
