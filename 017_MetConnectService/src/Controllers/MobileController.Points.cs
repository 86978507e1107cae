/*
 * Upserts three kinds of records (points, point statistics and point tolerances) that arrive as
 * JSON arrays, writing them through stored-procedure methods of the metconnectEntities context.
 * Each private method takes the same path. It deserializes the whole array, fetches every existing
 * UID for its table once, then walks the records in order. For each record it calls the update
 * procedure when the record's UID is already in that list, and the insert procedure otherwise.
 * Exceptions and procedure results below 1 are logged and counted without stopping the loop, and
 * the response is 200 when nothing failed, 409 when anything failed, and 500 when parsing or the
 * UID fetch throws. The methods share no state: each one opens and disposes its own context.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;

using Newtonsoft.Json;

using Selmetra.Calibration.Logger;


namespace MetConnectService.Controllers
{
    /// <summary>
    /// WebApi Controller for MetCal Mobile related endpoints.
    /// </summary>
    public partial class MobileController : ApiController
    {
        /// <summary>
        /// Upserts a JSON array of Point records and returns an HttpResponseMessage with no body;
        /// only its status summarizes the batch. Example: three records where an update returns 1,
        /// an insert throws and another insert returns 0 end with process 3, update 1, insert 2,
        /// fail 1 and count 2, so the response is 409 Conflict.
        /// </summary>
        private HttpResponseMessage UpsertPoints(string json)
        {
            // Entry marker at verbose level; the timing and summary lines further down are logged
            // without an explicit verbosity.
            McsLogger.Log("UpsertPoints", LogMessageVerbosity.Verbose);

            // count tallies records whose procedure result ended below 1, and that includes
            // records that threw, because rc is still 0 when the finally block checks it. fail
            // tallies exceptions only, so one throwing record raises both counters.
            int count = 0;
            int fail = 0;
            // process, update and insert count attempts, not successes: update and insert are
            // incremented before their procedure call runs, so a call that throws has already been
            // counted.
            int process = 0;
            int update = 0;
            int insert = 0;

            // One context serves the UID lookup and every per-record call. The using block
            // disposes it on every return path, the early 500 included.
            using (var db = new metconnectEntities())
            {
                // Times two phases separately: deserialization plus the UID fetch, then the upsert
                // loop. The Restart between them makes each log line report only its own phase.
                Stopwatch sw = new Stopwatch();
                sw.Start();

                // Declared outside the try so the loop can read them. Once the try completes both
                // are set, because the catch returns instead of falling through.
                List<Point> points = null;
                List<Guid?> pointUIDs = null;

                try
                {
                    // A null argument, malformed JSON, or a shape that doesn't map to a list of
                    // Point all end in the catch. The literal JSON null yields a null list, so the
                    // Count access on the next line throws and takes the same route. No database
                    // write has happened at that point.
                    points = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Point>>(json);
                    McsLogger.Log($"Received {points.Count} records to upsert (json length: {json.Length})");
                    // Loads every existing point UID in one call rather than querying per record.
                    // The null-conditional and the fallback give an empty list when the call
                    // returns null, and then every record takes the insert path. The list is a
                    // snapshot that is not refreshed after inserts, so two records with the same
                    // UID in one batch both go to insert.
                    pointUIDs = db.spl_Mobile_Points_GetAllUIDs()?.ToList() ?? new List<Guid?>();
                }
                catch (Exception ex)
                {
                    // This catch covers only deserialization and the UID fetch. Returning here
                    // skips the loop entirely, so a 500 means no record of the batch was
                    // attempted.
                    McsLogger.Log(ex);
                    return new HttpResponseMessage(HttpStatusCode.InternalServerError);
                }

                // Reports how long parsing and the UID fetch took before the clock restarts for
                // the loop.
                McsLogger.Log($"UpsertPoints: Get UIDs {sw.ElapsedMilliseconds}ms");
                sw.Restart();

                // Records are processed in array order, one stored-procedure call each. A failing
                // record does not stop later ones and nothing is rolled back, so a 409 can come
                // back after part of the batch was written. An empty array skips the loop and ends
                // in 200.
                foreach (Point point in points)
                {
                    // Reset to 0 for every record so the previous record's result cannot carry
                    // into this record's check in the finally block.
                    int rc = 0;
                    process++;

                    try
                    {
                        // List.Contains is a linear scan, so the loop does about records ×
                        // existing-UIDs comparisons. A match routes the record to update, with
                        // equality decided by the Guid's value.
                        if (pointUIDs.Contains(point.nPointUID))
                        {
                            update++;
                            // The arguments are positional, so their order must match the
                            // parameter order of the generated procedure method. The insert call
                            // below passes the same 52 values in the same order, so a column added
                            // or reordered here has to change there too.
                            rc = db.spl_Mobile_Points_Update(point.nPointUID,
                                                             point.nCallSheetResultUID,
                                                             point.nManualTemplateRowUID,
                                                             point.nUUTUnitUID,
                                                             point.nUUTFormatUID,
                                                             point.nReferenceUnitUID,
                                                             point.nReferenceFormatUID,
                                                             point.nCardinalPointUnitUID,
                                                             point.nCardinalPointFormatUID,
                                                             point.nCorrectionUnitUID,
                                                             point.nCorrectionFormatUID,
                                                             point.nUUTRangeUnitUID,
                                                             point.nUUTRangeFormatUID,
                                                             point.nSystemAccuracyUnitUID,
                                                             point.nSystemAccuracyFormatUID,
                                                             point.nTemplateItemUID,
                                                             point.nPointOrdinal,
                                                             point.tPointDateTime,
                                                             point.cPointLabel,
                                                             point.cPointStatusFlags,
                                                             point.cPointPassFailStatus,
                                                             point.cFunctionSelectCode,
                                                             point.nUUT,
                                                             point.nReference,
                                                             point.nCardinalPoint,
                                                             point.nCorrection,
                                                             point.cPointDescription,
                                                             point.cRemarks,
                                                             point.cOverrideRemarks,
                                                             point.cDesignation,
                                                             point.cTagId,
                                                             point.nUUTRange,
                                                             point.nSetTime,
                                                             point.cCondition,
                                                             point.nSystemAccuracy,
                                                             point.nClaim,
                                                             point.lAccredited,
                                                             point.lPrinted,
                                                             point.lUUTIsFixed,
                                                             point.lOverride,
                                                             point.lHeader,
                                                             point.lActive,
                                                             point.lDeleted,
                                                             point.lApproved,
                                                             point.lAdded,
                                                             point.nAddFacilityUID,
                                                             point.nAddUserUID,
                                                             point.tAddTime,
                                                             point.nUpdateFacilityUID,
                                                             point.nUpdateUserUID,
                                                             point.tUpdateTime,
                                                             point.tMobileTime);
                        }
                        else
                        {
                            // Reached when the UID is absent from the snapshot taken before the
                            // loop.
                            insert++;
                            // Receives exactly the same 52 arguments as the update call above,
                            // including nPointUID first, so the client-supplied UID becomes the
                            // stored key rather than one generated on insert.
                            rc = db.spl_Mobile_Points_Insert(point.nPointUID,
                                                             point.nCallSheetResultUID,
                                                             point.nManualTemplateRowUID,
                                                             point.nUUTUnitUID,
                                                             point.nUUTFormatUID,
                                                             point.nReferenceUnitUID,
                                                             point.nReferenceFormatUID,
                                                             point.nCardinalPointUnitUID,
                                                             point.nCardinalPointFormatUID,
                                                             point.nCorrectionUnitUID,
                                                             point.nCorrectionFormatUID,
                                                             point.nUUTRangeUnitUID,
                                                             point.nUUTRangeFormatUID,
                                                             point.nSystemAccuracyUnitUID,
                                                             point.nSystemAccuracyFormatUID,
                                                             point.nTemplateItemUID,
                                                             point.nPointOrdinal,
                                                             point.tPointDateTime,
                                                             point.cPointLabel,
                                                             point.cPointStatusFlags,
                                                             point.cPointPassFailStatus,
                                                             point.cFunctionSelectCode,
                                                             point.nUUT,
                                                             point.nReference,
                                                             point.nCardinalPoint,
                                                             point.nCorrection,
                                                             point.cPointDescription,
                                                             point.cRemarks,
                                                             point.cOverrideRemarks,
                                                             point.cDesignation,
                                                             point.cTagId,
                                                             point.nUUTRange,
                                                             point.nSetTime,
                                                             point.cCondition,
                                                             point.nSystemAccuracy,
                                                             point.nClaim,
                                                             point.lAccredited,
                                                             point.lPrinted,
                                                             point.lUUTIsFixed,
                                                             point.lOverride,
                                                             point.lHeader,
                                                             point.lActive,
                                                             point.lDeleted,
                                                             point.lApproved,
                                                             point.lAdded,
                                                             point.nAddFacilityUID,
                                                             point.nAddUserUID,
                                                             point.tAddTime,
                                                             point.nUpdateFacilityUID,
                                                             point.nUpdateUserUID,
                                                             point.tUpdateTime,
                                                             point.tMobileTime);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged and counted, and the loop moves on to the next
                        // record. rc stays 0, so the finally block below also counts this record.
                        McsLogger.Log(ex);
                        fail++;
                    }
                    finally
                    {
                        // The finally block runs after both a normal return and a caught
                        // exception, so rc below 1 covers a procedure result of 0 or less and a
                        // call that threw.
                        if (rc < 1)
                        {
                            count++;
                            // Logs the record's UID so a failed row can be traced back to the
                            // client payload.
                            McsLogger.Log($"Insert/Update appears to have failed for UID {point.nPointUID}");
                        }
                    }
                }

                // Ends the loop timing; the elapsed time covers only the upsert phase because of
                // the earlier Restart.
                sw.Stop();
                // update plus insert always equals process, since every iteration increments
                // exactly one of them before its call.
                McsLogger.Log($"Insert/Update {sw.ElapsedMilliseconds}ms ({process} records processed; {update} updated, {insert} inserted, {count} failures, {fail} errors)");
                // Any nonzero fail or count gives 409 Conflict, otherwise 200 OK. Example: 5
                // records all returning 1 give 0 + 0, which is 200. One record returning 0 gives 0
                // + 1, which is 409.
                return new HttpResponseMessage(fail + count > 0 ? HttpStatusCode.Conflict : HttpStatusCode.OK);
            }
        }
        /// <summary>
        /// Same upsert flow as for points, applied to PointStatistic records and the
        /// point-statistics procedures, with the same counters and the same 200/409/500 outcomes.
        /// </summary>
        private HttpResponseMessage UpsertPointStatistics(string json)
        {
            McsLogger.Log("UpsertPointStatistics", LogMessageVerbosity.Verbose);

            // count is for results below 1, fail is for exceptions. A thrown call raises both,
            // because rc is left at 0.
            int count = 0;
            int fail = 0;
            // These are attempt counters, incremented before the database call they describe.
            int process = 0;
            int update = 0;
            int insert = 0;

            // Own context, disposed when the method returns by any path, early 500 included.
            using (var db = new metconnectEntities())
            {
                // Measures deserialization plus the UID fetch, then restarts to measure the loop
                // alone.
                Stopwatch sw = new Stopwatch();
                sw.Start();

                // Kept outside the try for use in the loop. The catch returns, so both are
                // non-null after it.
                List<PointStatistic> pointStatistics = null;
                List<Guid?> pointStatisticUIDs = null;

                try
                {
                    // Invalid JSON, a null argument, or the JSON literal null (via the Count
                    // access on the next line) all go to the catch before any write.
                    pointStatistics = Newtonsoft.Json.JsonConvert.DeserializeObject<List<PointStatistic>>(json);
                    McsLogger.Log($"Received {pointStatistics.Count} records to upsert (json length: {json.Length})");
                    // One query for every existing statistic UID. A null result becomes an empty
                    // list, so every record is inserted. Inserts in this loop are not added to the
                    // list, so a UID repeated within the batch is sent to insert each time.
                    pointStatisticUIDs = db.spl_Mobile_PointStatistics_GetAllUIDs()?.ToList() ?? new List<Guid?>();
                }
                catch (Exception ex)
                {
                    // Any failure before the loop returns 500 here, and no record is attempted.
                    McsLogger.Log(ex);
                    return new HttpResponseMessage(HttpStatusCode.InternalServerError);
                }

                // Elapsed time of phase one, logged before Restart zeroes the clock.
                McsLogger.Log($"UpsertPointStatistics: Get UIDs {sw.ElapsedMilliseconds}ms");
                sw.Restart();

                // Array order, one call per record, no rollback. Earlier records stay written even
                // if later ones fail.
                foreach (PointStatistic pointStatistic in pointStatistics)
                {
                    // Starts at 0 so the finally check sees only this record's result.
                    int rc = 0;
                    process++;

                    try
                    {
                        // Existing UID means update, unknown UID means insert. The cost is a
                        // linear scan of the snapshot per record.
                        if (pointStatisticUIDs.Contains(pointStatistic.nPointStatisticUID))
                        {
                            update++;
                            // 52 positional arguments, starting with the statistic's own UID and
                            // then its owning point's UID. The insert call below lists the same
                            // values in the same order, so both calls must change together.
                            rc = db.spl_Mobile_PointStatistics_Update(pointStatistic.nPointStatisticUID,
                                                                       pointStatistic.nPointUID,
                                                                       pointStatistic.nMinimumUUTUnitUID,
                                                                       pointStatistic.nMinimumUUTFormatUID,
                                                                       pointStatistic.nMaximumUUTUnitUID,
                                                                       pointStatistic.nMaximumUUTFormatUID,
                                                                       pointStatistic.nMinimumReferenceUnitUID,
                                                                       pointStatistic.nMinimumReferenceFormatUID,
                                                                       pointStatistic.nMaximumReferenceUnitUID,
                                                                       pointStatistic.nMaximumReferenceFormatUID,
                                                                       pointStatistic.nUUTStandardDeviationUnitUID,
                                                                       pointStatistic.nUUTStandardDeviationFormatUID,
                                                                       pointStatistic.nUUTRawStandardDeviationUnitUID,
                                                                       pointStatistic.nUUTRawStandardDeviationFormatUID,
                                                                       pointStatistic.nReferenceStandardDeviationUnitUID,
                                                                       pointStatistic.nReferenceStandardDeviationFormatUID,
                                                                       pointStatistic.nReference2StandardDeviationUnitUID,
                                                                       pointStatistic.nReference2StandardDeviationFormatUID,
                                                                       pointStatistic.nReferenceRawStandardDeviationUnitUID,
                                                                       pointStatistic.nReferenceRawStandardDeviationFormatUID,
                                                                       pointStatistic.nReferenceRaw2StandardDeviationUnitUID,
                                                                       pointStatistic.nReferenceRaw2StandardDeviationFormatUID,
                                                                       pointStatistic.nSampleRateUnitUID,
                                                                       pointStatistic.nSampleRateFormatUID,
                                                                       pointStatistic.nMinimumUUT,
                                                                       pointStatistic.nMaximumUUT,
                                                                       pointStatistic.nMinimumReference,
                                                                       pointStatistic.nMaximumReference,
                                                                       pointStatistic.nUUTStandardDeviation,
                                                                       pointStatistic.nUUTRawStandardDeviation,
                                                                       pointStatistic.nReferenceStandardDeviation,
                                                                       pointStatistic.nReference2StandardDeviation,
                                                                       pointStatistic.nReferenceRawStandardDeviation,
                                                                       pointStatistic.nReferenceRaw2StandardDeviation,
                                                                       pointStatistic.nNumberOfSamplesReference,
                                                                       pointStatistic.nNumberOfSamplesUUT,
                                                                       pointStatistic.nNumberOfSamplesDiscarded,
                                                                       pointStatistic.nSampleRate,
                                                                       pointStatistic.nChiSquared,
                                                                       pointStatistic.lNoisy,
                                                                       pointStatistic.lReliable,
                                                                       pointStatistic.lActive,
                                                                       pointStatistic.lDeleted,
                                                                       pointStatistic.lApproved,
                                                                       pointStatistic.lAdded,
                                                                       pointStatistic.nAddFacilityUID,
                                                                       pointStatistic.nAddUserUID,
                                                                       pointStatistic.tAddTime,
                                                                       pointStatistic.nUpdateFacilityUID,
                                                                       pointStatistic.nUpdateUserUID,
                                                                       pointStatistic.tUpdateTime,
                                                                       pointStatistic.tMobileTime);
                        }
                        else
                        {
                            // A UID not found in the snapshot leads here.
                            insert++;
                            // Identical argument list to the update call, so the client-supplied
                            // nPointStatisticUID becomes the stored key.
                            rc = db.spl_Mobile_PointStatistics_Insert(pointStatistic.nPointStatisticUID,
                                                                       pointStatistic.nPointUID,
                                                                       pointStatistic.nMinimumUUTUnitUID,
                                                                       pointStatistic.nMinimumUUTFormatUID,
                                                                       pointStatistic.nMaximumUUTUnitUID,
                                                                       pointStatistic.nMaximumUUTFormatUID,
                                                                       pointStatistic.nMinimumReferenceUnitUID,
                                                                       pointStatistic.nMinimumReferenceFormatUID,
                                                                       pointStatistic.nMaximumReferenceUnitUID,
                                                                       pointStatistic.nMaximumReferenceFormatUID,
                                                                       pointStatistic.nUUTStandardDeviationUnitUID,
                                                                       pointStatistic.nUUTStandardDeviationFormatUID,
                                                                       pointStatistic.nUUTRawStandardDeviationUnitUID,
                                                                       pointStatistic.nUUTRawStandardDeviationFormatUID,
                                                                       pointStatistic.nReferenceStandardDeviationUnitUID,
                                                                       pointStatistic.nReferenceStandardDeviationFormatUID,
                                                                       pointStatistic.nReference2StandardDeviationUnitUID,
                                                                       pointStatistic.nReference2StandardDeviationFormatUID,
                                                                       pointStatistic.nReferenceRawStandardDeviationUnitUID,
                                                                       pointStatistic.nReferenceRawStandardDeviationFormatUID,
                                                                       pointStatistic.nReferenceRaw2StandardDeviationUnitUID,
                                                                       pointStatistic.nReferenceRaw2StandardDeviationFormatUID,
                                                                       pointStatistic.nSampleRateUnitUID,
                                                                       pointStatistic.nSampleRateFormatUID,
                                                                       pointStatistic.nMinimumUUT,
                                                                       pointStatistic.nMaximumUUT,
                                                                       pointStatistic.nMinimumReference,
                                                                       pointStatistic.nMaximumReference,
                                                                       pointStatistic.nUUTStandardDeviation,
                                                                       pointStatistic.nUUTRawStandardDeviation,
                                                                       pointStatistic.nReferenceStandardDeviation,
                                                                       pointStatistic.nReference2StandardDeviation,
                                                                       pointStatistic.nReferenceRawStandardDeviation,
                                                                       pointStatistic.nReferenceRaw2StandardDeviation,
                                                                       pointStatistic.nNumberOfSamplesReference,
                                                                       pointStatistic.nNumberOfSamplesUUT,
                                                                       pointStatistic.nNumberOfSamplesDiscarded,
                                                                       pointStatistic.nSampleRate,
                                                                       pointStatistic.nChiSquared,
                                                                       pointStatistic.lNoisy,
                                                                       pointStatistic.lReliable,
                                                                       pointStatistic.lActive,
                                                                       pointStatistic.lDeleted,
                                                                       pointStatistic.lApproved,
                                                                       pointStatistic.lAdded,
                                                                       pointStatistic.nAddFacilityUID,
                                                                       pointStatistic.nAddUserUID,
                                                                       pointStatistic.tAddTime,
                                                                       pointStatistic.nUpdateFacilityUID,
                                                                       pointStatistic.nUpdateUserUID,
                                                                       pointStatistic.tUpdateTime,
                                                                       pointStatistic.tMobileTime);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logged and counted as an error, and the loop continues. The record is
                        // also counted in count by the finally block, because rc is still 0.
                        McsLogger.Log(ex);
                        fail++;
                    }
                    finally
                    {
                        // Covers both a procedure result of 0 or less and an exception, since the
                        // finally block runs either way.
                        if (rc < 1)
                        {
                            count++;
                            // The UID in the message identifies the statistic record, not its
                            // parent point.
                            McsLogger.Log($"Insert/Update appears to have failed for UID {pointStatistic.nPointStatisticUID}");
                        }
                    }
                }

                // Stops the loop timer; this figure excludes the phase logged earlier.
                sw.Stop();
                McsLogger.Log($"Insert/Update {sw.ElapsedMilliseconds}ms ({process} records processed; {update} updated, {insert} inserted, {count} failures, {fail} errors)");
                // 409 if any record threw or returned below 1, otherwise 200. An empty array
                // leaves all counters at 0 and returns 200.
                return new HttpResponseMessage(fail + count > 0 ? HttpStatusCode.Conflict : HttpStatusCode.OK);
            }
        }
        /// <summary>
        /// Upserts PointTolerance records through the point-tolerance procedures, keeping the same
        /// counting, logging and status rules as the two methods above.
        /// </summary>
        private HttpResponseMessage UpsertPointTolerances(string json)
        {
            McsLogger.Log("UpsertPointTolerances", LogMessageVerbosity.Verbose);

            // fail counts thrown calls. count counts results below 1, and because a throw leaves
            // rc at 0, it includes those calls as well.
            int count = 0;
            int fail = 0;
            // Counted before each call, so these totals include records whose call then threw.
            int process = 0;
            int update = 0;
            int insert = 0;

            // Context scoped to this method and disposed on every exit, including the 500 path.
            using (var db = new metconnectEntities())
            {
                // First reading covers parsing and the UID fetch; Restart then isolates the loop.
                Stopwatch sw = new Stopwatch();
                sw.Start();

                // Declared outside the try for use after it. Both are assigned whenever execution
                // reaches the loop.
                List<PointTolerance> pointTolerances = null;
                List<Guid?> pointToleranceUIDs = null;

                try
                {
                    // Bad JSON, a null argument or the literal null (through the Count on the next
                    // line) end in the catch with no writes made.
                    pointTolerances = Newtonsoft.Json.JsonConvert.DeserializeObject<List<PointTolerance>>(json);
                    McsLogger.Log($"Received {pointTolerances.Count} records to upsert (json length: {json.Length})");
                    // Fetches all existing tolerance UIDs once. A null result becomes an empty
                    // list and makes every record an insert. The snapshot does not grow as records
                    // are inserted, so a duplicated UID in the batch is inserted more than once.
                    pointToleranceUIDs = db.spl_Mobile_PointTolerances_GetAllUIDs()?.ToList() ?? new List<Guid?>();
                }
                catch (Exception ex)
                {
                    // Returns 500 before the loop, so the whole batch is left unattempted.
                    McsLogger.Log(ex);
                    return new HttpResponseMessage(HttpStatusCode.InternalServerError);
                }

                // Logs the phase-one duration; the clock restarts right after.
                McsLogger.Log($"UpsertPointTolerances: Get UIDs {sw.ElapsedMilliseconds}ms");
                sw.Restart();

                // Processes records sequentially with no transaction around the loop, so a 409
                // response can follow a partly applied batch.
                foreach (PointTolerance pointTolerance in pointTolerances)
                {
                    // Fresh per record, so only this iteration's procedure result reaches the
                    // finally check.
                    int rc = 0;
                    process++;

                    try
                    {
                        // Membership in the pre-loop snapshot picks update over insert, by a
                        // linear scan comparing Guid values.
                        if (pointToleranceUIDs.Contains(pointTolerance.nPointToleranceUID))
                        {
                            update++;
                            // 39 positional arguments, led by the tolerance UID and its point's
                            // UID. The insert call below passes the same list in the same order,
                            // so both calls must be kept in step with the procedure method's
                            // signature.
                            rc = db.spl_Mobile_PointTolerances_Update(pointTolerance.nPointToleranceUID, 
                                                                       pointTolerance.nPointUID, 
                                                                       pointTolerance.nToleranceUnitUID, 
                                                                       pointTolerance.nToleranceFormatUID, 
                                                                       pointTolerance.nTolerancePositiveUnitUID, 
                                                                       pointTolerance.nTolerancePositiveFormatUID, 
                                                                       pointTolerance.nToleranceNegativeUnitUID, 
                                                                       pointTolerance.nToleranceNegativeFormatUID, 
                                                                       pointTolerance.nReferenceToleranceUnitUID, 
                                                                       pointTolerance.nReferenceToleranceFormatUID, 
                                                                       pointTolerance.nErrorUnitUID, 
                                                                       pointTolerance.nErrorFormatUID, 
                                                                       pointTolerance.nToleranceErrorUnitUID, 
                                                                       pointTolerance.nToleranceErrorFormatUID, 
                                                                       pointTolerance.nTolerance, 
                                                                       pointTolerance.nTolerancePositive, 
                                                                       pointTolerance.nToleranceNegative, 
                                                                       pointTolerance.cToleranceReference, 
                                                                       pointTolerance.nReferenceTolerance, 
                                                                       pointTolerance.nReadingErrorPercent, 
                                                                       pointTolerance.nReadingErrorReferencePercent, 
                                                                       pointTolerance.nFullScaleErrorPercent, 
                                                                       pointTolerance.nFullScaleErrorReferencePercent, 
                                                                       pointTolerance.nSetErrorPercent, 
                                                                       pointTolerance.nSetFullScaleErrorPercent, 
                                                                       pointTolerance.nToleranceErrorPercent, 
                                                                       pointTolerance.nError, 
                                                                       pointTolerance.nToleranceError, 
                                                                       pointTolerance.lActive, 
                                                                       pointTolerance.lDeleted, 
                                                                       pointTolerance.lApproved, 
                                                                       pointTolerance.lAdded, 
                                                                       pointTolerance.nAddFacilityUID, 
                                                                       pointTolerance.nAddUserUID, 
                                                                       pointTolerance.tAddTime, 
                                                                       pointTolerance.nUpdateFacilityUID, 
                                                                       pointTolerance.nUpdateUserUID, 
                                                                       pointTolerance.tUpdateTime, 
                                                                       pointTolerance.tMobileTime);
                        }
                        else
                        {
                            // Taken for any tolerance UID missing from the snapshot.
                            insert++;
                            // Same 39 arguments as the update call. nPointToleranceUID comes from
                            // the client and is passed in as the record's key.
                            rc = db.spl_Mobile_PointTolerances_Insert(pointTolerance.nPointToleranceUID, 
                                                                       pointTolerance.nPointUID, 
                                                                       pointTolerance.nToleranceUnitUID, 
                                                                       pointTolerance.nToleranceFormatUID, 
                                                                       pointTolerance.nTolerancePositiveUnitUID, 
                                                                       pointTolerance.nTolerancePositiveFormatUID, 
                                                                       pointTolerance.nToleranceNegativeUnitUID, 
                                                                       pointTolerance.nToleranceNegativeFormatUID, 
                                                                       pointTolerance.nReferenceToleranceUnitUID, 
                                                                       pointTolerance.nReferenceToleranceFormatUID, 
                                                                       pointTolerance.nErrorUnitUID, 
                                                                       pointTolerance.nErrorFormatUID, 
                                                                       pointTolerance.nToleranceErrorUnitUID, 
                                                                       pointTolerance.nToleranceErrorFormatUID, 
                                                                       pointTolerance.nTolerance, 
                                                                       pointTolerance.nTolerancePositive, 
                                                                       pointTolerance.nToleranceNegative, 
                                                                       pointTolerance.cToleranceReference, 
                                                                       pointTolerance.nReferenceTolerance, 
                                                                       pointTolerance.nReadingErrorPercent, 
                                                                       pointTolerance.nReadingErrorReferencePercent, 
                                                                       pointTolerance.nFullScaleErrorPercent, 
                                                                       pointTolerance.nFullScaleErrorReferencePercent, 
                                                                       pointTolerance.nSetErrorPercent, 
                                                                       pointTolerance.nSetFullScaleErrorPercent, 
                                                                       pointTolerance.nToleranceErrorPercent, 
                                                                       pointTolerance.nError, 
                                                                       pointTolerance.nToleranceError, 
                                                                       pointTolerance.lActive, 
                                                                       pointTolerance.lDeleted, 
                                                                       pointTolerance.lApproved, 
                                                                       pointTolerance.lAdded, 
                                                                       pointTolerance.nAddFacilityUID, 
                                                                       pointTolerance.nAddUserUID, 
                                                                       pointTolerance.tAddTime, 
                                                                       pointTolerance.nUpdateFacilityUID, 
                                                                       pointTolerance.nUpdateUserUID, 
                                                                       pointTolerance.tUpdateTime, 
                                                                       pointTolerance.tMobileTime);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logged and added to fail, and the loop continues. rc stays 0, so the
                        // finally block adds this record to count as well.
                        McsLogger.Log(ex);
                        fail++;
                    }
                    finally
                    {
                        // Runs whether the call returned or threw, so a result of 0 or less and a
                        // caught exception are both flagged here.
                        if (rc < 1)
                        {
                            count++;
                            // Names the tolerance UID so the failing row can be found in the
                            // client's data.
                            McsLogger.Log($"Insert/Update appears to have failed for UID {pointTolerance.nPointToleranceUID}");
                        }
                            
                    }
                }

                // Stops timing of the loop phase only.
                sw.Stop();
                McsLogger.Log($"Insert/Update {sw.ElapsedMilliseconds}ms ({process} records processed; {update} updated, {insert} inserted, {count} failures, {fail} errors)");
                // Either counter above 0 yields 409 Conflict, otherwise 200 OK. Example: 4 records
                // with one returning 0 give fail 0 and count 1, so 409.
                return new HttpResponseMessage(fail + count > 0 ? HttpStatusCode.Conflict : HttpStatusCode.OK);
            }
        }
    }
}
