/*
 * Version 5 of the result routes reads the export settings JSON from the notes text of the active,
 * non-deleted "Export Settings" system default. If no row matches, it returns "{}". Each lookup is
 * logged, and a failure is logged before it is raised again. The controller owns its database
 * context, and Dispose frees it.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Asp.Versioning;
using Selmetra.Calibration.Logger;
using MetConnect.Models;
using Selmetra.Calibration.Api.Models.Tables;

namespace MetConnect.Controllers.v5
{
    [ApiVersion("5.0")]
    [RoutePrefix("api/v{version:apiVersion}/result")]
    public class ResultController : ApiController
    {
        private readonly MetConnectContext db = new MetConnectContext();
        private const string MAIN_RECORD = "MET/CAL Results";
        /// <summary>
        /// Message texts for a result that has no device asset number or no work order number.
        /// </summary>
        private const string ASSET_NUMBER_MISSING = "DUT Asset Number missing";
        private const string WORKORDER_NUMBER_MISSING = "Work Order Number missing";
        private string ReadExportSettingsJson()
        {
            ApiLogger.Log($"ReadExportSettingsJson", LogMessageVerbosity.minimal);
            try
            {
                // Active means lActive is non-zero and deleted means lDeleted is non-zero, so both
                // flags are checked here.
                var record = db.SystemDefaults.FirstOrDefault(sd => sd.cProperty == "Export Settings" 
                                                                             && sd.lActive != 0 
                                                                             && sd.lDeleted == 0);
                // With no matching row, an empty JSON object is returned.
                if (record == null)
                    return "{}"; // return Unit defaults.
                // Settings contents are logged only when verbosity is detailed.
                ApiLogger.Log("Settings: " + record.mNotes, LogMessageVerbosity.detailed);
                return record.mNotes; 
            }
            catch (Exception e)
            {
                ApiLogger.Log(e);
                // Rethrowing with a bare throw keeps the caller's stack trace intact.
                throw;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The context is freed only when disposing is true, before the base cleanup runs.
                db.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
