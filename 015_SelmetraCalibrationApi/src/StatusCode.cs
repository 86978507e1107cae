/*
 * Status values whose Description holds lowercase text; NONE's is empty.
 */
using System.ComponentModel;

namespace Selmetra.Calibration.Api
{
    public enum StatusCode
    {
        [Description("")]
        NONE,
        [Description("ok")]
        OK,
        [Description("error")]
        ERROR,
    }
}
