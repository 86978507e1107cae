using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;

namespace Selmetra.Calibration.Api.Helpers
{
    /// <summary>
    /// Class used to validate authorization requests
    /// </summary>
    public static class AuthorizationHelper
    {
        /// <summary>
        /// Validate the authorization header present in the request
        /// </summary>
        /// <param name="headers">The request headers that hold the authorization request</param>
        /// <param name="serialNumber">The MET/CAL Solo serial number to check against</param>
        /// <param name="errorCode">If the validation fails, the error code for the failure reason</param>
        /// <param name="message">If the validation fails, the message explaining the error</param>
        /// <returns>True if the validation succeeds, otherwise false</returns>
        public static bool ValidateAuthorizationToken(HttpRequestHeaders headers, string serialNumber, out ErrorCode errorCode, out string message)
        {
            errorCode = ErrorCode.NONE;
            message = string.Empty;

            // The serial number is checked first, so a missing configuration reports E103 whatever
            // the headers hold.
            if (string.IsNullOrEmpty(serialNumber))
            {
                errorCode = ErrorCode.E103;
                message = "API serial number not defined";
                return false;
            }

            if (!headers.Contains("Authorization") || !headers.TryGetValues("Authorization", out IEnumerable<string> values))
            {
                errorCode = ErrorCode.E101;
                message = "Authorization token not defined or value is missing";
                return false;
            }

            // Only the first Authorization header value is used.
            string authorizationToken = values.FirstOrDefault()?.ToString();
            
            // A missing "Basic" scheme sets E104 but does not return. The comparison below still
            // runs and can replace E104 with E101, leaving this message in place.
            if(!authorizationToken.Contains("Basic"))
            {
                errorCode = ErrorCode.E104;
                message = "Expected 'Basic' authorization";
            }
            else
            {
                // Every "Basic" occurrence is removed, not just the prefix. The rest is compared
                // as plain text to the serial number, with no Base64 decoding. For example, "Basic
                // ABC123" gives "ABC123".
                authorizationToken = authorizationToken.Replace("Basic", "").Trim();
            }
            
            // The match ignores case and sets no message of its own.
            if (string.IsNullOrEmpty(authorizationToken) || !serialNumber.Equals(authorizationToken, System.StringComparison.InvariantCultureIgnoreCase))
            {
                errorCode = ErrorCode.E101;
            }

            return errorCode == ErrorCode.NONE;
        }
    }
}
