/*
 * Receives a posted batch of measurement points over HTTP, checks a client-supplied checksum of
 * the body when one is sent, deserializes the body, and writes each point and its related records
 * to the database with one stored-procedure call per record. PostTestData owns the request flow
 * and one database context, and passes that context to the private insert helpers in a fixed order
 * for each point: the point itself, its statistic, tolerance, uncertainty and three extension
 * records, then its readings, then its reading image URLs. Each helper follows the same pattern.
 * It times the call, logs it, and turns the outcome into a row count, where a duplicate-key error
 * counts as one row. The request answers OK only when nothing threw and every helper reported at
 * least one row. Otherwise it answers BadRequest, or NotFound when the checksum header is present
 * but unreadable or blank.
 */
using System;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Web.Http;
using Selmetra.Calibration.DataTransfer;
using Selmetra.Calibration.Encryption.FIPS;
using Selmetra.Calibration.Logger;

namespace MetConnectService
{
    /// <summary>
    /// Holds no per-request state in fields; every helper receives the context it should use as a
    /// parameter, so all writes for one request go through the single context created in
    /// PostTestData.
    /// </summary>
    public class TestDataController : ApiController
    {
        /// <summary>
        /// SqlException.Number that the helpers treat as "the row already exists"; SQL Server
        /// reports this number for a primary key or unique constraint violation. Matching it turns
        /// a repeated insert into a one-row success instead of a failure, so posting the same data
        /// twice still succeeds.
        /// </summary>
        private const int UNIQUE_KEY_CONSTRAINT_EXCEPTION = 2627;
        /// <summary>
        /// The outcome is kept in rval. It starts true, is ANDed with every helper's result, and is
        /// forced false by any exception, so one failed record makes the whole response BadRequest
        /// even though the other records were still written. The checksum early returns sit inside
        /// the try, so the finally block still logs the total elapsed time for them.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage PostTestData(HttpRequestMessage request)
        {
            McsLogger.Log("TestData PostTestData", LogMessageVerbosity.Info);

            // Times the whole request, including requests that end early at the checksum checks;
            // it is stopped and logged in the finally block.
            Stopwatch sw = new Stopwatch();
            sw.Start();
            bool rval = true;
            try
            {
                // A second stopwatch reused for each phase: it is restarted before deserializing
                // and again before each point, so every log entry shows only that phase's time and
                // not a running total.
                Stopwatch swRead = new Stopwatch();
                swRead.Start();
                // Reads the whole body into one string by blocking on the async read. The same
                // string is later hashed and deserialized, so the checksum and the stored data are
                // based on exactly the same text.
                string postContent = request.Content.ReadAsStringAsync().Result;
                McsLogger.Log(string.Format("Read data: {0}ms", swRead.ElapsedMilliseconds), LogMessageVerbosity.Detail);

                // Logs at most the first 512 characters followed by "...". For example, a
                // 2000-character body logs characters 0 to 511 plus the ellipsis, and the next
                // line logs the full length of 2000. A body of 512 characters or fewer is logged
                // whole.
                McsLogger.Log(string.Format("TestData: {0}", postContent.Length > 512 ? postContent.Substring(0, 512) + @"..." : postContent), LogMessageVerbosity.Detail);
                McsLogger.Log(string.Format("TestData total length: {0}", postContent.Length), LogMessageVerbosity.Detail);

                // For right now, let's do client checksum verification
                if (request.Headers.Contains("mc-checksum"))
                {
                    // Verification runs only when the client sent the mc-checksum header; a
                    // request without it skips straight to deserializing and writing. Contains was
                    // already true here, so this branch is reached only if reading the values
                    // fails.
                    if (!request.Headers.TryGetValues("mc-checksum", out System.Collections.Generic.IEnumerable<string> values))
                    {
                        McsLogger.Log("Error attempting to read the checksum from the post header.", LogMessageVerbosity.Info);
                        // An unreadable header answers NotFound rather than BadRequest, and it
                        // stops before any database work.
                        return new HttpResponseMessage(HttpStatusCode.NotFound);
                    }
                    
                    // When the header carries several values, only the first is used. No value
                    // gives null, which the coalescing turns into an empty string, so the
                    // whitespace check below rejects it.
                    string requestChecksum = values.FirstOrDefault()?.ToString() ?? string.Empty;
                    // An empty or whitespace-only value is rejected with the same log message and
                    // NotFound answer as an unreadable header.
                    if(string.IsNullOrWhiteSpace(requestChecksum))
                    {
                        McsLogger.Log("Error attempting to read the checksum from the post header.", LogMessageVerbosity.Info);
                        return new HttpResponseMessage(HttpStatusCode.NotFound);
                    }

                    McsLogger.Log("Request Checksum: " + requestChecksum, LogMessageVerbosity.Detail);
                    
                    // The hash is computed over the UTF-8 bytes of the body string read above, so
                    // the client must hash the same text encoded as UTF-8 for the two values to
                    // agree.
                    string computedChecksum = Encryption.ComputeHash(Encoding.UTF8.GetBytes(postContent));

                    // The comparison ignores letter case, so a checksum that differs only in
                    // upper- versus lower-case letters still matches. Any other difference rejects
                    // the request with BadRequest before anything is deserialized or written.
                    if (!computedChecksum.Equals(requestChecksum, StringComparison.InvariantCultureIgnoreCase))
                    {
                        McsLogger.Log("ERROR: Request checksum does not match calculated checksum!", LogMessageVerbosity.Info);
                        return new HttpResponseMessage(HttpStatusCode.BadRequest);                        
                    }

                }

                // One context serves every insert in this request. It is disposed when the loop
                // ends or when an exception leaves the block. Each helper call goes through it
                // separately, so records written before a later failure are not rolled back by
                // this method.
                using (metconnectEntities db = new metconnectEntities())
                {
                    swRead.Restart();
                    // If deserialization throws, the exception reaches the outer catch before any
                    // insert, and the request answers BadRequest with nothing written.
                    TestDataDto data = TestDataDto.Deserialize(postContent);
                    McsLogger.Log(string.Format("Deserialize point: {0}ms",swRead.ElapsedMilliseconds),LogMessageVerbosity.Detail);
                    // Points are written one at a time in list order. A record that reports fewer
                    // than one row does not stop the loop; only an exception does.
                    foreach (PointExtendedDto pointExtended in data.Points)
                    {
                        swRead.Restart();
                        // The >= operator binds before &=, so each line means rval = rval & (rows
                        // >= 1). Because & does not short-circuit, every insert still runs after a
                        // failure, and a zero or negative count only clears rval. The point row
                        // goes first, then the records that carry its nPointUID.
                        rval &= InsertPoint(db, pointExtended.Point.ToPoint()) >= 1;
                        rval &= InsertPointStatistic(db, pointExtended.PointStatistic.ToPointStatistic()) >= 1;
                        rval &= InsertPointTolerance(db, pointExtended.PointTolerance.ToPointTolerance()) >= 1;
                        rval &= InsertPointUncertainty(db, pointExtended.PointUncertainty.ToPointUncertainty()) >= 1;
                        rval &= InsertPointExLogical(db, pointExtended.PointExLogical.ToPointExLogical()) >= 1;
                        rval &= InsertPointExNumeric(db, pointExtended.PointExNumeric.ToPointExNumeric()) >= 1;
                        rval &= InsertPointExString(db, pointExtended.PointExString.ToPointExString()) >= 1;
                        // All readings of the point are inserted before any of its image URLs, and
                        // the image URL records refer to readings through nPointReadingUID. An
                        // empty list adds nothing and leaves rval unchanged.
                        foreach (PointReading pointReading in pointExtended.PointReadings.ToPointReadingList())
                        {
                            rval &= InsertPointReading(db, pointReading) >= 1;
                        }

                        foreach (PointReadingImageUrls pointReadingImageUrl in pointExtended.PointReadingImageUrls.ToPointReadingImageUrlList())
                        {
                            rval &= InsertPointReadingImageUrl(db, pointReadingImageUrl) >= 1;
                        }
                        swRead.Stop();
                        // The logged success flag is the running rval, not this point's own
                        // result, so once an earlier point has failed, it shows false for every
                        // later point too.
                        McsLogger.Log(string.Format("Write point: {0}ms (success: {1})", swRead.ElapsedMilliseconds, rval), LogMessageVerbosity.Detail);
                    }
                }
            }
            catch (Exception e)
            {
                // An exception from reading the body, deserializing or converting a DTO abandons
                // the remaining points and makes the answer BadRequest. The helpers catch their
                // own exceptions, so database errors reach here only as a false rval, not as an
                // exception.
                rval = false;
                McsLogger.Log(e);
            }
            finally
            {
                sw.Stop();
                McsLogger.Log(string.Format("TestData PostTestData: {0}ms", sw.ElapsedMilliseconds), LogMessageVerbosity.Detail);
            }
            // OK only when rval stayed true, meaning no exception occurred and every insert
            // counted at least one row or hit the duplicate-key case.
            return new HttpResponseMessage(rval ? HttpStatusCode.OK : HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// Inserts the main point record through a stored-procedure call on the context and returns
        /// the count it reports. The arguments are positional, so their order must match the
        /// parameter order of db.InsertPoint; swapping two fields of the same type would still
        /// compile but store them in the wrong columns. Every helper below has this same shape.
        /// </summary>
        private int InsertPoint(metconnectEntities db, Point p)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            int rows = 0;
            McsLogger.Log("Invoking stored procedure InsertPoint...", LogMessageVerbosity.Detail);
            try
            {
                rows = db.InsertPoint(
                    p.nPointUID,
                    p.nCallSheetResultUID,
                    p.nManualTemplateRowUID,
                    p.nUUTUnitUID,
                    p.nUUTFormatUID,
                    p.nReferenceUnitUID,
                    p.nReferenceFormatUID,
                    p.nCardinalPointUnitUID,
                    p.nCardinalPointFormatUID,
                    p.nCorrectionUnitUID,
                    p.nCorrectionFormatUID,
                    p.nUUTRangeUnitUID,
                    p.nUUTRangeFormatUID,
                    p.nSystemAccuracyUnitUID,
                    p.nSystemAccuracyFormatUID,
                    p.nTemplateItemUID,
                    p.nPointOrdinal,
                    p.tPointDateTime,
                    p.cPointLabel,
                    p.cPointStatusFlags,
                    p.cPointPassFailStatus,
                    p.cFunctionSelectCode,
                    p.nUUT,
                    p.nReference,
                    p.nCardinalPoint,
                    p.nCorrection,
                    p.cPointDescription,
                    p.cRemarks,
                    p.cOverrideRemarks,
                    p.cDesignation,
                    p.cTagId,
                    p.nUUTRange,
                    p.nSetTime,
                    p.cCondition,
                    p.nSystemAccuracy,
                    p.nClaim,
                    p.lAccredited,
                    p.lPrinted,
                    p.lUUTIsFixed,
                    p.lOverride,
                    p.lHeader,
                    p.lActive,
                    p.lDeleted,
                    p.lApproved,
                    p.lAdded,
                    p.nAddFacilityUID,
                    p.nAddUserUID,
                    p.nImportUID);
            }
            catch (Exception e)
            {
                // The exception is logged before it is classified, so even a duplicate that is
                // later counted as success leaves an error entry in the log.
                McsLogger.Log(e);

                // Checks the inner exception when there is one, so a SqlException wrapped one
                // level deep is still recognised. If an inner exception exists but is not a
                // SqlException, the outer one is not examined and sqlEx stays null. Example: a
                // SqlException with Number 2627 gives rows = 1, and one with any other number
                // gives rows = 0.
                SqlException sqlEx = e.InnerException == null ? e as SqlException : e.InnerException as SqlException;
                // A duplicate key reports one row, so posting the same point again still counts as
                // success in PostTestData.
                if(sqlEx != null && sqlEx?.Number == UNIQUE_KEY_CONSTRAINT_EXCEPTION )
                {
                    //unique key record exist, just return we have the record
                    rows = 1;
                }
                else
                {
                    rows = 0;
                }
            }
            finally
            {
                sw.Stop();
                McsLogger.Log(string.Format("InsertPoint: {0}ms (rows affected: {1})", sw.ElapsedMilliseconds, rows), LogMessageVerbosity.Detail);
                // Warns for zero and for any negative count, matching the >= 1 test that
                // PostTestData applies. The logged ID is the point's own nPointUID.
                if (rows < 1)
                {
                    McsLogger.Log(string.Format("InsertPoint appears to have failed to add a record to the database for ID {0}",p.nPointUID), LogMessageVerbosity.Warning);
                }
            }
            return rows;
        }

        /// <summary>
        /// Writes the statistic record of one point, identified by nPointStatisticUID and linked to
        /// its point through nPointUID; PostTestData calls it right after InsertPoint for the same
        /// point. Timing, logging and the duplicate-key rule are the same as in InsertPoint, so a
        /// resent post whose statistic is already stored yields 1.
        /// </summary>
        private int InsertPointStatistic(metconnectEntities db, PointStatistic p)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            int rows = 0;
            McsLogger.Log("Invoking stored procedure InsertPointStatistic...", LogMessageVerbosity.Detail);
            try
            {
                rows = db.InsertPointStatistic(
                    p.nPointStatisticUID,
                    p.nPointUID,
                    p.nMinimumUUTUnitUID,
                    p.nMinimumUUTFormatUID,
                    p.nMaximumUUTUnitUID,
                    p.nMaximumUUTFormatUID,
                    p.nMinimumReferenceUnitUID,
                    p.nMinimumReferenceFormatUID,
                    p.nMaximumReferenceUnitUID,
                    p.nMaximumReferenceFormatUID,
                    p.nUUTStandardDeviationUnitUID,
                    p.nUUTStandardDeviationFormatUID,
                    p.nUUTRawStandardDeviationUnitUID,
                    p.nUUTRawStandardDeviationFormatUID,
                    p.nReferenceStandardDeviationUnitUID,
                    p.nReferenceStandardDeviationFormatUID,
                    p.nReference2StandardDeviationUnitUID,
                    p.nReference2StandardDeviationFormatUID,
                    p.nReferenceRawStandardDeviationUnitUID,
                    p.nReferenceRawStandardDeviationFormatUID,
                    p.nReferenceRaw2StandardDeviationUnitUID,
                    p.nReferenceRaw2StandardDeviationFormatUID,
                    p.nSampleRateUnitUID,
                    p.nSampleRateFormatUID,
                    p.nMinimumUUT,
                    p.nMaximumUUT,
                    p.nMinimumReference,
                    p.nMaximumReference,
                    p.nUUTStandardDeviation,
                    p.nUUTRawStandardDeviation,
                    p.nReferenceStandardDeviation,
                    p.nReference2StandardDeviation,
                    p.nReferenceRawStandardDeviation,
                    p.nReferenceRaw2StandardDeviation,
                    p.nNumberOfSamplesReference,
                    p.nNumberOfSamplesUUT,
                    p.nNumberOfSamplesDiscarded,
                    p.nSampleRate,
                    p.nChiSquared,
                    p.lNoisy,
                    p.lReliable,
                    p.lActive,
                    p.lDeleted,
                    p.lApproved,
                    p.lAdded,
                    p.nAddFacilityUID,
                    p.nAddUserUID,
                    p.nImportUID);
            }
            catch (Exception e)
            {
                McsLogger.Log(e);

                // Only one level of InnerException is inspected. A SqlException nested two levels
                // deep is not found, and the call falls through to rows = 0.
                SqlException sqlEx = e.InnerException == null ? e as SqlException : e.InnerException as SqlException;
                if (sqlEx != null && sqlEx?.Number == UNIQUE_KEY_CONSTRAINT_EXCEPTION)
                {
                    //unique key record exist, just return we have the record
                    rows = 1;
                }
                else
                {
                    rows = 0;
                }
            }
            finally
            {
                sw.Stop();
                McsLogger.Log(string.Format("InsertPointStatistic: {0}ms (rows affected: {1})", sw.ElapsedMilliseconds, rows), LogMessageVerbosity.Detail);
                if (rows < 1)
                {
                    // The warning names the statistic's own UID, not the point's, so that is the
                    // value to search for when matching the warning to the posted data.
                    McsLogger.Log(string.Format("InsertPointStatistic appears to have failed to add a record to the database for ID {0}", p.nPointStatisticUID), LogMessageVerbosity.Warning);
                }
            }
            return rows;
        }

