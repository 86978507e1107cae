/*
 * Takes JSON arrays of mobile records for six kinds of data (call sheet results, call sheets, call
 * sheet standard links, call sheet result standard links, labor and package history) and writes
 * each record to the database through stored-procedure methods on a metconnectEntities context.
 * Every method follows the same path: it deserializes the whole payload, loads the list of UIDs
 * already stored for that table, then loops over the records, calling the update procedure when a
 * record's UID is in that list and the insert procedure otherwise. A failure before the loop
 * returns 500 at once, while a failure on a single record is counted and logged without stopping
 * the loop. The reply is 200 only when no record threw and none returned a result below 1;
 * otherwise it is 409. The methods share no state apart from the logger, and each one opens and
 * disposes its own context.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using Newtonsoft.Json;
using Selmetra.Calibration.Logger;
using Models = MetConnectService;

namespace MetConnectService.Controllers
{
    public partial class MobileController : ApiController
    {
        /// <summary>
        /// Upserts a JSON array of CallSheetResult records keyed by nCallSheetResultUID and returns
        /// 200, 409 or 500. The five methods below repeat these steps for their own record types,
        /// so the notes here on counters, status codes and edge cases apply to them as well.
        /// </summary>
        private HttpResponseMessage UpsertCallSheetResults(string json)
        {
            McsLogger.Log("UpsertCallSheetResults");
            // Counts every record whose procedure call ended with a result below 1. This includes
            // records whose call threw, because resultCode then keeps its starting value of 0, so
            // a throwing record raises both this counter and numErrors.
            int numRecordsNotInserted = 0;
            int numErrors = 0;
            int numRecordsProcessed = 0;
            // numInserted and numUpdated are raised before the procedure runs. They count which
            // path each record took, not how many writes succeeded.
            int numInserted = 0;
            int numUpdated = 0;

            // One context serves the whole request and is disposed on every return path, including
            // the early 500 reply inside the try below.
            using (metconnectEntities context = new metconnectEntities())
            {
                // The stopwatch times two phases separately. It first measures the UID load, which
                // is logged, then it is restarted to measure the record loop.
                Stopwatch sw = new Stopwatch();
                sw.Start();

                List<Models.CallSheetResult> deserializedJson = null;
                List<Guid?> dbUIDs = null;
                try
                {
                    // If the body is the JSON text null, the result is null and the Count access
                    // on the next line throws; the catch below turns that into a 500. An empty
                    // array "[]" gives zero records, so the loop is skipped and the method returns
                    // 200.
                    deserializedJson = JsonConvert.DeserializeObject<List<Models.CallSheetResult>>(json);
                    
                    McsLogger.Log($"Received {deserializedJson.Count} records to upsert (json length: {json.Length})", LogMessageVerbosity.Informational);
                    
                    // Loads every stored UID for the table once. If the call returns null, ?. and
                    // ?? replace it with an empty list, so every record takes the insert path. The
                    // list is not refreshed inside the loop, so a new UID that appears twice in
                    // one payload goes to the insert procedure both times.
                    dbUIDs = context.spl_Mobile_CallSheetResults_GetAllUIDs()?.ToList() ?? new List<Guid?>() ;
                }
                catch (Exception ex)
                {
                    // Any failure before the loop, such as malformed JSON, a null payload or a
                    // database error while loading UIDs, is logged and answered with 500 before
                    // any record has been written.
                    McsLogger.Log(ex);
                    return new HttpResponseMessage(HttpStatusCode.InternalServerError);
                }

                // Logs the time spent on deserializing and loading UIDs. The restart that follows
                // makes the final log report only the loop's time.
                McsLogger.Log($"UpsertCallSheetResults: Get UIDs {sw.ElapsedMilliseconds}ms", LogMessageVerbosity.Informational);
                sw.Restart();

                // Records are written one by one in payload order, each with its own procedure
                // call. Records already written stay written when a later record fails.
                foreach (var resource in deserializedJson)
                {
                    // Starts at 0 so that a call that throws before assigning leaves a value below
                    // 1, which the finally block then records as a failure.
                    int resultCode = 0;
                    numRecordsProcessed++;
                    try
                    {
                        // List.Contains compares each element in turn, so every record scans all
                        // loaded UIDs. The key is a nullable Guid, so a record with a null UID
                        // matches only if the loaded list itself holds a null.
                        if (dbUIDs.Contains(resource.nCallSheetResultUID))
                        {
                            numUpdated++;
                            // Passes the record's fields positionally. Their order must match the
                            // parameter order of the generated context method, because a swap
                            // between two parameters of the same type would still compile.
                            resultCode = context.spl_Mobile_CallSheetResults_Update(
                                resource.nCallSheetResultUID,
                                resource.nCallSheetUID,
                                resource.nProcedureUID,
                                resource.nTechnicianUID,
                                resource.nRunAtFacilityUID,
                                resource.nCallSheetResultOrdinal,
                                resource.cWorkstationName,
                                resource.cDescription,
                                resource.cStatus,
                                resource.cDataOrigin,
                                resource.cCallSheetResultType,
                                resource.tStartTime,
                                resource.tEndTime,
                                resource.mNotes,
                                resource.lRun,
                                resource.lActive,
                                resource.lDeleted,
                                resource.lApproved,
                                resource.lAdded,
                                resource.nAddFacilityUID,
                                resource.nAddUserUID,
                                resource.tAddTime,
                                resource.nUpdateFacilityUID,
                                resource.nUpdateUserUID,
                                resource.tUpdateTime,
                                resource.tMobileTime
                            );
                        }
                        else
                        {
                            numInserted++;
                            // Takes the same argument list as the update call, in the same order,
                            // including nCallSheetResultUID. The UID is therefore supplied by the
                            // mobile payload and is not generated by this code.
                            resultCode = context.spl_Mobile_CallSheetResults_Insert(
                                resource.nCallSheetResultUID,
                                resource.nCallSheetUID,
                                resource.nProcedureUID,
                                resource.nTechnicianUID,
                                resource.nRunAtFacilityUID,
                                resource.nCallSheetResultOrdinal,
                                resource.cWorkstationName,
                                resource.cDescription,
                                resource.cStatus,
                                resource.cDataOrigin,
                                resource.cCallSheetResultType,
                                resource.tStartTime,
                                resource.tEndTime,
                                resource.mNotes,
                                resource.lRun,
                                resource.lActive,
                                resource.lDeleted,
                                resource.lApproved,
                                resource.lAdded,
                                resource.nAddFacilityUID,
                                resource.nAddUserUID,
                                resource.tAddTime,
                                resource.nUpdateFacilityUID,
                                resource.nUpdateUserUID,
                                resource.tUpdateTime,
                                resource.tMobileTime
                            );
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception on one record is logged and counted, and the loop moves on
                        // to the next record instead of ending the request.
                        McsLogger.Log(ex);
                        numErrors++;
                    }
                    finally
                    {
                        // Runs after both success and exception. For example, a procedure
                        // returning 1 is not counted, one returning 0 or -1 is counted, and one
                        // that throws leaves resultCode at 0 and is counted here as well as in
                        // numErrors.
                        if (resultCode < 1)
                        {
                            numRecordsNotInserted++;
                            McsLogger.Log($"Insert/Update appears to have failed for UID {resource.nCallSheetResultUID}", LogMessageVerbosity.Informational);
                        }
                    }
                }
                sw.Stop();
                // Example trace: for 10 records where 7 match stored UIDs, 3 do not, and one
                // insert throws, this logs "10 records processed; 7 updated, 3 inserted, 1
                // failures, 1 errors".
                McsLogger.Log($"Insert/Update {sw.ElapsedMilliseconds}ms ({numRecordsProcessed} records processed; {numUpdated} updated, {numInserted} inserted, {numRecordsNotInserted} failures, {numErrors} errors)", LogMessageVerbosity.Informational);

                // Any failed or throwing record makes the whole reply 409, even when every other
                // record was written. For instance, 0 errors plus 1 low result gives 409, and 0
                // plus 0 gives 200.
                return new HttpResponseMessage((numErrors + numRecordsNotInserted > 0) ? HttpStatusCode.Conflict : HttpStatusCode.OK);
            }
        }

        /// <summary>
        /// Upserts a JSON array of CallSheet records keyed by nCallSheetUID. It uses the same
        /// load-UIDs-then-branch loop, counters and status rules as UpsertCallSheetResults.
        /// </summary>
        private HttpResponseMessage UpsertCallSheets(string json)
        {
            McsLogger.Log("UpsertCallSheets");
            // A record counted here may still be partly reflected in other tables if other upsert
            // methods of this class already handled related records in earlier requests. Nothing
            // here links those writes into one transaction.
            int numRecordsNotInserted = 0;
            int numErrors = 0;
            int numRecordsProcessed = 0;
            int numInserted = 0;
            int numUpdated = 0;
            
            using (metconnectEntities context = new metconnectEntities())
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();

                List<Models.CallSheet> deserializedJson = null;
                List<Guid?> dbUIDs = null;
                try
                {
                    // Deserializes the whole payload into memory before any write. A syntax error
                    // anywhere in the array therefore rejects every record with a 500.
                    deserializedJson = JsonConvert.DeserializeObject<List<Models.CallSheet>>(json);
                    
                    McsLogger.Log($"Received {deserializedJson.Count} records to upsert (json length: {json.Length})", LogMessageVerbosity.Informational);
                    
                    // Loads the call sheet UID list that decides update versus insert. A null
                    // result becomes an empty list, which sends every record to the insert
                    // procedure.
                    dbUIDs = context.spl_Mobile_CallSheets_GetAllUIDs()?.ToList() ?? new List<Guid?>() ;
                }
                catch (Exception ex)
                {
                    McsLogger.Log(ex);
                    return new HttpResponseMessage(HttpStatusCode.InternalServerError);
                }

                // The elapsed time logged here covers deserialization as well as the UID query,
                // because the stopwatch started before both.
                McsLogger.Log($"UpsertCallSheets: Get UIDs {sw.ElapsedMilliseconds}ms", LogMessageVerbosity.Informational);
                sw.Restart();    

                foreach (var resource in deserializedJson)
                {
                    // Reset to 0 on each pass, so one record's result never carries over to the
                    // next. A throw is then read as a failure in the finally block.
                    int resultCode = 0;
                    numRecordsProcessed++;
                    try
                    {
                        // The branch test uses nCallSheetUID, the same field passed first to both
                        // procedures, so the lookup key and the written key always agree.
                        if (dbUIDs.Contains(resource.nCallSheetUID))
                        {
                            numUpdated++;
                            // Sends all 34 call sheet fields, from the asset and facility UIDs
                            // through the date fields and the audit and tMobileTime values, in the
                            // order the generated method declares them.
                            resultCode = context.spl_Mobile_CallSheets_Update(
                                resource.nCallSheetUID,
                                resource.nAssetUID,
                                resource.nTypeUID,
                                resource.nFacilityUID,
                                resource.nDepartmentUID,
                                resource.nWorkingFacilityUID,
                                resource.nOwningLabUID,
                                resource.nCategoryUID,
                                resource.nProcedureUID,
                                resource.nAssignedTechUID,
                                resource.nTechnicianUID,
                                resource.nQCApprovedByUID,
                                resource.nReturnedByUID,
                                resource.nSubContractorUID,
                                resource.cCallSheetType,
                                resource.cCallSheetStatus,
                                resource.cCallSheetNumber,
                                resource.cInterval,
                                resource.cIntervalUOM,
                                resource.cWorkOrderResults,
                                resource.tOpenDate,
                                resource.tMaintDate,
                                resource.tMaintNextDate,
                                resource.lActive,
                                resource.lDeleted,
                                resource.lApproved,
                                resource.lAdded,
                                resource.nAddFacilityUID,
                                resource.nAddUserUID,
                                resource.tAddTime,
                                resource.nUpdateFacilityUID,
                                resource.nUpdateUserUID,
                                resource.tUpdateTime,
                                resource.tMobileTime
                            );
                        }
                        else
                        {
                            numInserted++;
                            // Called for any UID not present in the snapshot taken before the
                            // loop. This includes a UID inserted earlier in this same loop.
                            resultCode = context.spl_Mobile_CallSheets_Insert(
                                resource.nCallSheetUID,
                                resource.nAssetUID,
                                resource.nTypeUID,
                                resource.nFacilityUID,
                                resource.nDepartmentUID,
                                resource.nWorkingFacilityUID,
                                resource.nOwningLabUID,
                                resource.nCategoryUID,
                                resource.nProcedureUID,
                                resource.nAssignedTechUID,
                                resource.nTechnicianUID,
                                resource.nQCApprovedByUID,
                                resource.nReturnedByUID,
                                resource.nSubContractorUID,
                                resource.cCallSheetType,
                                resource.cCallSheetStatus,
                                resource.cCallSheetNumber,
                                resource.cInterval,
                                resource.cIntervalUOM,
                                resource.cWorkOrderResults,
                                resource.tOpenDate,
                                resource.tMaintDate,
                                resource.tMaintNextDate,
                                resource.lActive,
                                resource.lDeleted,
                                resource.lApproved,
                                resource.lAdded,
                                resource.nAddFacilityUID,
                                resource.nAddUserUID,
                                resource.tAddTime,
                                resource.nUpdateFacilityUID,
                                resource.nUpdateUserUID,
                                resource.tUpdateTime,
                                resource.tMobileTime
                            );
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logging the exception inside the loop keeps one bad record from hiding
                        // the outcome of the rest; the count feeds the 409 decision.
                        McsLogger.Log(ex);
                        numErrors++;
                    }
                    finally
                    {
                        // resultCode below 1 covers both a procedure reporting 0 or a negative
                        // value and a call that threw. The log line names the UID so the failing
                        // record can be found.
                        if (resultCode < 1)
                        {
                            numRecordsNotInserted++;
                            McsLogger.Log($"Insert/Update appears to have failed for UID {resource.nCallSheetUID}", LogMessageVerbosity.Informational);
                        }
                    }
                }
                sw.Stop();
                // Both counters are printed, and a thrown record adds one to each. Errors
                // therefore show how many failures came from exceptions rather than from low
                // result codes.
                McsLogger.Log($"Insert/Update {sw.ElapsedMilliseconds}ms ({numRecordsProcessed} records processed; {numUpdated} updated, {numInserted} inserted, {numRecordsNotInserted} failures, {numErrors} errors)", LogMessageVerbosity.Informational);
                
                // Returns a bare status with no body. The caller learns only whether every record
                // succeeded, not which ones failed; those are named only in the log.
                return new HttpResponseMessage((numErrors + numRecordsNotInserted > 0) ? HttpStatusCode.Conflict : HttpStatusCode.OK);
            }
        }

        
        /// <summary>
        /// Upserts a JSON array of CallSheetStandardLink records keyed by
        /// nCallSheetStandardLinkUID, following the same steps as the methods above.
        /// </summary>
        private HttpResponseMessage UpsertCallSheetStandardLink(string json)
        {
            McsLogger.Log("UpsertCallSheetStandardLink");
            int numRecordsNotInserted = 0;
            int numErrors = 0;
            int numRecordsProcessed = 0;
            int numInserted = 0;
            int numUpdated = 0;
            
            using (metconnectEntities context = new metconnectEntities())
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();

                // Stays null if deserialization throws, but the catch returns before the loop, so
                // the loop never sees a null list.
                List<Models.CallSheetStandardLink> deserializedJson = null;
                List<Guid?> dbUIDs = null;
                try
                {
                    deserializedJson = JsonConvert.DeserializeObject<List<Models.CallSheetStandardLink>>(json);
                    
                    McsLogger.Log($"Received {deserializedJson.Count} records to upsert (json length: {json.Length})", LogMessageVerbosity.Informational);
                    
                    // Loads the stored link UIDs once. A missing result becomes an empty list, so
                    // in that case each link goes to the insert procedure.
                    dbUIDs = context.spl_Mobile_CallSheetStandardLink_GetAllUIDs()?.ToList() ?? new List<Guid?>() ;
                }
                catch (Exception ex)
                {
                    McsLogger.Log(ex);
                    return new HttpResponseMessage(HttpStatusCode.InternalServerError);
                }

                McsLogger.Log($"UpsertCallSheetStandardLink: Get UIDs {sw.ElapsedMilliseconds}ms", LogMessageVerbosity.Informational);
                // Restarting here separates the loop's time from the setup time in the final log
                // line.
                sw.Restart();        

                foreach (var resource in deserializedJson)
                {
                    int resultCode = 0;
                    numRecordsProcessed++;
                    try
                    {
                        // The branch key is nCallSheetStandardLinkUID, not nCallSheetUID. Several
                        // links for one call sheet are each matched on their own UID.
                        if (dbUIDs.Contains(resource.nCallSheetStandardLinkUID))
                        {
                            numUpdated++;
                            // Passes the link's UID, its call sheet and asset UIDs, the two
                            // maintenance dates and the shared flag and audit fields, 16 arguments
                            // in total.
                            resultCode = context.spl_Mobile_CallSheetStandardLink_Update(
                                resource.nCallSheetStandardLinkUID,
                                resource.nCallSheetUID,
                                resource.nAssetUID,
                                resource.tMaintDate,
                                resource.tMaintNextDate,
                                resource.lActive,
                                resource.lDeleted,
                                resource.lApproved,
                                resource.lAdded,
                                resource.nAddFacilityUID,
                                resource.nAddUserUID,
                                resource.tAddTime,
                                resource.nUpdateFacilityUID,
                                resource.nUpdateUserUID,
                                resource.tUpdateTime,
                                resource.tMobileTime
                            );
                        }
                        else
                        {
                            // Raised before the insert runs, so a throwing insert still appears
                            // under inserted and, through the finally block, under failures.
                            numInserted++;
                            // Uses the same 16 arguments in the same order as the update call.
                            // Both argument lists must be changed together if a field is added.
                            resultCode = context.spl_Mobile_CallSheetStandardLink_Insert(
                                resource.nCallSheetStandardLinkUID,
                                resource.nCallSheetUID,
                                resource.nAssetUID,
                                resource.tMaintDate,
                                resource.tMaintNextDate,
                                resource.lActive,
                                resource.lDeleted,
                                resource.lApproved,
                                resource.lAdded,
                                resource.nAddFacilityUID,
                                resource.nAddUserUID,
                                resource.tAddTime,
                                resource.nUpdateFacilityUID,
                                resource.nUpdateUserUID,
                                resource.tUpdateTime,
                                resource.tMobileTime
                            );
                        }
                    }
                    catch (Exception ex)
                    {
                        // The loop goes on after an exception, so later links in the payload are
                        // still attempted.
                        McsLogger.Log(ex);
                        numErrors++;
                    }
                    finally
                    {
                        // A link counted here is also logged by UID at informational verbosity,
                        // separately from the exception logged in the catch block.
                        if (resultCode < 1)
                        {
                            numRecordsNotInserted++;
                            McsLogger.Log($"Insert/Update appears to have failed for UID {resource.nCallSheetStandardLinkUID}", LogMessageVerbosity.Informational);
                        }
                    }
                }
                sw.Stop();
                McsLogger.Log($"Insert/Update {sw.ElapsedMilliseconds}ms ({numRecordsProcessed} records processed; {numUpdated} updated, {numInserted} inserted, {numRecordsNotInserted} failures, {numErrors} errors)", LogMessageVerbosity.Informational);
                
                // Returns 409 when at least one link failed or threw, and 200 when all returned 1
                // or more.
                return new HttpResponseMessage((numErrors + numRecordsNotInserted > 0) ? HttpStatusCode.Conflict : HttpStatusCode.OK);
            }
        }

        
        /// <summary>
        /// Upserts a JSON array of CallSheetResultStandardLink records keyed by
        /// nCallSheetResultStandardLinkUID, using the same steps and reply codes as the methods
        /// above.
        /// </summary>
        private HttpResponseMessage UpsertCallSheetResultStandardLink(string json)
        {
            McsLogger.Log("UpsertCallSheetResultStandardLink");
            int numRecordsNotInserted = 0;
            int numErrors = 0;
            int numRecordsProcessed = 0;
            int numInserted = 0;
            int numUpdated = 0;
            
            using (metconnectEntities context = new metconnectEntities())
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();

                List<Models.CallSheetResultStandardLink> deserializedJson = null;
                List<Guid?> dbUIDs = null;
                try
                {
                    // A payload of records for a different type would still deserialize if its
                    // properties fit, and fields that do not map stay at their defaults. Only the
                    // UID lookup and the procedures then decide the outcome.
                    deserializedJson = JsonConvert.DeserializeObject<List<Models.CallSheetResultStandardLink>>(json);
                    
                    McsLogger.Log($"Received {deserializedJson.Count} records to upsert (json length: {json.Length})", LogMessageVerbosity.Informational);
                    
                    // Fetches the stored UIDs for this table, which is not the table behind
                    // UpsertCallSheetStandardLink.
                    dbUIDs = context.spl_Mobile_CallSheetResultStandardLink_GetAllUIDs()?.ToList() ?? new List<Guid?>() ;
                }
                catch (Exception ex)
                {
                    McsLogger.Log(ex);
                    return new HttpResponseMessage(HttpStatusCode.InternalServerError);
                }

                McsLogger.Log($"UpsertCallSheetResultStandardLink: Get UIDs {sw.ElapsedMilliseconds}ms", LogMessageVerbosity.Informational);
                // The stopwatch now measures only the per-record procedure calls.
                sw.Restart();   

                foreach (var resource in deserializedJson)
                {
                    int resultCode = 0;
                    numRecordsProcessed++;
                    try
                    {
                        // Decides update or insert by nCallSheetResultStandardLinkUID alone. The
                        // result and link UIDs carried in the record are not checked here.
                        if (dbUIDs.Contains(resource.nCallSheetResultStandardLinkUID))
                        {
                            numUpdated++;
                            // Sends the link UID, nCallSheetResultUID, nCallSheetStandardLinkUID
                            // and the shared flag and audit fields, 14 arguments in total.
                            resultCode = context.spl_Mobile_CallSheetResultStandardLink_Update(
                                resource.nCallSheetResultStandardLinkUID,
                                resource.nCallSheetResultUID,
                                resource.nCallSheetStandardLinkUID,
                                resource.lActive,
                                resource.lDeleted,
                                resource.lApproved,
                                resource.lAdded,
                                resource.nAddFacilityUID,
                                resource.nAddUserUID,
                                resource.tAddTime,
                                resource.nUpdateFacilityUID,
                                resource.nUpdateUserUID,
                                resource.tUpdateTime,
                                resource.tMobileTime
                            );
                        }
                        else
                        {
                            numInserted++;
                            // The insert receives the same 14 arguments, so the record's own UID
                            // becomes the stored key.
                            resultCode = context.spl_Mobile_CallSheetResultStandardLink_Insert(
                                resource.nCallSheetResultStandardLinkUID,
                                resource.nCallSheetResultUID,
                                resource.nCallSheetStandardLinkUID,
                                resource.lActive,
                                resource.lDeleted,
                                resource.lApproved,
                                resource.lAdded,
                                resource.nAddFacilityUID,
                                resource.nAddUserUID,
                                resource.tAddTime,
                                resource.nUpdateFacilityUID,
                                resource.nUpdateUserUID,
                                resource.tUpdateTime,
                                resource.tMobileTime
                            );
                        }
                    }
                    catch (Exception ex)
                    {
                        // A thrown call is counted once here and once more in the finally block,
                        // because resultCode was never assigned.
                        McsLogger.Log(ex);
                        numErrors++;
                    }
                    finally
                    {
                        // Example: a payload of 3 records where the second update returns 0 leaves
                        // numRecordsNotInserted at 1 and numErrors at 0, and the method returns
                        // 409.
                        if (resultCode < 1)
                        {
                            numRecordsNotInserted++;
                            McsLogger.Log($"Insert/Update appears to have failed for UID {resource.nCallSheetResultStandardLinkUID}", LogMessageVerbosity.Informational);
                        }
                    }
                }
                sw.Stop();
                McsLogger.Log($"Insert/Update {sw.ElapsedMilliseconds}ms ({numRecordsProcessed} records processed; {numUpdated} updated, {numInserted} inserted, {numRecordsNotInserted} failures, {numErrors} errors)", LogMessageVerbosity.Informational);
                
                // The status depends only on the two failure counters; the updated and inserted
                // counts do not affect it.
                return new HttpResponseMessage((numErrors + numRecordsNotInserted > 0) ? HttpStatusCode.Conflict : HttpStatusCode.OK);
            }
        }

        
        /// <summary>
        /// Upserts a JSON array of Labor records keyed by nLaborUID, using the same steps and reply
        /// codes as the methods above.
        /// </summary>
        private HttpResponseMessage UpsertLabor(string json)
        {
            McsLogger.Log("UpsertLabor");
            int numRecordsNotInserted = 0;
            int numErrors = 0;
            int numRecordsProcessed = 0;
            int numInserted = 0;
            int numUpdated = 0;
            
            using (metconnectEntities context = new metconnectEntities())
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();

                // Holds the whole labor payload in memory for the loop. The list is filled only if
                // deserialization and the UID load both succeed.
                List<Models.Labor> deserializedJson = null;
                List<Guid?> dbUIDs = null;
                try
                {
                    deserializedJson = JsonConvert.DeserializeObject<List<Models.Labor>>(json);
                    
                    McsLogger.Log($"Received {deserializedJson.Count} records to upsert (json length: {json.Length})", LogMessageVerbosity.Informational);
                    
                    // Loads the stored labor UIDs once for the whole request. A null result
                    // becomes an empty list so that the Contains checks below still work.
                    dbUIDs = context.spl_Mobile_Labor_GetAllUIDs()?.ToList() ?? new List<Guid?>() ;
                }
                catch (Exception ex)
                {
                    McsLogger.Log(ex);
                    return new HttpResponseMessage(HttpStatusCode.InternalServerError);
                }

                McsLogger.Log($"UpsertLabor: Get UIDs {sw.ElapsedMilliseconds}ms", LogMessageVerbosity.Informational);
                // Separates the loop timing from setup so the final log shows write time alone.
                sw.Restart(); 

                foreach (var resource in deserializedJson)
                {
                    int resultCode = 0;
                    numRecordsProcessed++;
                    try
                    {
                        // A labor entry is matched by nLaborUID. Entries sharing an nCallSheetUID
                        // are still separate rows, each updated or inserted on its own UID.
                        if (dbUIDs.Contains(resource.nLaborUID))
                        {
                            numUpdated++;
                            // Sends the labor UID, its call sheet and user UIDs, nDuration,
                            // tStartTime and the shared flag and audit fields, 16 arguments in
                            // total.
                            resultCode = context.spl_Mobile_Labor_Update(
                                resource.nLaborUID,
                                resource.nCallSheetUID,
                                resource.nUserUID,
                                resource.nDuration,
                                resource.tStartTime,
                                resource.lActive,
                                resource.lDeleted,
                                resource.lApproved,
                                resource.lAdded,
                                resource.nAddFacilityUID,
                                resource.nAddUserUID,
                                resource.tAddTime,
                                resource.nUpdateFacilityUID,
                                resource.nUpdateUserUID,
                                resource.tUpdateTime,
                                resource.tMobileTime
                            );
                        }
                        else
                        {
                            numInserted++;
                            // Same 16 arguments as the update call, in the same order.
                            resultCode = context.spl_Mobile_Labor_Insert(
                                resource.nLaborUID,
                                resource.nCallSheetUID,
                                resource.nUserUID,
                                resource.nDuration,
                                resource.tStartTime,
                                resource.lActive,
                                resource.lDeleted,
                                resource.lApproved,
                                resource.lAdded,
                                resource.nAddFacilityUID,
                                resource.nAddUserUID,
                                resource.tAddTime,
                                resource.nUpdateFacilityUID,
                                resource.nUpdateUserUID,
                                resource.tUpdateTime,
                                resource.tMobileTime
                            );
                        }
                    }
                    catch (Exception ex)
                    {
                        // The loop goes on after an exception, so one bad labor entry does not
                        // block the others.
                        McsLogger.Log(ex);
                        numErrors++;
                    }
                    finally
                    {
                        // Treats any result below 1 as a failure and logs the labor UID; this also
                        // covers entries whose call threw.
                        if (resultCode < 1)
                        {
                            numRecordsNotInserted++;
                            McsLogger.Log($"Insert/Update appears to have failed for UID {resource.nLaborUID}", LogMessageVerbosity.Informational);
                        }
                    }
                }
                sw.Stop();
                McsLogger.Log($"Insert/Update {sw.ElapsedMilliseconds}ms ({numRecordsProcessed} records processed; {numUpdated} updated, {numInserted} inserted, {numRecordsNotInserted} failures, {numErrors} errors)", LogMessageVerbosity.Informational);
                
                // Returns 409 if any labor entry failed or threw, otherwise 200; an empty array
                // gives 200.
                return new HttpResponseMessage((numErrors + numRecordsNotInserted > 0) ? HttpStatusCode.Conflict : HttpStatusCode.OK);
            }
        }

        
        /// <summary>
        /// Upserts a JSON array of PackageHistory records keyed by nPackageHistoryUID, using the
        /// same steps and reply codes as the methods above.
        /// </summary>
        private HttpResponseMessage UpsertPackageHistory(string json)
        {
            McsLogger.Log("UpsertPackageHistory");
            int numRecordsNotInserted = 0;
            int numErrors = 0;
            int numRecordsProcessed = 0;
            int numInserted = 0;
            int numUpdated = 0;
            
            using (metconnectEntities context = new metconnectEntities())
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();

                // Declared outside the try so the loop can use it after a successful parse. The
                // early return in the catch block means it is never used while still null.
                List<Models.PackageHistory> deserializedJson = null;
                List<Guid?> dbUIDs = null;
                try
                {
                    deserializedJson = JsonConvert.DeserializeObject<List<Models.PackageHistory>>(json);
                    
                    McsLogger.Log($"Received {deserializedJson.Count} records to upsert (json length: {json.Length})", LogMessageVerbosity.Informational);
                    
                    // Loads the stored package history UIDs once. They serve only for the
                    // update-or-insert choice and are not changed as records are written.
                    dbUIDs = context.spl_Mobile_PackageHistory_GetAllUIDs()?.ToList() ?? new List<Guid?>() ;
                }
                catch (Exception ex)
                {
                    McsLogger.Log(ex);
                    return new HttpResponseMessage(HttpStatusCode.InternalServerError);
                }

                McsLogger.Log($"UpsertPackageHistory: Get UIDs {sw.ElapsedMilliseconds}ms", LogMessageVerbosity.Informational);
                // From here the stopwatch measures only the per-record writes.
                sw.Restart();   

                foreach (var resource in deserializedJson)
                {
                    int resultCode = 0;
                    numRecordsProcessed++;
                    try
                    {
                        // Matches on nPackageHistoryUID. Two records with the same package number
                        // but different UIDs are each handled separately.
                        if (dbUIDs.Contains(resource.nPackageHistoryUID))
                        {
                            numUpdated++;
                            // Sends the history UID, server and workstation UIDs, package number,
                            // source name, package type, export and import dates and the shared
                            // flag and audit fields, 19 arguments in total.
                            resultCode = context.spl_Mobile_PackageHistory_Update(
                                resource.nPackageHistoryUID,
                                resource.nServerUID,
                                resource.nWorkstationUID,
                                resource.nPackageNumber,
                                resource.cSourceName,
                                resource.nPackageType,
                                resource.tExportDate,
                                resource.tImportDate,
                                resource.lActive,
                                resource.lDeleted,
                                resource.lApproved,
                                resource.lAdded,
                                resource.nAddFacilityUID,
                                resource.nAddUserUID,
                                resource.tAddTime,
                                resource.nUpdateFacilityUID,
                                resource.nUpdateUserUID,
                                resource.tUpdateTime,
                                resource.tMobileTime
                            );
                        }
                        else
                        {
                            numInserted++;
                            // Same 19 arguments in the same order as the update call; both lists
                            // must stay in step with the generated method signatures.
                            resultCode = context.spl_Mobile_PackageHistory_Insert(
                                resource.nPackageHistoryUID,
                                resource.nServerUID,
                                resource.nWorkstationUID,
                                resource.nPackageNumber,
                                resource.cSourceName,
                                resource.nPackageType,
                                resource.tExportDate,
                                resource.tImportDate,
                                resource.lActive,
                                resource.lDeleted,
                                resource.lApproved,
                                resource.lAdded,
                                resource.nAddFacilityUID,
                                resource.nAddUserUID,
                                resource.tAddTime,
                                resource.nUpdateFacilityUID,
                                resource.nUpdateUserUID,
                                resource.tUpdateTime,
                                resource.tMobileTime
                            );
                        }
                    }
                    catch (Exception ex)
                    {
                        // The loop goes on after an exception, and the count raises the final
                        // status to 409.
                        McsLogger.Log(ex);
                        numErrors++;
                    }
                    finally
                    {
                        // Runs on both paths. A result of 1 or more leaves the counters alone,
                        // while 0, a negative value or a throw adds one failure.
                        if (resultCode < 1)
                        {
                            numRecordsNotInserted++;
                            McsLogger.Log($"Insert/Update appears to have failed for UID {resource.nPackageHistoryUID}", LogMessageVerbosity.Informational);
                        }
                    }
                }
                sw.Stop();
                // Logs the loop time with all five counters. Processed always equals updated plus
                // inserted, because each record raises exactly one of them before its call.
                McsLogger.Log($"Insert/Update {sw.ElapsedMilliseconds}ms ({numRecordsProcessed} records processed; {numUpdated} updated, {numInserted} inserted, {numRecordsNotInserted} failures, {numErrors} errors)", LogMessageVerbosity.Informational);
                
                // A single failed package history record is enough to turn the whole reply into
                // 409; 200 means every record returned at least 1.
                return new HttpResponseMessage((numErrors + numRecordsNotInserted > 0) ? HttpStatusCode.Conflict : HttpStatusCode.OK);
            }
        }
    }
}
