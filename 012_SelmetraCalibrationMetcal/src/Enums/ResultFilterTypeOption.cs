/*
 * Filter or highlight option, each tagged with upper-case Description text.
 */
using System.ComponentModel;

namespace Selmetra.Calibration.Metcal.Enums
{
    public enum ResultFilterTypeOption
    {
        [Description("FILTER")]
        Filter,
        [Description("HIGHLIGHT")]
        Highlight
    }

}
