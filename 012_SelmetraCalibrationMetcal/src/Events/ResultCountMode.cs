/*
 * Result count update mode: Add (0) or Clear (1).
 */
namespace Selmetra.Calibration.Metcal.Events
{
    public enum ResultCountMode
    {
        Add,
        Clear
    }
}
