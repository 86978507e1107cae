/*
 * Saves a finished calibration to the server through the shared `dataContext` and a JSON post
 * endpoint. Procedure saving first finds the Procedure record or creates one, ties it to an
 * uploaded procedure file and, when allowed, to the asset type. It then writes the procedure and
 * file IDs onto the call sheet and its results. Result saving turns each result and its raw
 * readings into point records and sets status, times and notes on the call sheet results. It saves
 * those results, posts the points in chunks, and finally rolls the section statuses up into a
 * work-order result. Changes queued with `UpdateObject`, `AddToProcedures` or `SetLink` reach the
 * server only when `SaveChanges` runs, so several steps save before moving on.
 */
using System;
using System.Collections.Generic;
using System.Data.Services.Client;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using Selmetra.Calibration.Encryption.FIPS;
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Dialogs;
using Selmetra.Calibration.Metcal.Helpers;
using GuidHelper;
using mcc;
using Metcal.Storage;
using Metteam.Client;
using File = MetConnectService.File;
using Metcal.i18n;

namespace Metteam.Storage
{
    public partial class MtsMetcalStorage : IMetcalStorage, IPromptStorage, IDisposable
    {
        /// <summary>
        /// Errors while looking up the procedure are rethrown. After a procedure is known, errors
        /// are shown in a dialog and dumped instead, and the method returns normally. The `finally`
        /// block still writes the procedure link onto the call sheet whenever `linked` was set.
        /// </summary>
        private void SaveProcedureData(MtsCalibration calibration, ObjectDumper objectDumper)
        {
            StorageLogger.Log("SaveProcedureData", LogVerbosity.Maximum);

            // Set only once a procedure exists, either found or created and saved. It gates the
            // `finally` block, which reads `procedure.nProcedureUID` and would fail if `procedure`
            // were null.
            var linked = false;
            Procedure procedure = null;
            Guid? procedure_FileUID = null;

            // Left empty when there is no procedure path. In that case it only feeds
            // `GetProcedure`, because the file matching further down also requires a path.
            var hash = string.Empty;

            if (!String.IsNullOrWhiteSpace(calibration.ProcPath))
            {
                // The file hash serves two purposes: it is part of the procedure lookup, and it is
                // compared against the `cMd5` column to find an already uploaded copy of the file.
                hash = Encryption.ComputeHashForFile(calibration.ProcPath);
            }

            try
            {
                objectDumper.AddHeader("procedure");

                // first try for a TPD
                if (!string.IsNullOrWhiteSpace(calibration.TPDUid))
                {
                    Guid tpdid;
                    // A `TPDUid` that does not parse as a GUID is ignored, and the lookup falls
                    // through to name and revision.
                    if (Guid.TryParse(calibration.TPDUid, out tpdid))
                    {
                        // Only a non-deleted default counts, and `lActive` must be nonzero; this
                        // code writes -1 elsewhere to mark records active.
                        var tpd = dataContext.TypeProcedureDefaults.Where(p => p.nTypeProcedureDefaultUID == tpdid && p.lDeleted == 0 && p.lActive != 0).FirstOrDefault();
                        if (tpd != null)
                        {
                            var pid = tpd.nProcedureUID;
                            // If the default points at a deleted procedure, `procedure` stays null
                            // and the fallback lookup below runs.
                            procedure = dataContext.Procedures.Where(p => p.nProcedureUID == pid && p.lDeleted == 0).FirstOrDefault();
                        }
                    }
                }

                if (procedure == null)
                {
                    // Fallback lookup by procedure name, revision and file hash.
                    procedure = GetProcedure(calibration.ProcedureUsed, calibration.Rev, hash, true);
                }
            }
            catch (Exception e)
            {
                // Rethrowing here means nothing is created or linked, and the `finally` block
                // further down is not reached.
                LogException(e, "SaveProcedureData");
                throw;
            }

            try
            {
                if (procedure == null)
                {
                    DateTime rev_date;
                    // The revision date text is parsed with the current UI culture; text that
                    // cannot be parsed becomes today's local date.
                    if (!DateTime.TryParse(calibration.RevDate, System.Globalization.CultureInfo.CurrentUICulture, System.Globalization.DateTimeStyles.AssumeLocal, out rev_date))
                    {
                        rev_date = DateTime.Now.Date;
                    }
                    // Revision dates earlier than the epoch reference are also replaced by today's
                    // date.
                    if (rev_date < DateTime.Parse("1970-01-01", System.Globalization.CultureInfo.InvariantCulture))
                    {
                        rev_date = DateTime.Now.Date;
                    }
                    // Shifts the date by the current UTC offset plus one second. For example, if
                    // UTC is five hours ahead of local time, local midnight becomes 05:00:01. The
                    // offset is taken from the present moment, not from the revision date.
                    rev_date = rev_date.AddSeconds((DateTime.UtcNow - DateTime.Now).TotalSeconds + 1);
                    // The new procedure is saved at once, so it exists on the server before the
                    // file link and the call sheet link refer to it.
                    procedure = CreateProcedure(calibration.ProcedureUsed, calibration.Rev, rev_date, KnownGuids.GuidCategoryProcedureMetcal);
                    dataContext.AddToProcedures(procedure);
                    SaveChanges("create procedure");
                    linked = true;
                }
                else
                {
                    linked = true;
                }

                if (linked)
                {
                    // Records the procedure in the dump, so a later failure report includes it.
                    objectDumper.AddObject(procedure);
                }

                // A file is attached only when the procedure has none yet. An existing template is
                // reused as the file ID stamped onto the results.
                if (procedure.nAttTemplateUID == null)
                {
                    if (!String.IsNullOrWhiteSpace(calibration.ProcPath))
                    {
                        var fi = new FileInfo(calibration.ProcPath);
                        // Matches on both file name and hash, among non-deleted files. A file with
                        // the same name but different contents does not match, and so it is
                        // uploaded as new.
                        var attTemplate = dataContext.Files.Where(x => x.cFileName == fi.Name && x.cMd5 == hash && x.lDeleted == 0).Select(f => f).FirstOrDefault();

                        procedure_FileUID = attTemplate == null ? (Guid?)null : attTemplate.nFileUID;
                        if (procedure_FileUID == null)
                        {
                            // The upload returns the new file's UID. The file entity is then
                            // fetched because `SetLink` needs the object itself, not its ID.
                            procedure_FileUID = UploadPxe(calibration.ProcPath, fi.Name, hash);
                            attTemplate = GetFileObject(procedure_FileUID.Value);
                        }
                        // Sets the procedure's `AttTemplate` navigation link; the save right after
                        // persists it.
                        dataContext.SetLink(procedure, "AttTemplate", attTemplate);
                        SaveChanges("link procedure to file");
                    }
                }
                else
                {
                    procedure_FileUID = procedure.nAttTemplateUID.Value;
                }

                // Automatic type-procedure defaults are considered only when this calibration was
                // not started from one.
                if (string.IsNullOrWhiteSpace(calibration.TPDUid))
                {
                    StorageLogger.Log("No TypeProcedureDefault defined - Checking System Default setting...");

                    GetSystemDefaults();

                    // Only the presence of the system-default key is checked, not its value.
                    if (_sysDefaults.ContainsKey("Create TPD Linkage from MET/CAL"))
                    {
                        StorageLogger.Log("Checking for existing TypeProcedureDefault...");

                        // `Guid.Parse` throws on a malformed type UID. The catch below turns that
                        // into the error dialog, and the `finally` block still links the
                        // procedure.
                        var typeUid = Guid.Parse(calibration.MtsAsset.TypeUid);
                        // Unlike the lookup at the top, this check ignores `lActive`, so an
                        // inactive but non-deleted default also prevents a new one from being
                        // created.
                        var existing_tpd = dataContext.TypeProcedureDefaults.Where(p => p.nProcedureUID == procedure.nProcedureUID && p.nTypeUID == typeUid && p.lDeleted == 0).FirstOrDefault();
                        if (existing_tpd == null)
                        {
                            StorageLogger.Log("Creating TypeProcedureDefault...");

                            CreateTypeProcedureDefault(procedure.nProcedureUID, typeUid);
                        }
                        else
                        {
                            StorageLogger.Log("Found existing TypeProcedureDefault");
                        }
                    }
                    else
                    {
                        StorageLogger.Log("System Default is configured to not create TypeProcedureDefault");
                    }
                }
            }
            catch (Exception e)
            {
                // Failures from creating, uploading or linking are not rethrown. The user gets the
                // `CAL_SAVED_BUT_ERROR_PROCEDURE` message, and the exception is written to the
                // dump.
                LogException(e, "SaveProcedureData");

                MCMessageBox.ShowErrorDialog("CAL_SAVED_BUT_ERROR_PROCEDURE", null);
                objectDumper.DumpData(e);
            }
            finally
            {
                // Runs after either the success path or the catch above. Each call sheet result
                // gets the file UID, which is null when the procedure has no template and no
                // procedure path was given.
                if (linked)
                {
                    calibration.CallSheet.nProcedureUID = procedure.nProcedureUID;
                    dataContext.UpdateObject(calibration.CallSheet);
                    foreach (var csr in calibration.CallSheetResults)
                    {
                        csr.nAttTemplateUID = procedure_FileUID;
                        dataContext.UpdateObject(csr);
                    }

                    // A failed save here is also reported to the user rather than thrown, so the
                    // caller continues.
                    try
                    {
                        SaveChanges("calibration CallSheet.nProcedureUID and CallSheetResults[].nAttTemplateUID");
                    }
                    catch (Exception e)
                    {
                        LogException(e, "SaveProcedureData (savechanges)");

                        MCMessageBox.ShowErrorDialog("CAL_SAVED_BUT_ERROR_PROCEDURE", null);
                        objectDumper.DumpData(e);
                    }
                }
            }
        }

