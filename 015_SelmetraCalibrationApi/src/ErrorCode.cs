using System.ComponentModel;

namespace Selmetra.Calibration.Api
{
    public enum ErrorCode
    {
        [Description("")]
        NONE,
        [Description("E100")]
        E100,
        [Description("E101")]
        E101,
        [Description("E102")]
        E102,
        [Description("E103")]
        E103,
        [Description("E104")]
        E104,
        [Description("E105")]
        E105,
        [Description("E106")]
        E106,
        [Description("E107")]
        E107,
        [Description("E108")]
        E108,
        [Description("E109")]
        E109,
        [Description("E120")]
        E120,
    }
}
