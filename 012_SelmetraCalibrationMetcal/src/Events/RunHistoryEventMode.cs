/*
 * Run history event mode: Add (0) or Remove (1).
 */
namespace Selmetra.Calibration.Metcal.Events
{
    public enum RunHistoryEventMode
    {
        Add,
        Remove
    }
}
