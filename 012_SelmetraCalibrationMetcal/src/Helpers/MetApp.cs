/*
 * Application identifiers. Runtime is an alias sharing METCAL's value 0.
 */
namespace Selmetra.Calibration.Metcal.Helpers
{
    public enum MetApp
    {
        METCAL,
        METCAL_EDITOR,
        METTEAM,
        Runtime = METCAL
    }
}