        /// <summary>
        /// Writes the tolerance record of one point, identified by nPointToleranceUID and linked by
        /// nPointUID. All the unit and format UID pairs come first, ahead of the tolerance and
        /// error values they go with, so a new value needs edits in two places of this positional
        /// list.
        /// </summary>
        private int InsertPointTolerance(metconnectEntities db, PointTolerance p)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            int rows = 0;
            McsLogger.Log("Invoking stored procedure InsertPointTolerance...", LogMessageVerbosity.Detail);
            try
            {
                rows = db.InsertPointTolerance(
                    p.nPointToleranceUID,
                    p.nPointUID,
                    p.nToleranceUnitUID,
                    p.nToleranceFormatUID,
                    p.nTolerancePositiveUnitUID,
                    p.nTolerancePositiveFormatUID,
                    p.nToleranceNegativeUnitUID,
                    p.nToleranceNegativeFormatUID,
                    p.nReferenceToleranceUnitUID,
                    p.nReferenceToleranceFormatUID,
                    p.nErrorUnitUID,
                    p.nErrorFormatUID,
                    p.nToleranceErrorUnitUID,
                    p.nToleranceErrorFormatUID,
                    p.nTolerance,
                    p.nTolerancePositive,
                    p.nToleranceNegative,
                    p.cToleranceReference,
                    p.nReferenceTolerance,
                    p.nReadingErrorPercent,
                    p.nReadingErrorReferencePercent,
                    p.nFullScaleErrorPercent,
                    p.nFullScaleErrorReferencePercent,
                    p.nSetErrorPercent,
                    p.nSetFullScaleErrorPercent,
                    p.nToleranceErrorPercent,
                    p.nError,
                    p.nToleranceError,
                    p.lActive,
                    p.lDeleted,
                    p.lApproved,
                    p.lAdded,
                    p.nAddFacilityUID,
                    p.nAddUserUID,
                    p.nImportUID);
            }
            catch (Exception e)
            {
                McsLogger.Log(e);

                SqlException sqlEx = e.InnerException == null ? e as SqlException : e.InnerException as SqlException;
                // A duplicate key counts as one row and any other failure as zero. On zero the
                // caller's rval turns false, while the remaining inserts for this point still run.
                if (sqlEx != null && sqlEx?.Number == UNIQUE_KEY_CONSTRAINT_EXCEPTION)
                {
                    //unique key record exist, just return we have the record
                    rows = 1;
                }
                else
                {
                    rows = 0;
                }
            }
            finally
            {
                sw.Stop();
                McsLogger.Log(string.Format("InsertPointTolerance: {0}ms (rows affected: {1})", sw.ElapsedMilliseconds, rows), LogMessageVerbosity.Detail);
                if (rows < 1)
                {
                    McsLogger.Log(string.Format("InsertPointTolerance appears to have failed to add a record to the database for ID {0}", p.nPointToleranceUID), LogMessageVerbosity.Warning);
                }
            }
            return rows;
        }

