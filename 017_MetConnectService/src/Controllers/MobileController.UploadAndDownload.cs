/*
 * Serves the mobile sync endpoints: Upload writes a posted JSON body to one table, and Download
 * returns the rows of one table that changed since a given time. Each method looks the table name
 * up in a static, case-insensitive dictionary that maps the name to a delegate. Adding a table
 * therefore means adding an entry there and, for uploads, the instance Upsert method that the
 * entry calls. A null or unknown name gives 400 before any work is done. Downloads holds the 22
 * names in Upserts plus four more, and neither dictionary is written after its static initializer
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using Newtonsoft.Json;
using Selmetra.Calibration.Logger;

namespace MetConnectService.Controllers
{
    public partial class MobileController : ApiController
    {
        /// <summary>
        /// Writes the JSON array in the request body to the mobile table named by id, through that
        /// table's Upsert; answers as the Upsert does, or 400 for an unknown table.
        /// </summary>
        /// <param name="id">The mobile table, for example CallSheets</param>
        [HttpPost]
        public HttpResponseMessage Upload(string id)
        {
            // The log call comes before validation, so requests naming an unknown table are logged
            // too.
            McsLogger.Log("Mobile Upload " + id, LogMessageVerbosity.Detailed);

            // The null check must come first, because Dictionary.TryGetValue throws
            // ArgumentNullException on a null key. The lookup ignores case, so "callsheets" finds
            // the CallSheets entry. "Assets" finds nothing here because it exists only in
            // Downloads, so it gives 400.
            if (id == null || !Upserts.TryGetValue(id, out Func<MobileController, string, HttpResponseMessage> upsert))
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }

            // The body is read in full, blocking on .Result, before the Upsert sees it. The Upsert
            // gets the raw text and builds the whole response itself. Unlike Download, this method
            // catches nothing, so an exception from the Upsert leaves this method.
            return upsert(this, Request.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Gets, as JSON, the rows of the mobile table named by id that changed since startDate, at
        /// most count of them; 400 for an unknown table.
        /// </summary>
        /// <param name="id">The mobile table, for example CallSheets</param>
        /// <param name="startDate">The earliest update time to return</param>
        /// <param name="count">The largest number of rows to return</param>
        [HttpGet]
        public HttpResponseMessage Download(string id, DateTime startDate, int count)
        {
            // As in Upload, the request is logged before the table name is checked.
            McsLogger.Log("Mobile Download " + id, LogMessageVerbosity.Detailed);

            // This uses the same null guard and case-insensitive lookup as Upload, but against the
            // larger Downloads table.
            if (id == null || !Downloads.TryGetValue(id, out Func<metconnectEntities, DateTime?, int?, IEnumerable<object>> getAllUpdated))
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }

            try
            {
                // Each request gets its own context, which is disposed when the using block ends,
                // including when an exception is thrown.
                using (metconnectEntities context = new metconnectEntities())
                {
                    // startDate and count convert implicitly to DateTime? and int?, so the
                    // delegate never receives null from here. ToList runs the fetch once, so the
                    // logged count and the serialized rows come from the same result rather than
                    // from two enumerations.
                    List<object> rows = getAllUpdated(context, startDate, count).ToList();

                    McsLogger.Log("Records sent: " + rows.Count, LogMessageVerbosity.Debug);

                    HttpResponseMessage response = Request.CreateResponse(HttpStatusCode.OK);
                    // Json.NET serializes the list into UTF-8 "application/json" text. An empty
                    // result still answers 200, with the body "[]".
                    response.Content = new StringContent(JsonConvert.SerializeObject(rows), Encoding.UTF8, "application/json");
                    return response;
                }
            }
            catch (Exception ex)
            {
                // A failure while opening the context, fetching or serializing lands here, is
                // logged, and falls through to a 500 with no body.
                McsLogger.Log(ex);
            }

            return Request.CreateResponse(HttpStatusCode.InternalServerError);
        }

        /// <summary>
        /// Maps each uploadable table to its instance Upsert method. The controller is passed in
        /// because the dictionary is static and shared by every request, while each request has its
        /// own controller. Because the comparer is OrdinalIgnoreCase, two keys differing only in
        /// case would make the initializer throw.
        /// </summary>
        private static readonly Dictionary<string, Func<MobileController, string, HttpResponseMessage>> Upserts =
            new Dictionary<string, Func<MobileController, string, HttpResponseMessage>>(StringComparer.OrdinalIgnoreCase)
            {
                { "CallSheetResultStandardLink", (controller, json) => controller.UpsertCallSheetResultStandardLink(json) },
                { "CallSheetResults", (controller, json) => controller.UpsertCallSheetResults(json) },
                { "CallSheetStandardLink", (controller, json) => controller.UpsertCallSheetStandardLink(json) },
                { "CallSheets", (controller, json) => controller.UpsertCallSheets(json) },
                { "Labor", (controller, json) => controller.UpsertLabor(json) },
                { "PackageHistory", (controller, json) => controller.UpsertPackageHistory(json) },
                { "PointExLogicals", (controller, json) => controller.UpsertPointExLogicals(json) },
                { "PointExNumerics", (controller, json) => controller.UpsertPointExNumerics(json) },
                { "PointExStrings", (controller, json) => controller.UpsertPointExStrings(json) },
                { "PointReadings", (controller, json) => controller.UpsertPointReadings(json) },
                { "PointStatistics", (controller, json) => controller.UpsertPointStatistics(json) },
                { "PointTolerances", (controller, json) => controller.UpsertPointTolerances(json) },
                { "PointUncertainties", (controller, json) => controller.UpsertPointUncertainties(json) },
                { "Points", (controller, json) => controller.UpsertPoints(json) },
                { "Procedures", (controller, json) => controller.UpsertProcedures(json) },
                { "SecurityGroupFieldLinks", (controller, json) => controller.UpsertSecurityGroupFieldLinks(json) },
                { "SecurityGroupMembers", (controller, json) => controller.UpsertSecurityGroupMembers(json) },
                { "SecurityGroups", (controller, json) => controller.UpsertSecurityGroups(json) },
                { "UCIData", (controller, json) => controller.UpsertUCIData(json) },
                { "Units", (controller, json) => controller.UpsertUnits(json) },
                { "Users", (controller, json) => controller.UpsertUsers(json) },
                { "Workstations", (controller, json) => controller.UpsertWorkstations(json) },
            };

        /// <summary>
        /// Maps each downloadable table to a fetch on the given context, passing the earliest
        /// update time and the row limit. AssetServices, Assets, CallSheetEx and CallSheetResultEx
        /// have no Upsert entry, so those four tables can be downloaded but not uploaded.
        /// </summary>
        private static readonly Dictionary<string, Func<metconnectEntities, DateTime?, int?, IEnumerable<object>>> Downloads =
            new Dictionary<string, Func<metconnectEntities, DateTime?, int?, IEnumerable<object>>>(StringComparer.OrdinalIgnoreCase)
            {
                { "AssetServices", (c, d, n) => c.spl_Mobile_AssetServices_GetAllUpdated(d, n) },
                { "Assets", (c, d, n) => c.spl_Mobile_Assets_GetAllUpdated(d, n) },
                { "CallSheetEx", (c, d, n) => c.spl_Mobile_CallSheetEx_GetAllUpdated(d, n) },
                { "CallSheetResultEx", (c, d, n) => c.spl_Mobile_CallSheetResultEx_GetAllUpdated(d, n) },
                { "CallSheetResultStandardLink", (c, d, n) => c.spl_Mobile_CallSheetResultStandardLink_GetAllUpdated(d, n) },
                { "CallSheetResults", (c, d, n) => c.spl_Mobile_CallSheetResults_GetAllUpdated(d, n) },
                { "CallSheetStandardLink", (c, d, n) => c.spl_Mobile_CallSheetStandardLink_GetAllUpdated(d, n) },
                { "CallSheets", (c, d, n) => c.spl_Mobile_CallSheets_GetAllUpdated(d, n) },
                { "Labor", (c, d, n) => c.spl_Mobile_Labor_GetAllUpdated(d, n) },
                { "PackageHistory", (c, d, n) => c.spl_Mobile_PackageHistory_GetAllUpdated(d, n) },
                { "PointExLogicals", (c, d, n) => c.spl_Mobile_PointExLogicals_GetAllUpdated(d, n) },
                { "PointExNumerics", (c, d, n) => c.spl_Mobile_PointExNumerics_GetAllUpdated(d, n) },
                { "PointExStrings", (c, d, n) => c.spl_Mobile_PointExStrings_GetAllUpdated(d, n) },
                { "PointReadings", (c, d, n) => c.spl_Mobile_PointReadings_GetAllUpdated(d, n) },
                { "PointStatistics", (c, d, n) => c.spl_Mobile_PointStatistics_GetAllUpdated(d, n) },
                { "PointTolerances", (c, d, n) => c.spl_Mobile_PointTolerances_GetAllUpdated(d, n) },
                { "PointUncertainties", (c, d, n) => c.spl_Mobile_PointUncertainties_GetAllUpdated(d, n) },
                { "Points", (c, d, n) => c.spl_Mobile_Points_GetAllUpdated(d, n) },
                { "Procedures", (c, d, n) => c.spl_Mobile_Procedures_GetAllUpdated(d, n) },
                { "SecurityGroupFieldLinks", (c, d, n) => c.spl_Mobile_SecurityGroupFieldLinks_GetAllUpdated(d, n) },
                { "SecurityGroupMembers", (c, d, n) => c.spl_Mobile_SecurityGroupMembers_GetAllUpdated(d, n) },
                { "SecurityGroups", (c, d, n) => c.spl_Mobile_SecurityGroups_GetAllUpdated(d, n) },
                { "UCIData", (c, d, n) => c.spl_Mobile_UCIData_GetAllUpdated(d, n) },
                { "Units", (c, d, n) => c.spl_Mobile_Units_GetAllUpdated(d, n) },
                { "Users", (c, d, n) => c.spl_Mobile_Users_GetAllUpdated(d, n) },
                { "Workstations", (c, d, n) => c.spl_Mobile_Workstations_GetAllUpdated(d, n) },
            };
    }
}
