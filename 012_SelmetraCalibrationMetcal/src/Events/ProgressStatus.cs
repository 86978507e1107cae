/*
 * Progress actions numbered from 1, so 0 matches no member.
 */
namespace Selmetra.Calibration.Metcal.Events
{
    public enum ProgressStatus
    {
        Clear = 1,
        SetMaximum = 2,
        Increment = 3,
        FillProgress = 4
    }
}