        /// <summary>
        /// Builds all point records in memory first. It then updates and saves the call sheet
        /// results, posts the points, and finally recomputes the work-order result. `status` is the
        /// overall run status, used for the top-level result. Any exception is logged and rethrown.
        /// </summary>
        private void SaveResultData(MtsCalibration calibration, ushort status, ObjectDumper objectDumper)
        {
            StorageLogger.Log("SaveResultData", LogVerbosity.Maximum);
            StorageLogger.Log($"  CallSheetUID: {calibration.CallSheet.nCallSheetUID}");

            try
            {
                var resultPoints = new List<ResultToPoint>();
                objectDumper.AddObject(resultPoints);

                ResultToPoint resultPoint = null;
                string notes = null;

                // With no results, no points are built. Statuses and notes are still updated, and
                // the point post sends nothing.
                if (calibration.Results != null)
                {
                    StorageLogger.Log("SaveResultData - CallSheetResult records:");
                    foreach (var csr in calibration.CallSheetResults)
                    {
                        StorageLogger.Log($"  ID: {csr?.nCallSheetResultUID} Description: '{csr?.cDescription}' Ordinal: {csr?.nCallSheetResultOrdinal}");
                    }

                    StorageLogger.Log("SaveResultData - Locating CallSheetResult record for 'MET/CAL Results' to link Points data to...");
                    // The top-level result is found by its exact description. Without it the whole
                    // save aborts before any call sheet result is saved.
                    var resultsCSR = calibration.CallSheetResults.Where(csr => csr.cDescription == "MET/CAL Results").FirstOrDefault();
                    if (resultsCSR == null)
                    {
                        StorageLogger.Log($"SaveResultData - Unable to find top-level CallSheetResult record on Work Order {calibration.CallSheet.nCallSheetUID} to link the Points data to");
                        throw new ApplicationException("Top level call sheet result record not found!");
                    }
                    
                    StorageLogger.Log("SaveResultData - Updating TestStartTime/TestEndTime values...", LogVerbosity.Maximum);

                    // Any start time falling on this day is treated as missing. Only the date part
                    // is compared, so any time of day on that date counts.
                    var nullTimeReferenceDate = new DateTime(1970, 1, 1);

                    // A result with a missing start time borrows the start of the next later
                    // result that has a real time; if none exists, it uses the current UTC time.
                    // For example, start times (missing, missing, 10:00) become (10:00, 10:00,
                    // 10:00).
                    for (var ri = 0; ri < calibration.Results.Count; ri++)
                    {
                        var result = calibration.Results[ri];

                        if (result.TestStartTime.Date.Equals(nullTimeReferenceDate))
                        {
                            // advance to next result with usable time
                            for(var next = ri + 1; next < calibration.Results.Count; next++)
                            {
                                if (!calibration.Results[next].TestStartTime.Date.Equals(nullTimeReferenceDate))
                                {
                                    result.TestStartTime = calibration.Results[next].TestStartTime;
                                    break;
                                }
                            }
                        
                            if (result.TestStartTime.Date.Equals(nullTimeReferenceDate))
                            {
                                // fallback to curtime
                                result.TestStartTime = DateTime.UtcNow;
                            }
                        }

                        // Stop time is overwritten with the start time for every result, whether
                        // or not the start was replaced.
                        result.TestStopTime = result.TestStartTime;
                    }

                    foreach (var result in calibration.Results)
                    {
                        StorageLogger.Log($"SaveResultData - Processing results for: RowNum: {result.RowNum} Nominal: {result.Nominal.Number} {result.Nominal.UnitPrefix}{result.Nominal.Unit} TestStep: {result.TestStep} TestStep2: {result.TestStep2}");

                        resultPoint = new ResultToPoint();
                        // `TransformResult` builds the Point and its child records from this
                        // result, including any procedure section tag.
                        resultPoint.TransformResult(calibration.CallSheet, result, this);

                        // A tagged result links to the section result whose description equals the
                        // tag. An unknown tag aborts the save before anything in this method has
                        // been saved.
                        if (!String.IsNullOrWhiteSpace(resultPoint.ProcedureTag))
                        {
                            StorageLogger.Log("SaveResultData - Locating CallSheetResult record for procedure section '" + resultPoint.ProcedureTag + "' to link Points data to...");
                            var procedureResultCSR = calibration.CallSheetResults.Where(csr => csr.cDescription == resultPoint.ProcedureTag).FirstOrDefault();
                            if (procedureResultCSR != null)
                            {
                                StorageLogger.Log($"SaveResultData - Linking Points data to procedure section call sheet results: {procedureResultCSR.nCallSheetResultUID}");
                                resultPoint.Point.nCallSheetResultUID = procedureResultCSR.nCallSheetResultUID;
                            }
                            else
                            {
                                StorageLogger.Log($"SaveResultData - Unable to find procedure section '{resultPoint.ProcedureTag}' CallSheetResult record on Work Order {calibration.CallSheet.nCallSheetUID} to link the Points data to");
                                throw new ApplicationException($"Procedure section call sheet result record not found! (Tag: {resultPoint.ProcedureTag})");
                            }
                        }
                        else
                        {
                            StorageLogger.Log($"SaveResultData - Non-sectioned procedure - Linking Points data to top-level call sheet results: {resultsCSR.nCallSheetResultUID}");
                            
                            resultPoint.Point.nCallSheetResultUID = resultsCSR.nCallSheetResultUID;
                        }

                        var userId = KnownGuids.GuidUsersAdmin;
                        Guid.TryParse(UserId, out userId);
                        var facilityId = KnownGuids.GuidFacilitiesDefault;
                        Guid.TryParse(ActiveFacility, out facilityId);
                        resultPoint.Point.nAddUserUID = userId;
                        resultPoint.Point.nAddFacilityUID = facilityId;

                        // One new point UID is shared as the `nPointUID` foreign key by all six
                        // child records below. Each child also gets its own UID, and -1 marks
                        // every record active.
                        resultPoint.Point.nManualTemplateRowUID = null;
                        resultPoint.Point.lActive = -1;
                        var pointId = Guid.NewGuid();
                        resultPoint.Point.nPointUID = pointId;

                        resultPoint.PointStatistic.nPointStatisticUID = Guid.NewGuid();
                        resultPoint.PointStatistic.nPointUID = pointId;
                        resultPoint.PointStatistic.nAddUserUID = userId;
                        resultPoint.PointStatistic.nAddFacilityUID = facilityId;
                        resultPoint.PointStatistic.lActive = -1;

                        resultPoint.PointTolerance.nPointToleranceUID = Guid.NewGuid();
                        resultPoint.PointTolerance.nPointUID = pointId;
                        resultPoint.PointTolerance.nAddUserUID = userId;
                        resultPoint.PointTolerance.nAddFacilityUID = facilityId;
                        resultPoint.PointTolerance.lActive = -1;

                        resultPoint.PointUncertainty.nPointUncertaintyUID = Guid.NewGuid();
                        resultPoint.PointUncertainty.nPointUID = pointId;
                        resultPoint.PointUncertainty.nAddUserUID = userId;
                        resultPoint.PointUncertainty.nAddFacilityUID = facilityId;
                        resultPoint.PointUncertainty.lActive = -1;

                        resultPoint.PointExLogical.nPointExLogicalUID = Guid.NewGuid();
                        resultPoint.PointExLogical.nPointUID = pointId;
                        resultPoint.PointExLogical.nAddUserUID = userId;
                        resultPoint.PointExLogical.nAddFacilityUID = facilityId;
                        resultPoint.PointExLogical.lActive = -1;

                        resultPoint.PointExNumeric.nPointExNumericUID = Guid.NewGuid();
                        resultPoint.PointExNumeric.nPointUID = pointId;
                        resultPoint.PointExNumeric.nAddUserUID = userId;
                        resultPoint.PointExNumeric.nAddFacilityUID = facilityId;
                        resultPoint.PointExNumeric.lActive = -1;

                        resultPoint.PointExString.nPointExStringUID = Guid.NewGuid();
                        resultPoint.PointExString.nPointUID = pointId;
                        resultPoint.PointExString.nAddUserUID = userId;
                        resultPoint.PointExString.nAddFacilityUID = facilityId;
                        resultPoint.PointExString.lActive = -1;

                        // Raw readings are attached only for a positive `RowNum`, matched by that
                        // number. Replication numbers count up from 1 in `ResultsRaw` order; for
                        // example, three raw rows for row 4 become replications 1, 2 and 3.
                        if (result.RowNum != null && result.RowNum > 0)
                        {
                            var rawResults = calibration.ResultsRaw.Where(rawResult => rawResult.RowNum == result.RowNum.Value).ToList();

                            var replicationNum = 1;
                            foreach (var rawResult in rawResults)
                            {
                                var rawResultPoint = new ResultsRawToPoint();
                                rawResultPoint.TransformResult(calibration.CallSheet, rawResult, result, replicationNum, this);

                                rawResultPoint.PointReading.nPointReadingUID = Guid.NewGuid();
                                rawResultPoint.PointReading.nPointUID = pointId;
                                rawResultPoint.PointReading.lActive = -1;
                                resultPoint.PointReadings.Add(rawResultPoint.PointReading);

                                // An image record is created only for a non-blank URL. It is keyed
                                // by the reading's new UID.
                                if (!String.IsNullOrWhiteSpace(rawResult.ImageUrl))
                                {
                                    rawResultPoint.PointReadingImageUrl.nPointReadingUID = rawResultPoint.PointReading.nPointReadingUID;
                                    rawResultPoint.PointReadingImageUrl.cImageUrl = rawResult.ImageUrl;
                                    rawResultPoint.PointReadingImageUrl.lActive = -1;
                                    resultPoint.PointReadingImageUrls.Add(rawResultPoint.PointReadingImageUrl);
                                }

                                replicationNum++;
                            }
                        }

                        resultPoints.Add(resultPoint);
                    }
                }

                notes = null;

                bool showWONotesPrompt = MetcalConfigurationManager.Instance.ShowWorkOrderNotesPrompt;
                StorageLogger.Log($"Show Work Order Notes prompt: {showWONotesPrompt}");

                // The notes prompt appears only when configured. Cancelling leaves `notes` null,
                // and trimmed whitespace-only text is skipped by the blank checks below.
                if (showWONotesPrompt)
                {
                    var dialog = new GenericDialog
                    {
                        IsMultiLine = true,
                        Owner = WindowHelper.MainWindow,
                        ItemLabelText = L.Instance.__("KEY_TAG_NOTES_PROPERTY"),
                        Title = L.Instance.__("RESULTS_NOTES")
                    };

                    if (dialog.ShowDialog() == true)
                    {
                        notes = dialog.ItemValue.Trim();
                    }
                }

                // With a single call sheet result, it takes the overall status, the notes and the
                // start and end times of all its points.
                if (calibration.CallSheetResults.Count == 1)
                {
                    var csr = calibration.CallSheetResults.First();

                    // `UpdateObject` only marks the entity as modified; the field values set after
                    // it are read when `SaveChanges` runs.
                    this.dataContext.UpdateObject(csr);

                    csr.cStatus = this.DeterminePassFail(status);

                    if (!string.IsNullOrWhiteSpace(notes))
                    {
                        // Notes are appended after a blank line rather than replacing earlier
                        // notes.
                        csr.mNotes = string.IsNullOrWhiteSpace(csr.mNotes) ? notes : csr.mNotes + "\r\n\r\n" + notes;
                    }

                    // Only points linked to this result that are not deleted and are active count
                    // toward its start and end times.
                    var points = resultPoints.Select(x => x.Point).Where(x => x.nCallSheetResultUID == csr.nCallSheetResultUID && x.lDeleted == 0 && x.lActive != 0).ToList();
                    if (points.Count > 0)
                    {
                        SetStartEndVague(points, csr);
                    }
                    csr.lRun = -1;
                }
                else
                {
                    // With several results, the top-level one takes the overall status. Each
                    // section takes its status from its own points after retaken points are
                    // removed, and a section with no points is set to `PASS`.
                    foreach (var csr in calibration.CallSheetResults.ToList())
                    {
                        this.dataContext.UpdateObject(csr);
                        if (csr.cDescription == "MET/CAL Results")
                        {
                            csr.cStatus = this.DeterminePassFail(status);
                        }
                        else
                        {
                            var points = resultPoints.Select(x => x.Point).Where(x => x.nCallSheetResultUID == csr.nCallSheetResultUID && x.lDeleted == 0 && x.lActive != 0).ToList();
                            if (points.Count > 0)
                            {
                                // Passed by `ref`, so the list used for status and times is
                                // whatever remains after removal. The string extension records of
                                // every point are supplied for the check.
                                RemoveRetakenPoints(ref points, resultPoints.Select(x => x.PointExString).ToList());
                                csr.cStatus = this.DeterminePassFail(points);
                                SetStartEndVague(points, csr);
                            }
                            else
                            {
                                csr.cStatus = PASS;
                            }
                        }

                        if (!string.IsNullOrWhiteSpace(notes))
                        {
                            csr.mNotes = string.IsNullOrWhiteSpace(csr.mNotes) ? notes : csr.mNotes + "\r\n\r\n" + notes;
                        }

                        csr.lRun = -1;
                    }
                }

                // Prompt overrides apply only to results whose extension `cField050` equals
                // `_groupRunUID`. They replace the status, notes or type set above, and notes set
                // this way are not appended.
                if (_csr_prompt_cStatus_update || _csr_prompt_mNotes_update || _csr_prompt_cCallSheetResultType_update)
                {
                    foreach (var csrx in calibration.CallSheetResultExs.ToList())
                    {
                        if (csrx.cField050 == _groupRunUID)
                        {
                            var csr = calibration.CallSheetResults.Where(x => x.nCallSheetResultUID == csrx.nCallSheetResultUID).FirstOrDefault();
                            if (csr != null)
                            {
                                if (_csr_prompt_cStatus_update)
                                {
                                    csr.cStatus = _csr_prompt_cStatus;
                                }

                                if (_csr_prompt_mNotes_update)
                                {
                                    csr.mNotes = _csr_prompt_mNotes;
                                }

                                if (_csr_prompt_cCallSheetResultType_update)
                                {
                                    csr.cCallSheetResultType = _csr_prompt_cCallSheetResultType;
                                }

                                this.dataContext.UpdateObject(csr);
                            }
                        }
                    }
                }

                StorageLogger.Log($"Saving calibration callsheet results...");
                // Call sheet results are saved before the points are posted. If posting fails, the
                // statuses and notes saved here remain on the server.
                this.SaveChanges("calibration callsheet results");

                // Now we write the point data
                this.SavePointData(resultPoints);

                // now, finally...
                var resultCallSheetResults = this.GetCallSheetResults(calibration.CallSheet.nCallSheetUID).Where(x => x.nProcedureUID != null).ToList();
                var procGuids = resultCallSheetResults.Select(x => x.nProcedureUID).Distinct();
                var calibrationProcGuids = procGuids?.Where(x => this.IsCalProc(x.Value)).ToList();
                if (calibrationProcGuids.Count > 0)
                {
                    for (var i = resultCallSheetResults.Count - 1; i >= 0; i--)
                    {
                        if (!calibrationProcGuids.Contains(resultCallSheetResults[i].nProcedureUID.Value))
                        {
                            resultCallSheetResults.RemoveAt(i);
                        }
                    }
                }

                // When no result carries a procedure, `cWorkOrderResults` is left unchanged.
                if (resultCallSheetResults.Count > 0)
                {
                    calibration.CallSheet.cWorkOrderResults = this.DeterminePassFail(resultCallSheetResults.AsEnumerable());

                    this.dataContext.UpdateObject(calibration.CallSheet);
                    StorageLogger.Log($"Saving calibration callsheet...");
                    this.SaveChanges("calibration callsheet");
                }
            }
            catch (Exception e)
            {
                LogException(e, "SaveResultData");
                throw;
            }
        }

