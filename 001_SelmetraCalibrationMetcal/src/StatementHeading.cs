/*
 * Lists the heading levels and line kinds a statement line can take.
 */
namespace Selmetra.Calibration.Metcal
{
    public enum StatementHeading
    {
        Heading1,
        Heading2,
        Heading3,
        Normal,
        InstrumentLine
    }
}
