/*
 * Holds one string constant, named for password encryption, that other code in the service can
 * reference by name.
 */
using System.Web;

using System.Web.Http;
using System.Data.SqlClient;
using Selmetra.Calibration.Encryption;

using Selmetra.Calibration.Logger;
using Selmetra.Calibration.DataTransfer;

namespace MetConnectService.Helpers
{
    public static class MetConnectConstants
    {
        public const string PASSWORD_ENCRYPTION_PASSPHRASE = "<PASSWORD_ENCRYPTION_PASSPHRASE>";
    }
}
