/*
 * Pairs an ErrorCode with a fixed, human-readable text. The Message getter looks up the text for
 * the current code each time it is read, and ApiResponse copies both the code and this text into
 * an error envelope.
 */
namespace Selmetra.Calibration.Api
{
    public class ApiError
    {
        public ApiError()
        {
        }

        /// <summary>
        /// Sets only the code; Message needs no separate assignment because it is computed from
        /// ErrorCode.
        /// </summary>
        public ApiError(ErrorCode errorCode)
            : this()
        {
            this.ErrorCode = errorCode;
        }

        public ErrorCode ErrorCode { get; set; }

        /// <summary>
        /// Read-only and computed on every read, so changing ErrorCode afterwards changes the
        /// returned text too.
        /// </summary>
        public string Message
        {
            get
            {
                switch (this.ErrorCode)
                {
                    case ErrorCode.E100:
                        return "One or more required parameters are missing";
                    case ErrorCode.E101:
                        return "Authorization token invalid";
                    case ErrorCode.E102:
                        return "Invalid URL";
                    case ErrorCode.E103:
                        return "Missing serial number";
                    case ErrorCode.E104:
                        return "Unexpected authorization type";
                    case ErrorCode.E105:
                        return "Unexpected error";
                    case ErrorCode.E106:
                        return "Invalid parameter value";
                    case ErrorCode.E107:
                        return "No license";
                    case ErrorCode.E108:
                        return "License expired";
                    case ErrorCode.E109:
                        return "Invalid license count";
                    case ErrorCode.E120:
                        return "No matching results found";
                    // Any code without a case here, such as NONE, yields an empty string rather
                    // than throwing.
                    default:
                        return string.Empty;
                }
            }
        }
    }
}
