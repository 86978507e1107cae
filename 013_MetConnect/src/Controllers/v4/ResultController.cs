/*
 * Loads the export settings JSON for the deprecated v4 result routes from the system defaults
 * table. The settings are the notes text of the active, non-deleted row whose property is "Export
 * Settings". Every lookup is logged, and errors are logged and then raised again. The database
 * context belongs to the controller and is released when the controller is disposed.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Asp.Versioning;
using Selmetra.Calibration.Api.Models.Tables;
using Selmetra.Calibration.Api.Models.DTOs;
using Selmetra.Calibration.Logger;
using MetConnect.Helpers;
using MetConnect.Models;

namespace MetConnect.Controllers.v4
{
    /// <summary>
    /// Deprecated: v4 of the Result API is no longer supported.
    /// Please use v5 instead.
    /// </summary>
    [ApiVersion("4.0", Deprecated = true)]
    [RoutePrefix("api/v{version:apiVersion}/result")]
    public class ResultController : ApiController
    {
        /// <summary>
        /// One context per controller instance; it is shared by the settings lookup and freed in
        /// Dispose.
        /// </summary>
        private readonly MetConnectContext db = new MetConnectContext();
        private const string MAIN_RECORD = "MET/CAL Results";

        private string ReadExportSettingsJson()
        {
            ApiLogger.Log($"ReadExportSettingsJson", LogMessageVerbosity.minimal);
            try
            {
                // No ordering is applied, so if several rows match, the database decides which one
                // comes first.
                var record = db.SystemDefaults.FirstOrDefault(sd => sd.cProperty == "Export Settings" 
                                                                             && sd.lActive != 0 
                                                                             && sd.lDeleted == 0);
                // An empty JSON object stands in for a missing settings row.
                if (record == null)
                    return "{}"; // return Unit defaults.
                // The full settings text is only logged at detailed verbosity.
                ApiLogger.Log("Settings: " + record.mNotes, LogMessageVerbosity.detailed);
                return record.mNotes; 
            }
            catch (Exception e)
            {
                ApiLogger.Log(e);
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }
        protected override void Dispose(bool disposing)
        {
            // The context is released only on the managed disposal path (disposing true).
            if (disposing)
            {
                db.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