        /// <summary>
        /// Writes the uncertainty record of one point, fourth in the per-point sequence and the
        /// longest argument list here. The ten numbered uncertainty parameters appear in three
        /// places: their unit and format UID pairs near the top, their values in the middle, and
        /// their sensitivities and degrees of freedom after that. Each group is passed in index
        /// order 1 to 10.
        /// </summary>
        private int InsertPointUncertainty(metconnectEntities db, PointUncertainty p)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            int rows = 0;
            McsLogger.Log("Invoking stored procedure InsertPointUncertainty...", LogMessageVerbosity.Detail);
            try
            {
                rows = db.InsertPointUncertainty(
                    p.nPointUncertaintyUID,
                    p.nPointUID,
                    p.nGuardBandLowerUnitUID,
                    p.nGuardBandLowerFormatUID,
                    p.nGuardBandUpperUnitUID,
                    p.nGuardBandUpperFormatUID,
                    p.nUncertaintyUnitUID,
                    p.nUncertaintyFormatUID,
                    p.nUncertaintyExpandedUnitUID,
                    p.nUncertaintyExpandedFormatUID,
                    p.nUncertaintyDominantUnitUID,
                    p.nUncertaintyDominantFormatUID,
                    p.nUncertaintyStandardUnitUID,
                    p.nUncertaintyStandardFormatUID,
                    p.nLowerLimitUnitUID,
                    p.nLowerLimitFormatUID,
                    p.nUpperLimitUnitUID,
                    p.nUpperLimitFormatUID,
                    p.nUncertaintyParameter1UnitUID,
                    p.nUncertaintyParameter1FormatUID,
                    p.nUncertaintyParameter2UnitUID,
                    p.nUncertaintyParameter2FormatUID,
                    p.nUncertaintyParameter3UnitUID,
                    p.nUncertaintyParameter3FormatUID,
                    p.nUncertaintyParameter4UnitUID,
                    p.nUncertaintyParameter4FormatUID,
                    p.nUncertaintyParameter5UnitUID,
                    p.nUncertaintyParameter5FormatUID,
                    p.nUncertaintyParameter6UnitUID,
                    p.nUncertaintyParameter6FormatUID,
                    p.nUncertaintyParameter7UnitUID,
                    p.nUncertaintyParameter7FormatUID,
                    p.nUncertaintyParameter8UnitUID,
                    p.nUncertaintyParameter8FormatUID,
                    p.nUncertaintyParameter9UnitUID,
                    p.nUncertaintyParameter9FormatUID,
                    p.nUncertaintyParameter10UnitUID,
                    p.nUncertaintyParameter10FormatUID,
                    p.nModifier1UnitUID,
                    p.nModifier1FormatUID,
                    p.nModifier2UnitUID,
                    p.nModifier2FormatUID,
                    p.nS1UnitUID,
                    p.nS1FormatUID,
                    p.nS2UnitUID,
                    p.nS2FormatUID,
                    p.cGuardBandMethod,
                    p.nGuardBandLower,
                    p.nGuardBandUpper,
                    p.cUncertaintyMethod,
                    p.nUncertainty,
                    p.nUncertaintyExpanded,
                    p.nUncertaintyDominant,
                    p.nUncertaintyStandard,
                    p.nLowerLimit,
                    p.nUpperLimit,
                    p.nCoverageFactor,
                    p.nSystemCoverageFactor,
                    p.nConfidenceLevel,
                    p.cStudentsT,
                    p.nUncertaintyParameter1,
                    p.nUncertaintyParameter2,
                    p.nUncertaintyParameter3,
                    p.nUncertaintyParameter4,
                    p.nUncertaintyParameter5,
                    p.nUncertaintyParameter6,
                    p.nUncertaintyParameter7,
                    p.nUncertaintyParameter8,
                    p.nUncertaintyParameter9,
                    p.nUncertaintyParameter10,
                    p.cSensitivity1,
                    p.cSensitivity2,
                    p.cSensitivity3,
                    p.cSensitivity4,
                    p.cSensitivity5,
                    p.cSensitivity6,
                    p.cSensitivity7,
                    p.cSensitivity8,
                    p.cSensitivity9,
                    p.cSensitivity10,
                    p.cDegreesOfFreedom1,
                    p.cDegreesOfFreedom2,
                    p.cDegreesOfFreedom3,
                    p.cDegreesOfFreedom4,
                    p.cDegreesOfFreedom5,
                    p.cDegreesOfFreedom6,
                    p.cDegreesOfFreedom7,
                    p.cDegreesOfFreedom8,
                    p.cDegreesOfFreedom9,
                    p.cDegreesOfFreedom10,
                    p.nModifier1,
                    p.nModifier2,
                    p.nS1,
                    p.nS2,
                    p.cEquilibrationParameters,
                    p.lStudentsT,
                    p.lDominant,
                    p.lWelchSatterthwaite,
                    p.lActive,
                    p.lDeleted,
                    p.lApproved,
                    p.lAdded,
                    p.nAddFacilityUID,
                    p.nAddUserUID,
                    p.nImportUID);
            }
            catch (Exception e)
            {
                McsLogger.Log(e);

                SqlException sqlEx = e.InnerException == null ? e as SqlException : e.InnerException as SqlException;
                // When this catch branch runs, rows becomes either 1 or 0, never a count returned
                // by the procedure.
                if (sqlEx != null && sqlEx?.Number == UNIQUE_KEY_CONSTRAINT_EXCEPTION)
                {
                    //unique key record exist, just return we have the record
                    rows = 1;
                }
                else
                {
                    rows = 0;
                }
            }
            finally
            {
                sw.Stop();
                McsLogger.Log(string.Format("InsertPointUncertainty: {0}ms (rows affected: {1})", sw.ElapsedMilliseconds, rows), LogMessageVerbosity.Detail);
                if (rows < 1)
                {
                    // The warning carries nPointUncertaintyUID, which tells apart a failed
                    // uncertainty row from a failed point row in the log.
                    McsLogger.Log(string.Format("InsertPointUncertainty appears to have failed to add a record to the database for ID {0}", p.nPointUncertaintyUID), LogMessageVerbosity.Warning);
                }
            }
            return rows;
        }

        /// <summary>
        /// Writes the logical extension record of one point: the flag fields lField001 to lField060
        /// in numeric order, followed by the same lActive to nImportUID tail that every helper here
        /// passes last.
        /// </summary>
        private int InsertPointExLogical(metconnectEntities db, PointExLogical p)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            int rows = 0;
            McsLogger.Log("Invoking stored procedure InsertPointExLogical...", LogMessageVerbosity.Detail);
            try
            {
                rows = db.InsertPointExLogical(
                    p.nPointExLogicalUID,
                    p.nPointUID,
                    p.lField001,
                    p.lField002,
                    p.lField003,
                    p.lField004,
                    p.lField005,
                    p.lField006,
                    p.lField007,
                    p.lField008,
                    p.lField009,
                    p.lField010,
                    p.lField011,
                    p.lField012,
                    p.lField013,
                    p.lField014,
                    p.lField015,
                    p.lField016,
                    p.lField017,
                    p.lField018,
                    p.lField019,
                    p.lField020,
                    p.lField021,
                    p.lField022,
                    p.lField023,
                    p.lField024,
                    p.lField025,
                    p.lField026,
                    p.lField027,
                    p.lField028,
                    p.lField029,
                    p.lField030,
                    p.lField031,
                    p.lField032,
                    p.lField033,
                    p.lField034,
                    p.lField035,
                    p.lField036,
                    p.lField037,
                    p.lField038,
                    p.lField039,
                    p.lField040,
                    p.lField041,
                    p.lField042,
                    p.lField043,
                    p.lField044,
                    p.lField045,
                    p.lField046,
                    p.lField047,
                    p.lField048,
                    p.lField049,
                    p.lField050,
                    p.lField051,
                    p.lField052,
                    p.lField053,
                    p.lField054,
                    p.lField055,
                    p.lField056,
                    p.lField057,
                    p.lField058,
                    p.lField059,
                    p.lField060,
                    p.lActive,
                    p.lDeleted,
                    p.lApproved,
                    p.lAdded,
                    p.nAddFacilityUID,
                    p.nAddUserUID,
                    p.nImportUID);
            }
            catch (Exception e)
            {
                McsLogger.Log(e);

                SqlException sqlEx = e.InnerException == null ? e as SqlException : e.InnerException as SqlException;
                // Same duplicate-key rule as the other helpers: a row already stored by an earlier
                // post counts as written.
                if (sqlEx != null && sqlEx?.Number == UNIQUE_KEY_CONSTRAINT_EXCEPTION)
                {
                    //unique key record exist, just return we have the record
                    rows = 1;
                }
                else
                {
                    rows = 0;
                }
            }
            finally
            {
                sw.Stop();
                McsLogger.Log(string.Format("InsertPointExLogical: {0}ms (rows affected: {1})", sw.ElapsedMilliseconds, rows), LogMessageVerbosity.Detail);
                if (rows < 1)
                {
                    // The ID logged is nPointExLogicalUID, the record's own key rather than its
                    // point's.
                    McsLogger.Log(string.Format("InsertPointExLogical appears to have failed to add a record to the database for ID {0}", p.nPointExLogicalUID), LogMessageVerbosity.Warning);
                }
            }
            return rows;
        }

        /// <summary>
        /// Writes the numeric extension record. For each field from nField001 to nField060, the
        /// value comes first, then its unit UID, then its format UID. This triple order is the
        /// positional contract with db.InsertPointExNumeric, so the three must stay together and in
        /// this order.
        /// </summary>
        private int InsertPointExNumeric(metconnectEntities db, PointExNumeric p)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            int rows = 0;
            McsLogger.Log("Invoking stored procedure InsertPointExNumeric...", LogMessageVerbosity.Detail);
            try
            {
                rows = db.InsertPointExNumeric(
                    p.nPointExNumericUID,
                    p.nPointUID,
                    p.nField001,
                    p.nField001UnitUID,
                    p.nField001FormatUID,
                    p.nField002,
                    p.nField002UnitUID,
                    p.nField002FormatUID,
                    p.nField003,
                    p.nField003UnitUID,
                    p.nField003FormatUID,
                    p.nField004,
                    p.nField004UnitUID,
                    p.nField004FormatUID,
                    p.nField005,
                    p.nField005UnitUID,
                    p.nField005FormatUID,
                    p.nField006,
                    p.nField006UnitUID,
                    p.nField006FormatUID,
                    p.nField007,
                    p.nField007UnitUID,
                    p.nField007FormatUID,
                    p.nField008,
                    p.nField008UnitUID,
                    p.nField008FormatUID,
                    p.nField009,
                    p.nField009UnitUID,
                    p.nField009FormatUID,
                    p.nField010,
                    p.nField010UnitUID,
                    p.nField010FormatUID,
                    p.nField011,
                    p.nField011UnitUID,
                    p.nField011FormatUID,
                    p.nField012,
                    p.nField012UnitUID,
                    p.nField012FormatUID,
                    p.nField013,
                    p.nField013UnitUID,
                    p.nField013FormatUID,
                    p.nField014,
                    p.nField014UnitUID,
                    p.nField014FormatUID,
                    p.nField015,
                    p.nField015UnitUID,
                    p.nField015FormatUID,
                    p.nField016,
                    p.nField016UnitUID,
                    p.nField016FormatUID,
                    p.nField017,
                    p.nField017UnitUID,
                    p.nField017FormatUID,
                    p.nField018,
                    p.nField018UnitUID,
                    p.nField018FormatUID,
                    p.nField019,
                    p.nField019UnitUID,
                    p.nField019FormatUID,
                    p.nField020,
                    p.nField020UnitUID,
                    p.nField020FormatUID,
                    p.nField021,
                    p.nField021UnitUID,
                    p.nField021FormatUID,
                    p.nField022,
                    p.nField022UnitUID,
                    p.nField022FormatUID,
                    p.nField023,
                    p.nField023UnitUID,
                    p.nField023FormatUID,
                    p.nField024,
                    p.nField024UnitUID,
                    p.nField024FormatUID,
                    p.nField025,
                    p.nField025UnitUID,
                    p.nField025FormatUID,
                    p.nField026,
                    p.nField026UnitUID,
                    p.nField026FormatUID,
                    p.nField027,
                    p.nField027UnitUID,
                    p.nField027FormatUID,
                    p.nField028,
                    p.nField028UnitUID,
                    p.nField028FormatUID,
                    p.nField029,
                    p.nField029UnitUID,
                    p.nField029FormatUID,
                    p.nField030,
                    p.nField030UnitUID,
                    p.nField030FormatUID,
                    p.nField031,
                    p.nField031UnitUID,
                    p.nField031FormatUID,
                    p.nField032,
                    p.nField032UnitUID,
                    p.nField032FormatUID,
                    p.nField033,
                    p.nField033UnitUID,
                    p.nField033FormatUID,
                    p.nField034,
                    p.nField034UnitUID,
                    p.nField034FormatUID,
                    p.nField035,
                    p.nField035UnitUID,
                    p.nField035FormatUID,
                    p.nField036,
                    p.nField036UnitUID,
                    p.nField036FormatUID,
                    p.nField037,
                    p.nField037UnitUID,
                    p.nField037FormatUID,
                    p.nField038,
                    p.nField038UnitUID,
                    p.nField038FormatUID,
                    p.nField039,
                    p.nField039UnitUID,
                    p.nField039FormatUID,
                    p.nField040,
                    p.nField040UnitUID,
                    p.nField040FormatUID,
                    p.nField041,
                    p.nField041UnitUID,
                    p.nField041FormatUID,
                    p.nField042,
                    p.nField042UnitUID,
                    p.nField042FormatUID,
                    p.nField043,
                    p.nField043UnitUID,
                    p.nField043FormatUID,
                    p.nField044,
                    p.nField044UnitUID,
                    p.nField044FormatUID,
                    p.nField045,
                    p.nField045UnitUID,
                    p.nField045FormatUID,
                    p.nField046,
                    p.nField046UnitUID,
                    p.nField046FormatUID,
                    p.nField047,
                    p.nField047UnitUID,
                    p.nField047FormatUID,
                    p.nField048,
                    p.nField048UnitUID,
                    p.nField048FormatUID,
                    p.nField049,
                    p.nField049UnitUID,
                    p.nField049FormatUID,
                    p.nField050,
                    p.nField050UnitUID,
                    p.nField050FormatUID,
                    p.nField051,
                    p.nField051UnitUID,
                    p.nField051FormatUID,
                    p.nField052,
                    p.nField052UnitUID,
                    p.nField052FormatUID,
                    p.nField053,
                    p.nField053UnitUID,
                    p.nField053FormatUID,
                    p.nField054,
                    p.nField054UnitUID,
                    p.nField054FormatUID,
                    p.nField055,
                    p.nField055UnitUID,
                    p.nField055FormatUID,
                    p.nField056,
                    p.nField056UnitUID,
                    p.nField056FormatUID,
                    p.nField057,
                    p.nField057UnitUID,
                    p.nField057FormatUID,
                    p.nField058,
                    p.nField058UnitUID,
                    p.nField058FormatUID,
                    p.nField059,
                    p.nField059UnitUID,
                    p.nField059FormatUID,
                    p.nField060,
                    p.nField060UnitUID,
                    p.nField060FormatUID,
                    p.lActive,
                    p.lDeleted,
                    p.lApproved,
                    p.lAdded,
                    p.nAddFacilityUID,
                    p.nAddUserUID,
                    p.nImportUID);
            }
            catch (Exception e)
            {
                McsLogger.Log(e);

                SqlException sqlEx = e.InnerException == null ? e as SqlException : e.InnerException as SqlException;
                // A duplicate key yields 1 here as well; any other exception yields 0 and is
                // already logged above.
                if (sqlEx != null && sqlEx?.Number == UNIQUE_KEY_CONSTRAINT_EXCEPTION)
                {
                    //unique key record exist, just return we have the record
                    rows = 1;
                }
                else
                {
                    rows = 0;
                }
            }
            finally
            {
                sw.Stop();
                McsLogger.Log(string.Format("InsertPointExNumeric: {0}ms (rows affected: {1})", sw.ElapsedMilliseconds, rows), LogMessageVerbosity.Detail);
                if (rows < 1)
                {
                    // The ID logged is nPointExNumericUID.
                    McsLogger.Log(string.Format("InsertPointExNumeric appears to have failed to add a record to the database for ID {0}", p.nPointExNumericUID), LogMessageVerbosity.Warning);
                }
            }
            return rows;
        }

        /// <summary>
        /// Writes the string extension record of one point: cField001 to cField060 in numeric
        /// order, then the shared lActive to nImportUID tail. It is the last of the seven single
        /// records written for each point.
        /// </summary>
        private int InsertPointExString(metconnectEntities db, PointExString p)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            int rows = 0;
            McsLogger.Log("Invoking stored procedure InsertPointExString...", LogMessageVerbosity.Detail);
            try
            {
                rows = db.InsertPointExString(
                    p.nPointExStringUID,
                    p.nPointUID,
                    p.cField001,
                    p.cField002,
                    p.cField003,
                    p.cField004,
                    p.cField005,
                    p.cField006,
                    p.cField007,
                    p.cField008,
                    p.cField009,
                    p.cField010,
                    p.cField011,
                    p.cField012,
                    p.cField013,
                    p.cField014,
                    p.cField015,
                    p.cField016,
                    p.cField017,
                    p.cField018,
                    p.cField019,
                    p.cField020,
                    p.cField021,
                    p.cField022,
                    p.cField023,
                    p.cField024,
                    p.cField025,
                    p.cField026,
                    p.cField027,
                    p.cField028,
                    p.cField029,
                    p.cField030,
                    p.cField031,
                    p.cField032,
                    p.cField033,
                    p.cField034,
                    p.cField035,
                    p.cField036,
                    p.cField037,
                    p.cField038,
                    p.cField039,
                    p.cField040,
                    p.cField041,
                    p.cField042,
                    p.cField043,
                    p.cField044,
                    p.cField045,
                    p.cField046,
                    p.cField047,
                    p.cField048,
                    p.cField049,
                    p.cField050,
                    p.cField051,
                    p.cField052,
                    p.cField053,
                    p.cField054,
                    p.cField055,
                    p.cField056,
                    p.cField057,
                    p.cField058,
                    p.cField059,
                    p.cField060,
                    p.lActive,
                    p.lDeleted,
                    p.lApproved,
                    p.lAdded,
                    p.nAddFacilityUID,
                    p.nAddUserUID,
                    p.nImportUID);
            }
            catch (Exception e)
            {
                McsLogger.Log(e);

                SqlException sqlEx = e.InnerException == null ? e as SqlException : e.InnerException as SqlException;
                // Duplicate-key handling matches the other helpers, so resending a point whose
                // string record exists still counts as success.
                if (sqlEx != null && sqlEx?.Number == UNIQUE_KEY_CONSTRAINT_EXCEPTION)
                {
                    //unique key record exist, just return we have the record
                    rows = 1;
                }
                else
                {
                    rows = 0;
                }
            }
            finally
            {
                sw.Stop();
                McsLogger.Log(string.Format("InsertPointExString: {0}ms (rows affected: {1})", sw.ElapsedMilliseconds, rows), LogMessageVerbosity.Detail);
                if (rows < 1)
                {
                    // The ID logged is nPointExStringUID.
                    McsLogger.Log(string.Format("InsertPointExString appears to have failed to add a record to the database for ID {0}", p.nPointExStringUID), LogMessageVerbosity.Warning);
                }
            }
            return rows;
        }

        /// <summary>
        /// Writes one reading. PostTestData calls it once per entry in the point's reading list,
        /// after the point's seven single records and before any image URL. A reading already
        /// stored by an earlier post reports 1 through the duplicate-key rule.
        /// </summary>
        private int InsertPointReading(metconnectEntities db, PointReading p)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            int rows = 0;
            McsLogger.Log("Invoking stored procedure InsertPointReading...", LogMessageVerbosity.Detail);
            try
            {
                rows = db.InsertPointReading(
                    p.nPointReadingUID,
                    p.nPointUID,
                    p.nAssetUID,
                    p.nReadingUnitUID,
                    p.nReadingFormatUID,
                    p.tReadingDateTime,
                    p.nReadingOrdinal,
                    p.nReading,
                    p.cReadingUnit,
                    p.cReadingLabel,
                    p.cReadingType,
                    p.lActive,
                    p.lDeleted,
                    p.lApproved,
                    p.lAdded,
                    p.nAddFacilityUID,
                    p.nAddUserUID,
                    p.nImportUID);
            }
            catch (Exception e)
            {
                McsLogger.Log(e);

                SqlException sqlEx = e.InnerException == null ? e as SqlException : e.InnerException as SqlException;
                // As elsewhere, only a direct or once-wrapped SqlException with the unique-key
                // number counts as success.
                if (sqlEx != null && sqlEx?.Number == UNIQUE_KEY_CONSTRAINT_EXCEPTION)
                {
                    //unique key record exist, just return we have the record
                    rows = 1;
                }
                else
                {
                    rows = 0;
                }
            }
            finally
            {
                sw.Stop();
                McsLogger.Log(string.Format("InsertPointReading: {0}ms (rows affected: {1})", sw.ElapsedMilliseconds, rows), LogMessageVerbosity.Detail);
                if (rows < 1)
                {
                    // The ID logged is nPointReadingUID, the same value the image URL records use
                    // to refer to this reading.
                    McsLogger.Log(string.Format("InsertPointReading appears to have failed to add a record to the database for ID {0}", p.nPointReadingUID), LogMessageVerbosity.Warning);
                }
            }
            return rows;
        }

        /// <summary>
        /// Writes one image URL for a reading, linked through nPointReadingUID. Unlike the other
        /// helpers, the record's own UID is not passed as an input; instead an ObjectParameter
        /// named nPointReadingImageUrlUID goes last in the argument list.
        /// </summary>
        private int InsertPointReadingImageUrl(metconnectEntities db, PointReadingImageUrls p)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            int rows = 0;
            McsLogger.Log("Invoking stored procedure spl_PointReadingImageUrls_INSERT...", LogMessageVerbosity.Detail);
            try
            {
                // Output parameter typed as Guid and created with no value, for the procedure call
                // to fill.
                ObjectParameter nPointReadingImageUrlUID = new ObjectParameter("nPointReadingImageUrlUID", typeof(Guid));
                rows = db.spl_PointReadingImageUrls_INSERT(
                    p.nPointReadingUID,
                    p.cImageUrl,
                    p.lActive,
                    p.lDeleted,
                    p.lApproved,
                    p.lAdded,
                    p.nAddFacilityUID,
                    p.nAddUserUID,
                    p.nImportUID,
                    nPointReadingImageUrlUID);
            }
            catch (Exception e)
            {
                McsLogger.Log(e);

                SqlException sqlEx = e.InnerException == null ? e as SqlException : e.InnerException as SqlException;
                // Duplicate-key handling is the same, so a URL row the procedure rejects as a
                // duplicate still counts as stored.
                if (sqlEx != null && sqlEx?.Number == UNIQUE_KEY_CONSTRAINT_EXCEPTION)
                {
                    //unique key record exist, just return we have the record
                    rows = 1;
                }
                else
                {
                    rows = 0;
                }
            }
            finally
            {
                sw.Stop();
                McsLogger.Log(string.Format("InsertPointReadingImageUrl: {0}ms (rows affected: {1})", sw.ElapsedMilliseconds, rows), LogMessageVerbosity.Detail);
                if (rows < 1)
                {
                    // The ID logged comes from the incoming record, not from the output parameter
                    // above, so it shows the value the client sent.
                    McsLogger.Log(string.Format("InsertPointReadingImageUrl appears to have failed to add a record to the database for ID {0}", p.nPointReadingImageUrlUID), LogMessageVerbosity.Warning);
                }
            }
            return rows;
        }
    }
}
