/*
 * Error codes the API reports, each with its code text in a Description attribute; NONE means no
 * error and has empty text. The lower block adds alias names that reuse a primary member's value
 * rather than adding new codes.
 */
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

        // Names the versioned API's controllers use for the codes above.
        [Description("")]
        None = NONE,
        [Description("")]
        NoError = NONE,
        [Description("E100")]
        MissingParameters = E100,
        [Description("E102")]
        TooManyParameters = E102,
        /// <summary>
        /// InternalErrorUknown, SQL_ERROR and ServerError all equal E105, so they cannot be told
        /// apart once stored, and name lookups may return any of them.
        /// </summary>
        [Description("E105")]
        InternalErrorUknown = E105,
        [Description("E105")]
        SQL_ERROR = E105,
        [Description("E105")]
        ServerError = E105,
        [Description("E106")]
        INVALID_RESULT_KEY = E106,
        [Description("E120")]
        Missing = E120,
        [Description("E120")]
        InvalidResult = E120,
    }
}
