/*
 * Five private handlers each take a JSON array from a mobile client and write every element to the
 * database as either an update or an insert. There is one handler per record type: point
 * uncertainties, procedures, security-group field links, security-group members and security
 * groups. Each handler deserializes the whole array and loads the UID list from that type's
 * GetAllUIDs stored procedure once. It then walks the array and routes each record by whether its
 * UID is in that snapshot. An exception or a result below 1 from a single record is counted and
 * logged rather than thrown, so one bad record does not stop the rest. The handlers share no
 * state: each opens and disposes its own context and answers 500 on a setup failure, 409 if any
 * record went wrong, and 200 otherwise.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace MetConnectService.Controllers
{
    public partial class MobileController : ApiController
    {
        /// <summary>
        /// Upserts point uncertainty records from a JSON array. The result is 500 if the array
        /// cannot be read or the existing UIDs cannot be fetched. It is 409 if any record throws or
        /// returns a result below 1, and 200 otherwise, including for an empty array. No
        /// transaction spans the loop, so records written before a failing one are kept even when
        /// the overall answer is 409.
        /// </summary>
        private HttpResponseMessage UpsertPointUncertainties(string json)
        {
            // The entry line uses Normal verbosity, while the timing and per-record lines below
            // use Verbose.
            McsLogger.Log("UpsertPointUncertainties", Selmetra.Calibration.Logger.LogMessageVerbosity.Normal);
            // The counters track different things: failures counts records whose procedure call
            // threw, and errors counts records whose call ended with a result below 1. A throwing
            // record adds to both, because scalar is still 0 when the finally block runs.
            int errors = 0;
            int failures = 0;
            // records counts every array element seen. inserts and updates are raised before the
            // procedure runs, so they count the path chosen, not writes that succeeded.
            int records = 0;
            int inserts = 0;
            int updates = 0;
            // The context lives for the whole request and is disposed on every exit, including the
            // early 500 return inside the setup catch.
            using (metconnectEntities dbContext = new metconnectEntities())
            {
                // The stopwatch first times deserialization plus the UID fetch. It is then
                // restarted to time the record loop on its own.
                Stopwatch sw = new Stopwatch();
                sw.Start();
                // Both lists are declared outside the try so the loop below can use them once the
                // setup block has filled them.
                List<PointUncertainty> pointUncertainties = null;
                List<Guid?> uids = null;
                try
                {
                    // A body holding the JSON literal null deserializes to a null list, so the
                    // Count access on the next line throws and the request ends with 500.
                    // Malformed JSON throws here and takes the same path.
                    pointUncertainties = JsonConvert.DeserializeObject<List<PointUncertainty>>(json);
                    McsLogger.Log(string.Format("Received {0} records to upsert (json length: {1})", pointUncertainties.Count, json.Length), Selmetra.Calibration.Logger.LogMessageVerbosity.Verbose);
                    // One call loads the UID snapshot that routes every record in this request. A
                    // null result from the procedure becomes an empty list, which sends every
                    // record down the insert path.
                    uids = dbContext.spl_Mobile_PointUncertainties_GetAllUIDs()?.ToList() ?? new List<Guid?>();
                }
                catch (Exception ex)
                {
                    McsLogger.Log(ex);
                    // Nothing has been written yet at this point, so this 500 means no record of
                    // the payload was touched.
                    return new HttpResponseMessage(HttpStatusCode.InternalServerError);
                }
                // Logs the setup time before the restart on the next line clears the count.
                McsLogger.Log(string.Format("UpsertPointUncertainties: Get UIDs {0}ms", sw.ElapsedMilliseconds), Selmetra.Calibration.Logger.LogMessageVerbosity.Verbose);
                sw.Restart();
                // Records are processed in array order and each on its own; an exception inside
                // one iteration is caught within it, so the loop always reaches the end of the
                // array.
                foreach (var pu in pointUncertainties)
                {
                    // Reset to 0 for each record so the finally check below sees only this
                    // record's result.
                    int scalar = 0;
                    records++;
                    try
                    {
                        // List.Contains is a linear scan, so routing cost grows with both the
                        // payload size and the number of stored UIDs. The snapshot is not updated
                        // after an insert, so two elements sharing a UID that was absent at fetch
                        // time are both sent to insert.
                        if (uids.Contains(pu.nPointUncertaintyUID))
                        {
                            // Update record
                            updates++;
                            // The update procedure receives the full row, key first, including the
                            // add/update facility, user and time fields and tMobileTime exactly as
                            // the client sent them; no value is recomputed here.
                            scalar = dbContext.spl_Mobile_PointUncertainties_Update
                            (
                                pu.nPointUncertaintyUID,
                                pu.nPointUID,
                                pu.nGuardBandLowerUnitUID,
                                pu.nGuardBandLowerFormatUID,
                                pu.nGuardBandUpperUnitUID,
                                pu.nGuardBandUpperFormatUID,
                                pu.nUncertaintyUnitUID,
                                pu.nUncertaintyFormatUID,
                                pu.nUncertaintyExpandedUnitUID,
                                pu.nUncertaintyExpandedFormatUID,
                                pu.nUncertaintyDominantUnitUID,
                                pu.nUncertaintyDominantFormatUID,
                                pu.nUncertaintyStandardUnitUID,
                                pu.nUncertaintyStandardFormatUID,
                                pu.nLowerLimitUnitUID,
                                pu.nLowerLimitFormatUID,
                                pu.nUpperLimitUnitUID,
                                pu.nUpperLimitFormatUID,
                                pu.nUncertaintyParameter1UnitUID,
                                pu.nUncertaintyParameter1FormatUID,
                                pu.nUncertaintyParameter2UnitUID,
                                pu.nUncertaintyParameter2FormatUID,
                                pu.nUncertaintyParameter3UnitUID,
                                pu.nUncertaintyParameter3FormatUID,
                                pu.nUncertaintyParameter4UnitUID,
                                pu.nUncertaintyParameter4FormatUID,
                                pu.nUncertaintyParameter5UnitUID,
                                pu.nUncertaintyParameter5FormatUID,
                                pu.nUncertaintyParameter6UnitUID,
                                pu.nUncertaintyParameter6FormatUID,
                                pu.nUncertaintyParameter7UnitUID,
                                pu.nUncertaintyParameter7FormatUID,
                                pu.nUncertaintyParameter8UnitUID,
                                pu.nUncertaintyParameter8FormatUID,
                                pu.nUncertaintyParameter9UnitUID,
                                pu.nUncertaintyParameter9FormatUID,
                                pu.nUncertaintyParameter10UnitUID,
                                pu.nUncertaintyParameter10FormatUID,
                                pu.nModifier1UnitUID,
                                pu.nModifier1FormatUID,
                                pu.nModifier2UnitUID,
                                pu.nModifier2FormatUID,
                                pu.nS1UnitUID,
                                pu.nS1FormatUID,
                                pu.nS2UnitUID,
                                pu.nS2FormatUID,
                                pu.cGuardBandMethod,
                                pu.nGuardBandLower,
                                pu.nGuardBandUpper,
                                pu.cUncertaintyMethod,
                                pu.nUncertainty,
                                pu.nUncertaintyExpanded,
                                pu.nUncertaintyDominant,
                                pu.nUncertaintyStandard,
                                pu.nLowerLimit,
                                pu.nUpperLimit,
                                pu.nCoverageFactor,
                                pu.nSystemCoverageFactor,
                                pu.nConfidenceLevel,
                                pu.cStudentsT,
                                pu.nUncertaintyParameter1,
                                pu.nUncertaintyParameter2,
                                pu.nUncertaintyParameter3,
                                pu.nUncertaintyParameter4,
                                pu.nUncertaintyParameter5,
                                pu.nUncertaintyParameter6,
                                pu.nUncertaintyParameter7,
                                pu.nUncertaintyParameter8,
                                pu.nUncertaintyParameter9,
                                pu.nUncertaintyParameter10,
                                pu.cSensitivity1,
                                pu.cSensitivity2,
                                pu.cSensitivity3,
                                pu.cSensitivity4,
                                pu.cSensitivity5,
                                pu.cSensitivity6,
                                pu.cSensitivity7,
                                pu.cSensitivity8,
                                pu.cSensitivity9,
                                pu.cSensitivity10,
                                pu.cDegreesOfFreedom1,
                                pu.cDegreesOfFreedom2,
                                pu.cDegreesOfFreedom3,
                                pu.cDegreesOfFreedom4,
                                pu.cDegreesOfFreedom5,
                                pu.cDegreesOfFreedom6,
                                pu.cDegreesOfFreedom7,
                                pu.cDegreesOfFreedom8,
                                pu.cDegreesOfFreedom9,
                                pu.cDegreesOfFreedom10,
                                pu.nModifier1,
                                pu.nModifier2,
                                pu.nS1,
                                pu.nS2,
                                pu.cEquilibrationParameters,
                                pu.lStudentsT,
                                pu.lDominant,
                                pu.lWelchSatterthwaite,
                                pu.lActive,
                                pu.lDeleted,
                                pu.lApproved,
                                pu.lAdded,
                                pu.nAddFacilityUID,
                                pu.nAddUserUID,
                                pu.tAddTime,
                                pu.nUpdateFacilityUID,
                                pu.nUpdateUserUID,
                                pu.tUpdateTime,
                                pu.tMobileTime
                            );
                        }
                        else
                        {
                            // Insert new record
                            inserts++;
                            // The insert call passes the same properties in the same order as the
                            // update above. Keeping the two argument lists aligned keeps both
                            // paths writing the same columns.
                            scalar = dbContext.spl_Mobile_PointUncertainties_Insert
                            (
                                pu.nPointUncertaintyUID,
                                pu.nPointUID,
                                pu.nGuardBandLowerUnitUID,
                                pu.nGuardBandLowerFormatUID,
                                pu.nGuardBandUpperUnitUID,
                                pu.nGuardBandUpperFormatUID,
                                pu.nUncertaintyUnitUID,
                                pu.nUncertaintyFormatUID,
                                pu.nUncertaintyExpandedUnitUID,
                                pu.nUncertaintyExpandedFormatUID,
                                pu.nUncertaintyDominantUnitUID,
                                pu.nUncertaintyDominantFormatUID,
                                pu.nUncertaintyStandardUnitUID,
                                pu.nUncertaintyStandardFormatUID,
                                pu.nLowerLimitUnitUID,
                                pu.nLowerLimitFormatUID,
                                pu.nUpperLimitUnitUID,
                                pu.nUpperLimitFormatUID,
                                pu.nUncertaintyParameter1UnitUID,
                                pu.nUncertaintyParameter1FormatUID,
                                pu.nUncertaintyParameter2UnitUID,
                                pu.nUncertaintyParameter2FormatUID,
                                pu.nUncertaintyParameter3UnitUID,
                                pu.nUncertaintyParameter3FormatUID,
                                pu.nUncertaintyParameter4UnitUID,
                                pu.nUncertaintyParameter4FormatUID,
                                pu.nUncertaintyParameter5UnitUID,
                                pu.nUncertaintyParameter5FormatUID,
                                pu.nUncertaintyParameter6UnitUID,
                                pu.nUncertaintyParameter6FormatUID,
                                pu.nUncertaintyParameter7UnitUID,
                                pu.nUncertaintyParameter7FormatUID,
                                pu.nUncertaintyParameter8UnitUID,
                                pu.nUncertaintyParameter8FormatUID,
                                pu.nUncertaintyParameter9UnitUID,
                                pu.nUncertaintyParameter9FormatUID,
                                pu.nUncertaintyParameter10UnitUID,
                                pu.nUncertaintyParameter10FormatUID,
                                pu.nModifier1UnitUID,
                                pu.nModifier1FormatUID,
                                pu.nModifier2UnitUID,
                                pu.nModifier2FormatUID,
                                pu.nS1UnitUID,
                                pu.nS1FormatUID,
                                pu.nS2UnitUID,
                                pu.nS2FormatUID,
                                pu.cGuardBandMethod,
                                pu.nGuardBandLower,
                                pu.nGuardBandUpper,
                                pu.cUncertaintyMethod,
                                pu.nUncertainty,
                                pu.nUncertaintyExpanded,
                                pu.nUncertaintyDominant,
                                pu.nUncertaintyStandard,
                                pu.nLowerLimit,
                                pu.nUpperLimit,
                                pu.nCoverageFactor,
                                pu.nSystemCoverageFactor,
                                pu.nConfidenceLevel,
                                pu.cStudentsT,
                                pu.nUncertaintyParameter1,
                                pu.nUncertaintyParameter2,
                                pu.nUncertaintyParameter3,
                                pu.nUncertaintyParameter4,
                                pu.nUncertaintyParameter5,
                                pu.nUncertaintyParameter6,
                                pu.nUncertaintyParameter7,
                                pu.nUncertaintyParameter8,
                                pu.nUncertaintyParameter9,
                                pu.nUncertaintyParameter10,
                                pu.cSensitivity1,
                                pu.cSensitivity2,
                                pu.cSensitivity3,
                                pu.cSensitivity4,
                                pu.cSensitivity5,
                                pu.cSensitivity6,
                                pu.cSensitivity7,
                                pu.cSensitivity8,
                                pu.cSensitivity9,
                                pu.cSensitivity10,
                                pu.cDegreesOfFreedom1,
                                pu.cDegreesOfFreedom2,
                                pu.cDegreesOfFreedom3,
                                pu.cDegreesOfFreedom4,
                                pu.cDegreesOfFreedom5,
                                pu.cDegreesOfFreedom6,
                                pu.cDegreesOfFreedom7,
                                pu.cDegreesOfFreedom8,
                                pu.cDegreesOfFreedom9,
                                pu.cDegreesOfFreedom10,
                                pu.nModifier1,
                                pu.nModifier2,
                                pu.nS1,
                                pu.nS2,
                                pu.cEquilibrationParameters,
                                pu.lStudentsT,
                                pu.lDominant,
                                pu.lWelchSatterthwaite,
                                pu.lActive,
                                pu.lDeleted,
                                pu.lApproved,
                                pu.lAdded,
                                pu.nAddFacilityUID,
                                pu.nAddUserUID,
                                pu.tAddTime,
                                pu.nUpdateFacilityUID,
                                pu.nUpdateUserUID,
                                pu.tUpdateTime,
                                pu.tMobileTime
                            );
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged and swallowed so the loop moves on to the next
                        // record.
                        McsLogger.Log(ex);
                        failures++;
                    }
                    finally
                    {
                        // This block runs whether or not the call threw. A call returning 1 adds
                        // nothing here and one returning 0 adds one error. One that throws adds a
                        // failure in the catch and, with scalar still 0, an error here as well.
                        if (scalar < 1)
                        {
                            errors++;
                            McsLogger.Log(string.Format("Insert/Update appears to have failed for UID {0}", pu.nPointUncertaintyUID), Selmetra.Calibration.Logger.LogMessageVerbosity.Verbose);
                        }
                    }
                }
                sw.Stop();
                // At this point the stopwatch holds the loop time only. It is logged together with
                // the record, update, insert, error and failure counters.
                McsLogger.Log(string.Format("Insert/Update {0}ms ({1} records processed; {2} updated, {3} inserted, {4} failures, {5} errors)", sw.ElapsedMilliseconds, records, updates, inserts, errors, failures), Selmetra.Calibration.Logger.LogMessageVerbosity.Verbose);
                // Three records give 409 Conflict when an update returns 1, an insert returns 0
                // and a second insert throws: records 3, updates 1, inserts 2, failures 1, errors
                // 2, so the sum is 3. An empty array leaves every counter at 0 and returns 200.
                return new HttpResponseMessage(((failures + errors) > 0) ? HttpStatusCode.Conflict : HttpStatusCode.OK);
            }
        }

        /// <summary>
        /// Applies the same upsert flow to procedure records keyed by nProcedureUID, with the same
        /// 500, 409 and 200 outcomes and the same counting rules.
        /// </summary>
        private HttpResponseMessage UpsertProcedures(string json)
        {
            McsLogger.Log("UpsertProcedures", Selmetra.Calibration.Logger.LogMessageVerbosity.Normal);
            int errors = 0;
            int failures = 0;
            int records = 0;
            int inserts = 0;
            int updates = 0;
            // A context separate from the other handlers' contexts, disposed when this method
            // returns by any path.
            using (metconnectEntities dbContext = new metconnectEntities())
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();
                // Filled only by the setup try below; the loop runs only when both assignments
                // succeeded.
                List<Procedure> procedures = null;
                List<Guid?> uids = null;
                try
                {
                    // A null or malformed payload fails here or on the Count access that follows
                    // and yields 500 before any write.
                    procedures = JsonConvert.DeserializeObject<List<Procedure>>(json);
                    McsLogger.Log(string.Format("Received {0} records to upsert (json length: {1})", procedures.Count, json.Length), Selmetra.Calibration.Logger.LogMessageVerbosity.Verbose);
                    // Snapshot of stored procedure UIDs. A null result is replaced by an empty
                    // list, so every record is then inserted.
                    uids = dbContext.spl_Mobile_Procedures_GetAllUIDs()?.ToList() ?? new List<Guid?>();
                }
                catch (Exception ex)
                {
                    McsLogger.Log(ex);
                    return new HttpResponseMessage(HttpStatusCode.InternalServerError);
                }
                // Reports the setup time; the restart below makes the final log show loop time
                // alone.
                McsLogger.Log(string.Format("UpsertProcedures: Get UIDs {0}ms", sw.ElapsedMilliseconds), Selmetra.Calibration.Logger.LogMessageVerbosity.Verbose);
                sw.Restart();
                // Each procedure is handled on its own, so a bad element does not stop later ones.
                foreach (var proc in procedures)
                {
                    // Starts at 0 so a call that throws leaves a value the finally check treats as
                    // an error.
                    int scalar = 0;
                    records++;
                    try
                    {
                        // Routing depends only on whether nProcedureUID appeared in the snapshot
                        // taken before the loop. Elements inserted earlier in this loop are not
                        // added to it.
                        if (uids.Contains(proc.nProcedureUID))
                        {
                            // Update record
                            updates++;
                            // Sends the key, category, name, type, revision, both dates, the
                            // status flags and the audit and mobile-time fields in the order the
                            // procedure expects.
                            scalar = dbContext.spl_Mobile_Procedures_Update
                            (
                                proc.nProcedureUID,
                                proc.nCategoryUID,
                                proc.cProcedureName,
                                proc.cProcedureType,
                                proc.cRevision,
                                proc.tProcedureDate,
                                proc.tRevisionDate,
                                proc.lActive,
                                proc.lDeleted,
                                proc.lApproved,
                                proc.lAdded,
                                proc.nAddFacilityUID,
                                proc.nAddUserUID,
                                proc.tAddTime,
                                proc.nUpdateFacilityUID,
                                proc.nUpdateUserUID,
                                proc.tUpdateTime,
                                proc.tMobileTime
                            );
                        }
                        else
                        {
                            // Insert new record
                            inserts++;
                            // Mirrors the update argument list exactly, so a record writes the
                            // same columns whichever path it takes.
                            scalar = dbContext.spl_Mobile_Procedures_Insert
                            (
                                proc.nProcedureUID,
                                proc.nCategoryUID,
                                proc.cProcedureName,
                                proc.cProcedureType,
                                proc.cRevision,
                                proc.tProcedureDate,
                                proc.tRevisionDate,
                                proc.lActive,
                                proc.lDeleted,
                                proc.lApproved,
                                proc.lAdded,
                                proc.nAddFacilityUID,
                                proc.nAddUserUID,
                                proc.tAddTime,
                                proc.nUpdateFacilityUID,
                                proc.nUpdateUserUID,
                                proc.tUpdateTime,
                                proc.tMobileTime
                            );
                        }
                    }
                    catch (Exception ex)
                    {
                        McsLogger.Log(ex);
                        // The exception is counted as a failure and the loop continues; the
                        // finally block then also counts an error because scalar stayed 0.
                        failures++;
                    }
                    finally
                    {
                        // A result of 0 or below marks the record as an error whether it came from
                        // the procedure or from the default left by an exception.
                        if (scalar < 1)
                        {
                            errors++;
                            McsLogger.Log(string.Format("Insert/Update appears to have failed for UID {0}", proc.nProcedureUID), Selmetra.Calibration.Logger.LogMessageVerbosity.Verbose);
                        }
                    }
                }
                sw.Stop();
                McsLogger.Log(string.Format("Insert/Update {0}ms ({1} records processed; {2} updated, {3} inserted, {4} failures, {5} errors)", sw.ElapsedMilliseconds, records, updates, inserts, errors, failures), Selmetra.Calibration.Logger.LogMessageVerbosity.Verbose);
                // Any single failure or error turns the whole response into 409 even if the other
                // records were written; only a run with every result at 1 or above gives 200.
                return new HttpResponseMessage(((failures + errors) > 0) ? HttpStatusCode.Conflict : HttpStatusCode.OK);
            }
        }

        /// <summary>
        /// Applies the same upsert flow to security-group field links. Each link ties a security
        /// group UID to a UCI data UID and is keyed by nSecurityGroupFieldLinkUID.
        /// </summary>
        private HttpResponseMessage UpsertSecurityGroupFieldLinks(string json)
        {
            McsLogger.Log("UpsertSecurityGroupFieldLinks", Selmetra.Calibration.Logger.LogMessageVerbosity.Normal);
            int errors = 0;
            int failures = 0;
            int records = 0;
            int inserts = 0;
            int updates = 0;
            using (metconnectEntities dbContext = new metconnectEntities())
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();
                // Declared outside the try so the loop can use the list after a successful read.
                List<SecurityGroupFieldLinks> secgrpfldlinks = null;
                List<Guid?> uids = null;
                try
                {
                    // A payload that fails to deserialize, or that deserializes to null, ends the
                    // request with 500 before any link is written.
                    secgrpfldlinks = JsonConvert.DeserializeObject<List<SecurityGroupFieldLinks>>(json);
                    McsLogger.Log(string.Format("Received {0} records to upsert (json length: {1})", secgrpfldlinks.Count, json.Length), Selmetra.Calibration.Logger.LogMessageVerbosity.Verbose);
                    // The UID snapshot decides insert versus update for every link in the payload;
                    // an empty or null result routes them all to insert.
                    uids = dbContext.spl_Mobile_SecurityGroupFieldLinks_GetAllUIDs()?.ToList() ?? new List<Guid?>();
                }
                catch (Exception ex)
                {
                    McsLogger.Log(ex);
                    return new HttpResponseMessage(HttpStatusCode.InternalServerError);
                }
                // Logs setup time under this handler's name, then the stopwatch restarts for the
                // loop.
                McsLogger.Log(string.Format("UpsertSecurityGroupFieldLinks: Get UIDs {0}ms", sw.ElapsedMilliseconds), Selmetra.Calibration.Logger.LogMessageVerbosity.Verbose);
                sw.Restart();
                // Links are processed one by one in payload order; each iteration catches its own
                // exceptions.
                foreach (var fldl in secgrpfldlinks)
                {
                    int scalar = 0;
                    records++;
                    try
                    {
                        // Membership in the pre-loop snapshot is the only test. An element whose
                        // UID already exists is updated even if its other fields differ from the
                        // stored row.
                        if (uids.Contains(fldl.nSecurityGroupFieldLinkUID))
                        {
                            // Update record
                            updates++;
                            // Passes the link key, the two UIDs it joins, the status flags and the
                            // add/update audit fields.
                            scalar = dbContext.spl_Mobile_SecurityGroupFieldLinks_Update
                            (
                                fldl.nSecurityGroupFieldLinkUID,
                                fldl.nSecurityGroupUID,
                                fldl.nUCIDataUID,
                                fldl.lActive,
                                fldl.lDeleted,
                                fldl.lApproved,
                                fldl.lAdded,
                                fldl.nAddFacilityUID,
                                fldl.nAddUserUID,
                                fldl.tAddTime,
                                fldl.nUpdateFacilityUID,
                                fldl.nUpdateUserUID,
                                fldl.tUpdateTime,
                                fldl.tMobileTime
                            );
                        }
                        else
                        {
                            // Insert new record
                            inserts++;
                            // Same arguments in the same order as the update call, so both paths
                            // write identical columns.
                            scalar = dbContext.spl_Mobile_SecurityGroupFieldLinks_Insert
                            (
                                fldl.nSecurityGroupFieldLinkUID,
                                fldl.nSecurityGroupUID,
                                fldl.nUCIDataUID,
                                fldl.lActive,
                                fldl.lDeleted,
                                fldl.lApproved,
                                fldl.lAdded,
                                fldl.nAddFacilityUID,
                                fldl.nAddUserUID,
                                fldl.tAddTime,
                                fldl.nUpdateFacilityUID,
                                fldl.nUpdateUserUID,
                                fldl.tUpdateTime,
                                fldl.tMobileTime
                            );
                        }
                    }
                    catch (Exception ex)
                    {
                        McsLogger.Log(ex);
                        // Logged and counted, then the loop proceeds to the next link.
                        failures++;
                    }
                    finally
                    {
                        // Catches both a procedure result below 1 and the 0 left behind by an
                        // exception.
                        if (scalar < 1)
                        {
                            errors++;
                            McsLogger.Log(string.Format("Insert/Update appears to have failed for UID {0}", fldl.nSecurityGroupFieldLinkUID), Selmetra.Calibration.Logger.LogMessageVerbosity.Verbose);
                        }
                    }
                }
                sw.Stop();
                McsLogger.Log(string.Format("Insert/Update {0}ms ({1} records processed; {2} updated, {3} inserted, {4} failures, {5} errors)", sw.ElapsedMilliseconds, records, updates, inserts, errors, failures), Selmetra.Calibration.Logger.LogMessageVerbosity.Verbose);
                // The response is 409 if any link failed or errored and 200 otherwise; an empty
                // array gives 200.
                return new HttpResponseMessage(((failures + errors) > 0) ? HttpStatusCode.Conflict : HttpStatusCode.OK);
            }
        }

        /// <summary>
        /// Applies the same upsert flow to security-group member records. Each record pairs a
        /// security group UID with a user UID and is keyed by nSecurityGroupMemberUID.
        /// </summary>
        private HttpResponseMessage UpsertSecurityGroupMembers(string json)
        {
            McsLogger.Log("UpsertSecurityGroupMembers", Selmetra.Calibration.Logger.LogMessageVerbosity.Normal);
            int errors = 0;
            int failures = 0;
            int records = 0;
            int inserts = 0;
            int updates = 0;
            using (metconnectEntities dbContext = new metconnectEntities())
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();
                List<SecurityGroupMember> secgrpmbrs = null;
                List<Guid?> uids = null;
                try
                {
                    // A null or unreadable payload throws here or on the following Count access
                    // and returns 500 with nothing written.
                    secgrpmbrs = JsonConvert.DeserializeObject<List<SecurityGroupMember>>(json);
                    McsLogger.Log(string.Format("Received {0} records to upsert (json length: {1})", secgrpmbrs.Count, json.Length), Selmetra.Calibration.Logger.LogMessageVerbosity.Verbose);
                    // Existing member UIDs are fetched once; a null result becomes an empty list,
                    // so every member is inserted.
                    uids = dbContext.spl_Mobile_SecurityGroupMembers_GetAllUIDs()?.ToList() ?? new List<Guid?>();
                }
                catch (Exception ex)
                {
                    McsLogger.Log(ex);
                    return new HttpResponseMessage(HttpStatusCode.InternalServerError);
                }
                // Records setup time; the restart below makes the summary report loop time only.
                McsLogger.Log(string.Format("UpsertSecurityGroupMembers: Get UIDs {0}ms", sw.ElapsedMilliseconds), Selmetra.Calibration.Logger.LogMessageVerbosity.Verbose);
                sw.Restart();
                // Members are written in payload order, with failures isolated per iteration.
                foreach (var secgrm in secgrpmbrs)
                {
                    int scalar = 0;
                    records++;
                    try
                    {
                        // Checked against the snapshot taken before the loop, so a new UID
                        // repeated in the payload goes to insert each time it appears.
                        if (uids.Contains(secgrm.nSecurityGroupMemberUID))
                        {
                            // Update record
                            updates++;
                            // Sends the member key, group and user UIDs, the status flags and the
                            // audit and mobile-time fields.
                            scalar = dbContext.spl_Mobile_SecurityGroupMembers_Update
                            (
                                secgrm.nSecurityGroupMemberUID,
                                secgrm.nSecurityGroupUID,
                                secgrm.nUserUID,
                                secgrm.lActive,
                                secgrm.lDeleted,
                                secgrm.lApproved,
                                secgrm.lAdded,
                                secgrm.nAddFacilityUID,
                                secgrm.nAddUserUID,
                                secgrm.tAddTime,
                                secgrm.nUpdateFacilityUID,
                                secgrm.nUpdateUserUID,
                                secgrm.tUpdateTime,
                                secgrm.tMobileTime
                            );
                        }
                        else
                        {
                            // Insert new record
                            inserts++;
                            // Uses the same argument list and order as the update call above.
                            scalar = dbContext.spl_Mobile_SecurityGroupMembers_Insert
                            (
                                secgrm.nSecurityGroupMemberUID,
                                secgrm.nSecurityGroupUID,
                                secgrm.nUserUID,
                                secgrm.lActive,
                                secgrm.lDeleted,
                                secgrm.lApproved,
                                secgrm.lAdded,
                                secgrm.nAddFacilityUID,
                                secgrm.nAddUserUID,
                                secgrm.tAddTime,
                                secgrm.nUpdateFacilityUID,
                                secgrm.nUpdateUserUID,
                                secgrm.tUpdateTime,
                                secgrm.tMobileTime
                            );
                        }
                    }
                    catch (Exception ex)
                    {
                        McsLogger.Log(ex);
                        // The exception is swallowed after logging, so later members are still
                        // attempted.
                        failures++;
                    }
                    finally
                    {
                        if (scalar < 1)
                        {
                            // Flags the member whenever the stored-procedure result stayed below
                            // 1, including after an exception.
                            errors++;
                            McsLogger.Log(string.Format("Insert/Update appears to have failed for UID {0}", secgrm.nSecurityGroupMemberUID), Selmetra.Calibration.Logger.LogMessageVerbosity.Verbose);
                        }
                    }
                }
                sw.Stop();
                McsLogger.Log(string.Format("Insert/Update {0}ms ({1} records processed; {2} updated, {3} inserted, {4} failures, {5} errors)", sw.ElapsedMilliseconds, records, updates, inserts, errors, failures), Selmetra.Calibration.Logger.LogMessageVerbosity.Verbose);
                // 409 reports that at least one member failed or errored; earlier successful
                // writes in the same request remain in place.
                return new HttpResponseMessage(((failures + errors) > 0) ? HttpStatusCode.Conflict : HttpStatusCode.OK);
            }
        }

        /// <summary>
        /// Applies the same upsert flow to security group records keyed by nSecurityGroupUID. Each
        /// record carries a group name and the lSystemGroup flag.
        /// </summary>
        private HttpResponseMessage UpsertSecurityGroups(string json)
        {
            McsLogger.Log("UpsertSecurityGroups", Selmetra.Calibration.Logger.LogMessageVerbosity.Normal);
            int errors = 0;
            int failures = 0;
            int records = 0;
            int inserts = 0;
            int updates = 0;
            using (metconnectEntities dbContext = new metconnectEntities())
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();
                // Filled only inside the setup try; an exception there returns before the loop.
                List<SecurityGroup> secgrps = null;
                List<Guid?> uids = null;
                try
                {
                    // A failed or null deserialization leads to 500 via the catch below, before
                    // any group is written.
                    secgrps = JsonConvert.DeserializeObject<List<SecurityGroup>>(json);
                    McsLogger.Log(string.Format("Received {0} records to upsert (json length: {1})", secgrps.Count, json.Length), Selmetra.Calibration.Logger.LogMessageVerbosity.Verbose);
                    // Loads the existing group UIDs once. A null result falls back to an empty
                    // list and sends every group to insert.
                    uids = dbContext.spl_Mobile_SecurityGroups_GetAllUIDs()?.ToList() ?? new List<Guid?>();
                }
                catch (Exception ex)
                {
                    McsLogger.Log(ex);
                    return new HttpResponseMessage(HttpStatusCode.InternalServerError);
                }
                // Setup timing is logged, then the loop is timed separately after the restart.
                McsLogger.Log(string.Format("UpsertSecurityGroups: Get UIDs {0}ms", sw.ElapsedMilliseconds), Selmetra.Calibration.Logger.LogMessageVerbosity.Verbose);
                sw.Restart();
                // Groups are upserted in array order; each iteration handles its own exceptions.
                foreach (var secgr in secgrps)
                {
                    int scalar = 0;
                    records++;
                    try
                    {
                        // A UID found in the snapshot goes to update and any other UID goes to
                        // insert; the snapshot is not refreshed during the loop.
                        if (uids.Contains(secgr.nSecurityGroupUID))
                        {
                            // Update record
                            updates++;
                            // Passes the group key, name, system-group flag, status flags and the
                            // audit and mobile-time fields to the update procedure.
                            scalar = dbContext.spl_Mobile_SecurityGroups_Update
                            (
                                secgr.nSecurityGroupUID,
                                secgr.cGroupName,
                                secgr.lSystemGroup,
                                secgr.lActive,
                                secgr.lDeleted,
                                secgr.lApproved,
                                secgr.lAdded,
                                secgr.nAddFacilityUID,
                                secgr.nAddUserUID,
                                secgr.tAddTime,
                                secgr.nUpdateFacilityUID,
                                secgr.nUpdateUserUID,
                                secgr.tUpdateTime,
                                secgr.tMobileTime
                            );
                        }
                        else
                        {
                            // Insert new record
                            inserts++;
                            // Same argument order as the update above, keeping both paths
                            // column-for-column alike.
                            scalar = dbContext.spl_Mobile_SecurityGroups_Insert
                            (
                                secgr.nSecurityGroupUID,
                                secgr.cGroupName,
                                secgr.lSystemGroup,
                                secgr.lActive,
                                secgr.lDeleted,
                                secgr.lApproved,
                                secgr.lAdded,
                                secgr.nAddFacilityUID,
                                secgr.nAddUserUID,
                                secgr.tAddTime,
                                secgr.nUpdateFacilityUID,
                                secgr.nUpdateUserUID,
                                secgr.tUpdateTime,
                                secgr.tMobileTime
                            );
                        }
                    }
                    catch (Exception ex)
                    {
                        McsLogger.Log(ex);
                        // Counted as a failure; because scalar is still 0, the finally block also
                        // counts an error for this group.
                        failures++;
                    }
                    finally
                    {
                        if (scalar < 1)
                        {
                            // A non-positive result marks this group as an error and logs its UID
                            // at Verbose level.
                            errors++;
                            McsLogger.Log(string.Format("Insert/Update appears to have failed for UID {0}", secgr.nSecurityGroupUID), Selmetra.Calibration.Logger.LogMessageVerbosity.Verbose);
                        }
                    }
                }
                sw.Stop();
                McsLogger.Log(string.Format("Insert/Update {0}ms ({1} records processed; {2} updated, {3} inserted, {4} failures, {5} errors)", sw.ElapsedMilliseconds, records, updates, inserts, errors, failures), Selmetra.Calibration.Logger.LogMessageVerbosity.Verbose);
                // Returns 409 if the combined failure and error count is above 0, otherwise 200;
                // one group that throws gives failures 1 and errors 1, a sum of 2.
                return new HttpResponseMessage(((failures + errors) > 0) ? HttpStatusCode.Conflict : HttpStatusCode.OK);
            }
        }
    }
}
