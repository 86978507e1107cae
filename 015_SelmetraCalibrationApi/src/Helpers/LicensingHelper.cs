using System;

namespace Selmetra.Calibration.Api.Helpers
{
    /// <summary>
    /// Methods to help with the clients license check
    /// </summary>
    public static class LicensingHelper
    {
        /// <summary>
        /// Validate API License 
        /// </summary>
        /// <param name="expirationDate">The expiration date of all MET/TEAM API licenses</param>
        /// <param name="validLicenseCount">Flag indicating that the number of MET/TEAM API licenses is at least at high as the number of MET/TEAM licenses</param>
        /// <param name="errorCode">If the licensing fails, the error code for the failure reason</param>
        /// <param name="message">If the licensing fails, the message explaining the error</param>
        /// <returns>True if the licensing passes, otherwise false</returns>
        public static bool ValidateLicenses(DateTime? expirationDate, bool validLicenseCount, out ErrorCode errorCode, out string message)
        {
            errorCode = ErrorCode.NONE;
            message = string.Empty;

            // A null date means no API licenses exist, and this is the only check that returns
            // before the count check.
            if(!expirationDate.HasValue)
            {
                errorCode = ErrorCode.E107;
                message = "There are no MET/TEAM API licenses";
                return false;
            }

            // DateTime.MinValue is treated as "no expiry", so the date check is skipped.
            if(expirationDate != DateTime.MinValue)
            {
                // DateTime.Today is midnight, so a license whose expiration date is today still
                // passes.
                if (expirationDate < DateTime.Today)
                {
                    // This does not return, so a failed count check below replaces E108 with E109.
                    errorCode = ErrorCode.E108;
                    message = "MET/TEAM API licenses have expired";
                }
            }

            if (!validLicenseCount)
            {
                errorCode = ErrorCode.E109;
                message = "There must be at least as many MET/TEAM API licenses as MET/TEAM licenses";
                return false;
            }

            return errorCode == ErrorCode.NONE;
        }
    }
}