        /// <summary>
        /// Posts points as JSON in batches of `_chunkSize` and throws on the first batch the server
        /// rejects. Batches posted before that stay posted. The total elapsed time is logged either
        /// way.
        /// </summary>
        private void SavePointData(List<ResultToPoint> resultPoints)
        {
            StorageLogger.Log("SavePointData", LogVerbosity.Maximum);

            var totalWatch = new Stopwatch();
            totalWatch.Start();
            try
            {
                var watch = new Stopwatch();
                string json = null;

                var batch = new List<ResultToPoint>();
                for (var ri = 0; ri < resultPoints.Count; ri++)
                {
                    batch.Add(resultPoints[ri]);

                    // A batch is sent when it is full or when the last point has been added. For
                    // example, 250 points with a chunk size of 100 are sent as 100, 100 and 50; an
                    // empty list sends nothing.
                    if (batch.Count == _chunkSize || (batch.Count < _chunkSize && ri == resultPoints.Count - 1))
                    {
                        watch.Start();
                        json = batch.ToTestDataDto().Serialize();
                        StorageLogger.Log($"Serialized {batch.Count} results: {watch.ElapsedMilliseconds}ms");
                        watch.Restart();
                        var url = $"{this._metteamUri}Remote/InsertBulkPointData";
                        // Only a response equal to "False", ignoring case, counts as failure; any
                        // other response text is taken as success.
                        if (this.PostData(url, json, "application/json").Equals(bool.FalseString, StringComparison.InvariantCultureIgnoreCase))
                        {
                            throw new Exception("Failed writing one or more results records.");
                        }

                        StorageLogger.Log($"Posted {batch.Count} results: {watch.ElapsedMilliseconds}ms");

                        // Clearing the batch lets the same list collect the next chunk.
                        batch.Clear();
                    }
                }
            }
            catch (Exception e)
            {
                LogException(e, "SavePointData");
                throw;
            }
            finally
            {
                // Logged from `finally`, so the total time appears after a failure as well.
                StorageLogger.Log($"SavePointData: {totalWatch.ElapsedMilliseconds}ms");
            }
        }
    }
}
