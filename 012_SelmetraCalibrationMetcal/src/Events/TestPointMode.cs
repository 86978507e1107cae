/*
 * Test point modes: Add (0), Clear (1), Strikeout (2).
 */
namespace Selmetra.Calibration.Metcal.Events
{
    public enum TestPointMode
    {
        Add,
        Clear,
        Strikeout
    }
}
