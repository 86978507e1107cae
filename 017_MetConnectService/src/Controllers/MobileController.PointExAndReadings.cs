/*
 * Receives JSON arrays of four record kinds from a mobile client and writes each record to the
 * database through stored procedures, choosing update or insert per record. The four methods share
 * one flow. They deserialize the payload, fetch a snapshot of every UID already stored for that
 * kind, and then loop over the records, sending each to the Update procedure when its UID is in
 * the snapshot and to Insert otherwise. Counters and a stopwatch feed a summary log line. The
 * response is 500 when parsing or the UID fetch fails, 409 when any record fails, and 200
 * otherwise, always with no body.
 */
using Selmetra.Calibration.Logger;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace MetConnectService.Controllers
{
    public partial class MobileController : ApiController
    {

        /// <summary>
        /// Upserts the logical extension records posted as a JSON array. Per-record problems do not
        /// stop the loop, so a 409 response can still mean that most records went through their
        /// procedure calls; only a failure before the loop yields 500.
        /// </summary>
        private HttpResponseMessage UpsertPointExLogicals(string json)
        {
            McsLogger.Log("UpsertPointExLogicals", LogMessageVerbosity.Verbose);

            // iError counts records whose procedure result was below 1, iFail counts records whose
            // call threw, iCount counts every record visited, and iInsert/iUpdate count which path
            // was attempted. A throwing record adds to both iError and iFail.
            int iError = 0;
            int iFail = 0;
            int iCount = 0;
            int iInsert = 0;
            int iUpdate = 0;

            // The context is created per request, and the using block disposes it on every exit,
            // including the early 500 return inside the catch.
            using (metconnectEntities connectionEntity = new metconnectEntities())
            {

                // The same stopwatch times two phases: first deserialization plus the UID fetch,
                // then, after Restart, the write loop on its own.
                System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
                stopwatch.Start();

                // Both lists start null and are assigned only inside the try below; the catch
                // returns before either could be read while still null.
                List<PointExLogical> pointExLogicalList = null;
                List<Guid?> pointExLogicalUidList = null;

                // Deserialize and get all UIDs
                try
                {
                    // A null json string, or malformed JSON, throws here and lands in the catch.
                    // The literal "null" deserializes to a null list, so the .Count on the next
                    // line throws NullReferenceException and also gives 500. "[]" yields an empty
                    // list, the loop does nothing, and the response is 200.
                    pointExLogicalList = JsonConvert.DeserializeObject<List<PointExLogical>>(json);
                    McsLogger.Log(String.Format("Received {0} records to upsert (json length: {1})", pointExLogicalList.Count, json.Length), LogMessageVerbosity.Normal);
                    // The snapshot is taken once, before any writes, and is never refreshed. If
                    // the procedure returns null the fallback empty list sends every record down
                    // the insert path. A UID that appears twice in one payload is therefore also
                    // sent to Insert both times, because the first insert does not add it to this
                    // list.
                    pointExLogicalUidList = connectionEntity.spl_Mobile_PointExLogicals_GetAllUIDs()?.ToList() ?? new List<Guid?>();
                }
                catch (Exception exception)
                {
                    // Any failure in parsing or in the UID fetch ends the request here with 500
                    // and no body. No record has been written at this point.
                    McsLogger.Log(exception);
                    return new HttpResponseMessage(HttpStatusCode.InternalServerError);
                }

                // The reported time covers deserialization and the UID fetch together. Restart
                // zeroes the clock so that the later summary reports only the loop.
                McsLogger.Log(String.Format("UpsertPointExLogicals: Get UIDs {0}ms", stopwatch.ElapsedMilliseconds), LogMessageVerbosity.Normal);
                stopwatch.Restart();

                // Records are processed in payload order, each in its own try, so an exception on
                // one record is logged and counted while the next record still runs.
                foreach (PointExLogical pointExLogical in pointExLogicalList)
                {

                    // This is reset to 0 for every record. When the procedure call throws, the
                    // assignment never happens, so the finally block still sees 0 and counts the
                    // record as an error as well as a failure.
                    int dbActionResult = 0;
                    iCount++;

                    try
                    {
                        // List.Contains is a linear scan using Guid? equality. A null UID matches
                        // only if the snapshot itself holds a null. With 1,000 stored UIDs and 500
                        // incoming records, that is up to 500,000 comparisons.
                        if (pointExLogicalUidList.Contains(pointExLogical.nPointExLogicalUID))
                        {
                            // The counter is incremented before the call, so it counts attempted
                            // updates. A call that throws or returns 0 is still counted here.
                            iUpdate++;
                            // Arguments are passed by position to the generated procedure wrapper.
                            // Their order must match the procedure's parameter list, and the
                            // insert call below uses the same order.
                            dbActionResult = connectionEntity.spl_Mobile_PointExLogicals_Update(
                                pointExLogical.nPointExLogicalUID,
                                pointExLogical.nPointUID,
                                pointExLogical.lField001,
                                pointExLogical.lField002,
                                pointExLogical.lField003,
                                pointExLogical.lActive,
                                pointExLogical.lDeleted,
                                pointExLogical.lApproved,
                                pointExLogical.lAdded,
                                pointExLogical.nAddFacilityUID,
                                pointExLogical.nAddUserUID,
                                pointExLogical.tAddTime,
                                pointExLogical.nUpdateFacilityUID,
                                pointExLogical.nUpdateUserUID,
                                pointExLogical.tUpdateTime,
                                pointExLogical.tMobileTime
                            );
                        }
                        else
                        {
                            // This path is chosen whenever the UID was absent from the snapshot
                            // taken before the loop. Like iUpdate, the counter records the
                            // attempt, not its outcome.
                            iInsert++;
                            // The argument list is identical to the update call, so a field added
                            // to one call must be added to the other in the same position.
                            dbActionResult = connectionEntity.spl_Mobile_PointExLogicals_Insert(
                                pointExLogical.nPointExLogicalUID,
                                pointExLogical.nPointUID,
                                pointExLogical.lField001,
                                pointExLogical.lField002,
                                pointExLogical.lField003,
                                pointExLogical.lActive,
                                pointExLogical.lDeleted,
                                pointExLogical.lApproved,
                                pointExLogical.lAdded,
                                pointExLogical.nAddFacilityUID,
                                pointExLogical.nAddUserUID,
                                pointExLogical.tAddTime,
                                pointExLogical.nUpdateFacilityUID,
                                pointExLogical.nUpdateUserUID,
                                pointExLogical.tUpdateTime,
                                pointExLogical.tMobileTime
                            );
                        }
                    }
                    catch (Exception exception)
                    {
                        // The exception is logged and swallowed, so the loop moves on to the next
                        // record. The record also reaches the finally check below with
                        // dbActionResult still 0.
                        McsLogger.Log(exception);
                        iFail++;
                    }
                    finally
                    {
                        // The finally block runs for both outcomes. A procedure that returns 0 or
                        // a negative number counts as one error. A call that throws counts as one
                        // fail plus one error. For example, three records where one returns 0 and
                        // one throws give iError = 2 and iFail = 1.
                        if (dbActionResult < 1)
                        {
                            iError++;
                            // One log line is written per failed record, giving the UID so it can
                            // be matched against the exception logged above it.
                            McsLogger.Log(String.Format("Insert/Update appears to have failed for UID {0}", pointExLogical.nPointExLogicalUID), LogMessageVerbosity.Normal);
                        }
                    }
                }

                stopwatch.Stop();
                // Format slot {4} receives iError and slot {5} receives iFail. With the
                // three-record example above, the line reads "3 records processed; … 2 failures, 1
                // errors".
                McsLogger.Log(String.Format("Insert/Update {0}ms ({1} records processed; {2} updated, {3} inserted, {4} failures, {5} errors)", stopwatch.ElapsedMilliseconds, iCount, iUpdate, iInsert, iError, iFail), LogMessageVerbosity.Normal);

                // Any nonzero iFail or iError gives 409. In the three-record example, 1 + 2 = 3 >
                // 0, so the response is 409 even though one record succeeded. Only a run with
                // every call returning at least 1 gives 200.
                return new HttpResponseMessage(
                    (iFail + iError) > 0 ? HttpStatusCode.Conflict : HttpStatusCode.OK
                );
            }
        }

        /// <summary>
        /// Upserts numeric extension records using the same flow as UpsertPointExLogicals. Each
        /// record carries thirty fields, and each field is sent to the database with its own unit
        /// UID and format UID.
        /// </summary>
        private HttpResponseMessage UpsertPointExNumerics(string json)
        {
            McsLogger.Log("UpsertPointExNumerics", LogMessageVerbosity.Verbose);

            // These counters mean the same as in the logical upsert, and they feed the same status
            // rule at the end.
            int iError = 0;
            int iFail = 0;
            int iCount = 0;
            int iInsert = 0;
            int iUpdate = 0;

            // The context is disposed on every exit from this block, including the early 500
            // return.
            using (metconnectEntities connectionEntity = new metconnectEntities())
            {

                System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
                stopwatch.Start();

                List<PointExNumeric> pointExNumericList = null;
                List<Guid?> pointExNumericUidList = null;

                // Deserialize and get all UIDs
                try
                {
                    // A null or invalid json string throws here, and a literal "null" payload
                    // throws on .Count in the next line. Both reach the catch and give 500.
                    pointExNumericList = JsonConvert.DeserializeObject<List<PointExNumeric>>(json);
                    McsLogger.Log(String.Format("Received {0} records to upsert (json length: {1})", pointExNumericList.Count, json.Length), LogMessageVerbosity.Normal);
                    // A null result from the UID procedure falls back to an empty list, so every
                    // record in the payload is then inserted.
                    pointExNumericUidList = connectionEntity.spl_Mobile_PointExNumerics_GetAllUIDs()?.ToList() ?? new List<Guid?>();
                }
                catch (Exception exception)
                {
                    McsLogger.Log(exception);
                    return new HttpResponseMessage(HttpStatusCode.InternalServerError);
                }

                McsLogger.Log(String.Format("UpsertPointExNumerics: Get UIDs {0}ms", stopwatch.ElapsedMilliseconds), LogMessageVerbosity.Normal);
                // After Restart the summary timing measures only the write loop.
                stopwatch.Restart();

                // The snapshot is not updated inside this loop, so a UID repeated in the payload
                // goes to Insert each time.
                foreach (PointExNumeric pointExNumeric in pointExNumericList)
                {

                    // This starts at 0 so that a throwing call is also caught by the < 1 check in
                    // finally.
                    int dbActionResult = 0;
                    iCount++;

                    try
                    {
                        // The snapshot lookup decides the path. Only records whose UID was stored
                        // before this request began take the update branch.
                        if (pointExNumericUidList.Contains(pointExNumeric.nPointExNumericUID))
                        {
                            iUpdate++;
                            // Each of the thirty fields is passed as a triple of value, unit UID
                            // and format UID, and the thirty triples precede the common status and
                            // audit fields. The procedure binds these by position, so the triples
                            // must stay in field order.
                            dbActionResult = connectionEntity.spl_Mobile_PointExNumerics_Update(
                                pointExNumeric.nPointExNumericUID,
                                pointExNumeric.nPointUID,
                                pointExNumeric.nField001, pointExNumeric.nField001UnitUID, pointExNumeric.nField001FormatUID,
                                pointExNumeric.nField002, pointExNumeric.nField002UnitUID, pointExNumeric.nField002FormatUID,
                                pointExNumeric.nField003, pointExNumeric.nField003UnitUID, pointExNumeric.nField003FormatUID,
                                pointExNumeric.nField004, pointExNumeric.nField004UnitUID, pointExNumeric.nField004FormatUID,
                                pointExNumeric.nField005, pointExNumeric.nField005UnitUID, pointExNumeric.nField005FormatUID,
                                pointExNumeric.nField006, pointExNumeric.nField006UnitUID, pointExNumeric.nField006FormatUID,
                                pointExNumeric.nField007, pointExNumeric.nField007UnitUID, pointExNumeric.nField007FormatUID,
                                pointExNumeric.nField008, pointExNumeric.nField008UnitUID, pointExNumeric.nField008FormatUID,
                                pointExNumeric.nField009, pointExNumeric.nField009UnitUID, pointExNumeric.nField009FormatUID,
                                pointExNumeric.nField010, pointExNumeric.nField010UnitUID, pointExNumeric.nField010FormatUID,
                                pointExNumeric.nField011, pointExNumeric.nField011UnitUID, pointExNumeric.nField011FormatUID,
                                pointExNumeric.nField012, pointExNumeric.nField012UnitUID, pointExNumeric.nField012FormatUID,
                                pointExNumeric.nField013, pointExNumeric.nField013UnitUID, pointExNumeric.nField013FormatUID,
                                pointExNumeric.nField014, pointExNumeric.nField014UnitUID, pointExNumeric.nField014FormatUID,
                                pointExNumeric.nField015, pointExNumeric.nField015UnitUID, pointExNumeric.nField015FormatUID,
                                pointExNumeric.nField016, pointExNumeric.nField016UnitUID, pointExNumeric.nField016FormatUID,
                                pointExNumeric.nField017, pointExNumeric.nField017UnitUID, pointExNumeric.nField017FormatUID,
                                pointExNumeric.nField018, pointExNumeric.nField018UnitUID, pointExNumeric.nField018FormatUID,
                                pointExNumeric.nField019, pointExNumeric.nField019UnitUID, pointExNumeric.nField019FormatUID,
                                pointExNumeric.nField020, pointExNumeric.nField020UnitUID, pointExNumeric.nField020FormatUID,
                                pointExNumeric.nField021, pointExNumeric.nField021UnitUID, pointExNumeric.nField021FormatUID,
                                pointExNumeric.nField022, pointExNumeric.nField022UnitUID, pointExNumeric.nField022FormatUID,
                                pointExNumeric.nField023, pointExNumeric.nField023UnitUID, pointExNumeric.nField023FormatUID,
                                pointExNumeric.nField024, pointExNumeric.nField024UnitUID, pointExNumeric.nField024FormatUID,
                                pointExNumeric.nField025, pointExNumeric.nField025UnitUID, pointExNumeric.nField025FormatUID,
                                pointExNumeric.nField026, pointExNumeric.nField026UnitUID, pointExNumeric.nField026FormatUID,
                                pointExNumeric.nField027, pointExNumeric.nField027UnitUID, pointExNumeric.nField027FormatUID,
                                pointExNumeric.nField028, pointExNumeric.nField028UnitUID, pointExNumeric.nField028FormatUID,
                                pointExNumeric.nField029, pointExNumeric.nField029UnitUID, pointExNumeric.nField029FormatUID,
                                pointExNumeric.nField030, pointExNumeric.nField030UnitUID, pointExNumeric.nField030FormatUID,
                                pointExNumeric.lActive,
                                pointExNumeric.lDeleted,
                                pointExNumeric.lApproved,
                                pointExNumeric.lAdded,
                                pointExNumeric.nAddFacilityUID,
                                pointExNumeric.nAddUserUID,
                                pointExNumeric.tAddTime,
                                pointExNumeric.nUpdateFacilityUID,
                                pointExNumeric.nUpdateUserUID,
                                pointExNumeric.tUpdateTime,
                                pointExNumeric.tMobileTime
                            );
                        }
                        else
                        {
                            // The insert path takes the same argument sequence as the update
                            // above; the two must be changed together.
                            iInsert++;
                            dbActionResult = connectionEntity.spl_Mobile_PointExNumerics_Insert(
                                pointExNumeric.nPointExNumericUID,
                                pointExNumeric.nPointUID,
                                pointExNumeric.nField001, pointExNumeric.nField001UnitUID, pointExNumeric.nField001FormatUID,
                                pointExNumeric.nField002, pointExNumeric.nField002UnitUID, pointExNumeric.nField002FormatUID,
                                pointExNumeric.nField003, pointExNumeric.nField003UnitUID, pointExNumeric.nField003FormatUID,
                                pointExNumeric.nField004, pointExNumeric.nField004UnitUID, pointExNumeric.nField004FormatUID,
                                pointExNumeric.nField005, pointExNumeric.nField005UnitUID, pointExNumeric.nField005FormatUID,
                                pointExNumeric.nField006, pointExNumeric.nField006UnitUID, pointExNumeric.nField006FormatUID,
                                pointExNumeric.nField007, pointExNumeric.nField007UnitUID, pointExNumeric.nField007FormatUID,
                                pointExNumeric.nField008, pointExNumeric.nField008UnitUID, pointExNumeric.nField008FormatUID,
                                pointExNumeric.nField009, pointExNumeric.nField009UnitUID, pointExNumeric.nField009FormatUID,
                                pointExNumeric.nField010, pointExNumeric.nField010UnitUID, pointExNumeric.nField010FormatUID,
                                pointExNumeric.nField011, pointExNumeric.nField011UnitUID, pointExNumeric.nField011FormatUID,
                                pointExNumeric.nField012, pointExNumeric.nField012UnitUID, pointExNumeric.nField012FormatUID,
                                pointExNumeric.nField013, pointExNumeric.nField013UnitUID, pointExNumeric.nField013FormatUID,
                                pointExNumeric.nField014, pointExNumeric.nField014UnitUID, pointExNumeric.nField014FormatUID,
                                pointExNumeric.nField015, pointExNumeric.nField015UnitUID, pointExNumeric.nField015FormatUID,
                                pointExNumeric.nField016, pointExNumeric.nField016UnitUID, pointExNumeric.nField016FormatUID,
                                pointExNumeric.nField017, pointExNumeric.nField017UnitUID, pointExNumeric.nField017FormatUID,
                                pointExNumeric.nField018, pointExNumeric.nField018UnitUID, pointExNumeric.nField018FormatUID,
                                pointExNumeric.nField019, pointExNumeric.nField019UnitUID, pointExNumeric.nField019FormatUID,
                                pointExNumeric.nField020, pointExNumeric.nField020UnitUID, pointExNumeric.nField020FormatUID,
                                pointExNumeric.nField021, pointExNumeric.nField021UnitUID, pointExNumeric.nField021FormatUID,
                                pointExNumeric.nField022, pointExNumeric.nField022UnitUID, pointExNumeric.nField022FormatUID,
                                pointExNumeric.nField023, pointExNumeric.nField023UnitUID, pointExNumeric.nField023FormatUID,
                                pointExNumeric.nField024, pointExNumeric.nField024UnitUID, pointExNumeric.nField024FormatUID,
                                pointExNumeric.nField025, pointExNumeric.nField025UnitUID, pointExNumeric.nField025FormatUID,
                                pointExNumeric.nField026, pointExNumeric.nField026UnitUID, pointExNumeric.nField026FormatUID,
                                pointExNumeric.nField027, pointExNumeric.nField027UnitUID, pointExNumeric.nField027FormatUID,
                                pointExNumeric.nField028, pointExNumeric.nField028UnitUID, pointExNumeric.nField028FormatUID,
                                pointExNumeric.nField029, pointExNumeric.nField029UnitUID, pointExNumeric.nField029FormatUID,
                                pointExNumeric.nField030, pointExNumeric.nField030UnitUID, pointExNumeric.nField030FormatUID,
                                pointExNumeric.lActive,
                                pointExNumeric.lDeleted,
                                pointExNumeric.lApproved,
                                pointExNumeric.lAdded,
                                pointExNumeric.nAddFacilityUID,
                                pointExNumeric.nAddUserUID,
                                pointExNumeric.tAddTime,
                                pointExNumeric.nUpdateFacilityUID,
                                pointExNumeric.nUpdateUserUID,
                                pointExNumeric.tUpdateTime,
                                pointExNumeric.tMobileTime
                            );
                        }
                    }
                    catch (Exception exception)
                    {
                        // The exception is swallowed so the remaining records still run. This
                        // record is counted here and again in finally.
                        McsLogger.Log(exception);
                        iFail++;
                    }
                    finally
                    {
                        // A result below 1, or the 0 left by an exception, marks the record as an
                        // error.
                        if (dbActionResult < 1)
                        {
                            iError++;
                            McsLogger.Log(String.Format("Insert/Update appears to have failed for UID {0}", pointExNumeric.nPointExNumericUID), LogMessageVerbosity.Normal);
                        }
                    }
                }

                stopwatch.Stop();
                // As in the other methods, slot {4} receives iError and slot {5} receives iFail.
                McsLogger.Log(String.Format("Insert/Update {0}ms ({1} records processed; {2} updated, {3} inserted, {4} failures, {5} errors)", stopwatch.ElapsedMilliseconds, iCount, iUpdate, iInsert, iError, iFail), LogMessageVerbosity.Normal);

                // A single failed or erroring record among any number of successes turns the whole
                // response into 409.
                return new HttpResponseMessage(
                    (iFail + iError) > 0 ? HttpStatusCode.Conflict : HttpStatusCode.OK
                );
            }
        }

        /// <summary>
        /// Upserts string extension records using the same flow, with fourteen text fields per
        /// record followed by the shared status and audit fields.
        /// </summary>
        private HttpResponseMessage UpsertPointExStrings(string json)
        {
            McsLogger.Log("UpsertPointExStrings", LogMessageVerbosity.Verbose);

            int iError = 0;
            int iFail = 0;
            int iCount = 0;
            int iInsert = 0;
            int iUpdate = 0;

            // The context is disposed on every exit from this block, including the early 500
            // return.
            using (metconnectEntities connectionEntity = new metconnectEntities())
            {

                System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
                stopwatch.Start();

                List<PointExString> pointExStringList = null;
                List<Guid?> pointExStringUidList = null;

                // Deserialize and get all UIDs
                try
                {
                    // Parsing errors, a null json string, and a literal "null" payload all end in
                    // the catch with 500. An empty array returns 200 without any database writes.
                    pointExStringList = JsonConvert.DeserializeObject<List<PointExString>>(json);
                    McsLogger.Log(String.Format("Received {0} records to upsert (json length: {1})", pointExStringList.Count, json.Length), LogMessageVerbosity.Normal);
                    // The UID snapshot is fetched once, and a null result becomes an empty list
                    // that routes every record to Insert.
                    pointExStringUidList = connectionEntity.spl_Mobile_PointExStrings_GetAllUIDs()?.ToList() ?? new List<Guid?>();
                }
                catch (Exception exception)
                {
                    McsLogger.Log(exception);
                    return new HttpResponseMessage(HttpStatusCode.InternalServerError);
                }

                McsLogger.Log(String.Format("UpsertPointExStrings: Get UIDs {0}ms", stopwatch.ElapsedMilliseconds), LogMessageVerbosity.Normal);
                // Restart makes the summary line report only the time spent in the loop.
                stopwatch.Restart();

                foreach (PointExString pointExString in pointExStringList)
                {

                    // This is reset per record, so a throwing call leaves 0 for the finally check.
                    int dbActionResult = 0;
                    iCount++;

                    try
                    {
                        // The update branch is taken only when the UID was already stored before
                        // the request; duplicates inside the payload both take Insert.
                        if (pointExStringUidList.Contains(pointExString.nPointExStringUID))
                        {
                            iUpdate++;
                            // The fourteen text fields are passed in order before the status and
                            // audit fields. The order must match the procedure's parameters and
                            // the insert call below.
                            dbActionResult = connectionEntity.spl_Mobile_PointExStrings_Update(
                                pointExString.nPointExStringUID,
                                pointExString.nPointUID,
                                pointExString.cField001,
                                pointExString.cField002,
                                pointExString.cField003,
                                pointExString.cField004,
                                pointExString.cField005,
                                pointExString.cField006,
                                pointExString.cField007,
                                pointExString.cField008,
                                pointExString.cField009,
                                pointExString.cField010,
                                pointExString.cField011,
                                pointExString.cField012,
                                pointExString.cField013,
                                pointExString.cField014,
                                pointExString.lActive,
                                pointExString.lDeleted,
                                pointExString.lApproved,
                                pointExString.lAdded,
                                pointExString.nAddFacilityUID,
                                pointExString.nAddUserUID,
                                pointExString.tAddTime,
                                pointExString.nUpdateFacilityUID,
                                pointExString.nUpdateUserUID,
                                pointExString.tUpdateTime,
                                pointExString.tMobileTime
                            );
                        }
                        else
                        {
                            iInsert++;
                            // The argument order is the same as the update call; the two lists
                            // must stay aligned.
                            dbActionResult = connectionEntity.spl_Mobile_PointExStrings_Insert(
                                pointExString.nPointExStringUID,
                                pointExString.nPointUID,
                                pointExString.cField001,
                                pointExString.cField002,
                                pointExString.cField003,
                                pointExString.cField004,
                                pointExString.cField005,
                                pointExString.cField006,
                                pointExString.cField007,
                                pointExString.cField008,
                                pointExString.cField009,
                                pointExString.cField010,
                                pointExString.cField011,
                                pointExString.cField012,
                                pointExString.cField013,
                                pointExString.cField014,
                                pointExString.lActive,
                                pointExString.lDeleted,
                                pointExString.lApproved,
                                pointExString.lAdded,
                                pointExString.nAddFacilityUID,
                                pointExString.nAddUserUID,
                                pointExString.tAddTime,
                                pointExString.nUpdateFacilityUID,
                                pointExString.nUpdateUserUID,
                                pointExString.tUpdateTime,
                                pointExString.tMobileTime
                            );
                        }
                    }
                    catch (Exception exception)
                    {
                        McsLogger.Log(exception);
                        // The record is counted as a fail and the loop continues; finally adds an
                        // error for it as well.
                        iFail++;
                    }
                    finally
                    {
                        // Either a non-positive result or an exception leads here, and the UID is
                        // logged for each such record.
                        if (dbActionResult < 1)
                        {
                            iError++;
                            McsLogger.Log(String.Format("Insert/Update appears to have failed for UID {0}", pointExString.nPointExStringUID), LogMessageVerbosity.Normal);
                        }
                    }
                }

                stopwatch.Stop();
                McsLogger.Log(String.Format("Insert/Update {0}ms ({1} records processed; {2} updated, {3} inserted, {4} failures, {5} errors)", stopwatch.ElapsedMilliseconds, iCount, iUpdate, iInsert, iError, iFail), LogMessageVerbosity.Normal);

                // Any failed or erroring record yields 409; otherwise the response is 200.
                return new HttpResponseMessage(
                    (iFail + iError) > 0 ? HttpStatusCode.Conflict : HttpStatusCode.OK
                );
            }
        }

        /// <summary>
        /// Upserts point reading records using the same flow. Each record carries point, asset,
        /// unit and format UIDs, a reading time, an ordinal, the reading value, and its unit, label
        /// and type text.
        /// </summary>
        private HttpResponseMessage UpsertPointReadings(string json)
        {
            McsLogger.Log("UpsertPointReadings", LogMessageVerbosity.Verbose);

            int iError = 0;
            int iFail = 0;
            int iCount = 0;
            int iInsert = 0;
            int iUpdate = 0;

            // The context is disposed on every exit from this block, including the early 500
            // return.
            using (metconnectEntities connectionEntity = new metconnectEntities())
            {

                System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
                stopwatch.Start();

                List<PointReading> pointReadingList = null;
                List<Guid?> pointReadingUidList = null;

                // Deserialize and get all UIDs
                try
                {
                    // The payload length is logged before parsing, so the size is on record even
                    // when deserialization throws. A null json string throws here instead and
                    // still reaches the catch with 500.
                    McsLogger.Log(String.Format("Deserializing (json length: {0})", json.Length), LogMessageVerbosity.Normal);
                    pointReadingList = JsonConvert.DeserializeObject<List<PointReading>>(json);
                    // A literal "null" payload makes .Count throw, which also returns 500.
                    McsLogger.Log(String.Format("Received {0} records to upsert (json length: {1})", pointReadingList.Count, json.Length), LogMessageVerbosity.Normal);
                    // The UID snapshot is taken before any writes. A null result becomes an empty
                    // list, so every reading is inserted.
                    pointReadingUidList = connectionEntity.spl_Mobile_PointReadings_GetAllUIDs()?.ToList() ?? new List<Guid?>();
                }
                catch (Exception exception)
                {
                    McsLogger.Log(exception);
                    return new HttpResponseMessage(HttpStatusCode.InternalServerError);
                }

                McsLogger.Log(String.Format("UpsertPointReadings: Get UIDs {0}ms", stopwatch.ElapsedMilliseconds), LogMessageVerbosity.Normal);
                // After Restart the summary timing covers only the loop.
                stopwatch.Restart();

                foreach (PointReading pointReading in pointReadingList)
                {

                    // Starting at 0 lets the finally block count a throwing call as an error too.
                    int dbActionResult = 0;
                    iCount++;

                    try
                    {
                        // The lookup is linear over the whole snapshot for each reading. A UID
                        // repeated within the payload goes to Insert each time, because the list
                        // is never updated.
                        if (pointReadingUidList.Contains(pointReading.nPointReadingUID))
                        {
                            iUpdate++;
                            // The arguments are bound by position: identifiers first, then the
                            // reading time, ordinal, value and text fields, then the shared status
                            // and audit fields.
                            dbActionResult = connectionEntity.spl_Mobile_PointReadings_Update(
                                pointReading.nPointReadingUID,
                                pointReading.nPointUID,
                                pointReading.nAssetUID,
                                pointReading.nReadingUnitUID,
                                pointReading.nReadingFormatUID,
                                pointReading.tReadingDateTime,
                                pointReading.nReadingOrdinal,
                                pointReading.nReading,
                                pointReading.cReadingUnit,
                                pointReading.cReadingLabel,
                                pointReading.cReadingType,
                                pointReading.lActive,
                                pointReading.lDeleted,
                                pointReading.lApproved,
                                pointReading.lAdded,
                                pointReading.nAddFacilityUID,
                                pointReading.nAddUserUID,
                                pointReading.tAddTime,
                                pointReading.nUpdateFacilityUID,
                                pointReading.nUpdateUserUID,
                                pointReading.tUpdateTime,
                                pointReading.tMobileTime
                            );
                        }
                        else
                        {
                            iInsert++;
                            // The insert call takes exactly the same argument order as the update
                            // above.
                            dbActionResult = connectionEntity.spl_Mobile_PointReadings_Insert(
                                pointReading.nPointReadingUID,
                                pointReading.nPointUID,
                                pointReading.nAssetUID,
                                pointReading.nReadingUnitUID,
                                pointReading.nReadingFormatUID,
                                pointReading.tReadingDateTime,
                                pointReading.nReadingOrdinal,
                                pointReading.nReading,
                                pointReading.cReadingUnit,
                                pointReading.cReadingLabel,
                                pointReading.cReadingType,
                                pointReading.lActive,
                                pointReading.lDeleted,
                                pointReading.lApproved,
                                pointReading.lAdded,
                                pointReading.nAddFacilityUID,
                                pointReading.nAddUserUID,
                                pointReading.tAddTime,
                                pointReading.nUpdateFacilityUID,
                                pointReading.nUpdateUserUID,
                                pointReading.tUpdateTime,
                                pointReading.tMobileTime
                            );
                        }
                    }
                    catch (Exception exception)
                    {
                        McsLogger.Log(exception);
                        // The exception is logged and counted, and the loop moves on to the next
                        // reading.
                        iFail++;
                    }
                    finally
                    {
                        // A result of 0 or less, or the untouched 0 after an exception, counts as
                        // an error for this reading.
                        if (dbActionResult < 1)
                        {
                            iError++;
                            McsLogger.Log(String.Format("Insert/Update appears to have failed for UID {0}", pointReading.nPointReadingUID), LogMessageVerbosity.Normal);
                        }
                    }
                }

                stopwatch.Stop();
                // Slot {4} receives iError and slot {5} receives iFail, matching the other three
                // methods.
                McsLogger.Log(String.Format("Insert/Update {0}ms ({1} records processed; {2} updated, {3} inserted, {4} failures, {5} errors)", stopwatch.ElapsedMilliseconds, iCount, iUpdate, iInsert, iError, iFail), LogMessageVerbosity.Normal);

                // For example, 10 readings with one procedure call returning 0 give iError = 1 and
                // iFail = 0, so the response is 409 while the other nine calls have already run.
                return new HttpResponseMessage(
                    (iFail + iError) > 0 ? HttpStatusCode.Conflict : HttpStatusCode.OK
                );
            }
        }

    }
}
