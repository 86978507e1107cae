using System.Web;

using Selmetra.Calibration.DataTransfer.Certificates.Csv;
using Interfaces;
using Selmetra.Calibration.WebService.Smithers;
using Smithers.Wrappers;
using PromptsForCalibration;
using Selmetra.Calibration.PdfExport;
using System.Web.Http;
using System.Data.SqlClient;
using Selmetra.Calibration.Encryption;

using Selmetra.Calibration.Logger;
using Selmetra.Calibration.DataTransfer.Certificates;
using Selmetra.Calibration.DataTransfer;
using Ionic.Zip;
using PromptsForCalibration.PromptObjects;

namespace MetConnectService.Helpers
{
    public static class MetConnectConstants
    {
        public const string PASSWORD_ENCRYPTION_PASSPHRASE = "<PASSWORD_ENCRYPTION_PASSPHRASE>";
    }
}
