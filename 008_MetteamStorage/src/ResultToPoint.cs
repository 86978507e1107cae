/*
 * Turns one stored calibration Result row into a set of point records: a core Point plus
 * statistic, tolerance, uncertainty and three extended-field records for text, numbers and flags.
 * The constructor creates every record empty, and TransformResult then fills them in place,
 * section by section. Values come from the Result, audit data from the CallSheet, and unit, format
 * and number conversions from the MtsMetcalStorage passed in. Each measured quantity follows one
 * pattern: its unit prefix and unit become a unit UID, its number text becomes a format UID, and
 * the same text becomes a nullable double. A step label tracks the current section, so a failure
 * is logged with that section and then rethrown to the caller.
 */
using Metcal.Storage;
using Metteam.Client;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Metteam.Storage
{
    /// <summary>
    /// Holds the records built from one Result. Use a fresh instance for each Result.
    /// TransformResult writes over most fields but leaves some untouched, such as numeric slot 030
    /// when the Tur text does not parse, so a reused instance can carry a value from an earlier
    /// result into the next one.
    /// </summary>
    public class ResultToPoint
    {
        /// <summary>
        /// Every record exists before TransformResult runs, so its assignments never meet a null
        /// record. Fields that TransformResult never sets keep whatever defaults these new objects
        /// start with.
        /// </summary>
        public ResultToPoint()
        {
            this.Point = new Point();
            this.PointStatistic = new PointStatistic();
            this.PointTolerance = new PointTolerance();
            this.PointUncertainty = new PointUncertainty();
            this.PointExLogical = new PointExLogical();
            this.PointExNumeric = new PointExNumeric();
            this.PointExString = new PointExString();
            this.PointReadings = new List<PointReading>();
        }

        /// <summary>
        /// The setters are private, so the record instances created in the constructor stay for the
        /// object's whole life. Only their fields change, so a reference taken before
        /// TransformResult sees the filled values afterwards.
        /// </summary>
        public Point Point { get; private set; }

        public PointStatistic PointStatistic { get; private set; }

        public PointTolerance PointTolerance { get; private set; }

        public PointUncertainty PointUncertainty { get; private set; }

        /// <summary>
        /// The extended records hold values that have no named column elsewhere: text in
        /// PointExString, numbers with unit and format in PointExNumeric, and flags in
        /// PointExLogical. Each value is placed by numbered slot.
        /// </summary>
        public PointExLogical PointExLogical { get; private set; }

        public PointExNumeric PointExNumeric { get; private set; }

        public PointExString PointExString { get; private set; }

        /// <summary>
        /// Starts empty, and TransformResult never writes to it; anything placed here comes from
        /// other code.
        /// </summary>
        public List<PointReading> PointReadings { get; private set; }

        /// <summary>
        /// Unlike the records above, this has a public setter. TransformResult copies
        /// Result.ProcedureTag into it as given, without passing it through ToUtf8Enc.
        /// </summary>
        public string ProcedureTag { get; set; }

        /// <summary>
        /// Initialised inline rather than in the constructor, with the same effect: it is never
        /// null after construction, and TransformResult leaves it empty.
        /// </summary>
        public List<PointReadingImageUrl> PointReadingImageUrls { get; private set; } = new List<PointReadingImageUrl>();

        /// <summary>
        /// Assumes calibration, result and metteamStorage are non-null, and that every quantity
        /// object on the Result is non-null, since each one's Number, Unit or UnitPrefix is read
        /// directly. A null quantity throws part way through. By then the earlier sections are
        /// already filled and earlier unit lookups have already run. Sections run in a fixed order:
        /// Point, statistics, tolerances, uncertainty, extended strings, extended numbers, extended
        /// flags.
        /// </summary>
        public void TransformResult(CallSheet calibration, Metcal.Storage.Result result, MtsMetcalStorage metteamStorage)
        {
            // Logged before any work, so the row, steps, FSC and description of the Result being
            // processed appear just ahead of any exception entry. string.Format writes null values
            // as empty text.
            StorageLogger.Log(string.Format("TransformResult for: Row: {0} Step: {1} Step2: {2} FSC: {3} Description: {4}", result.RowNum, result.TestStep, result.TestStep2, result.Fsc, result.TestDesc));
            // Names the section in progress. The catch block appends it to the exception log, and
            // each section below resets it before its first statement that can throw. Only the
            // last label assigned before a failure is reported.
            var step = "calibration";
            try
            {
                step = "storage";
                step = "tag";
                this.ProcedureTag = result.ProcedureTag;

                step = "date/time";
                // The point's time is the test start time from the Result, not the calibration's
                // add or update time copied further down.
                this.Point.tPointDateTime = result.TestStartTime;

                step = "Point";
                // Fields set to null or to fixed constants here and below have no source in the
                // Result, so every transform stores the same value in them.
                this.Point.nManualTemplateRowUID = null;
                // Each quantity is read as a pair. The unit prefix and unit go to
                // GetOrCreateUnitUID, always with the calibration's adding facility and user,
                // while the number text alone picks the format UID. The same pairing repeats for
                // the reference, cardinal point, correction, UUT range and system accuracy.
                this.Point.nUUTUnitUID = metteamStorage.GetOrCreateUnitUID(result.UutInd.UnitPrefix, result.UutInd.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.Point.nUUTFormatUID = metteamStorage.GetFormatUID(result.UutInd.Number);
                this.Point.nReferenceUnitUID = metteamStorage.GetOrCreateUnitUID(result.SysActual.UnitPrefix, result.SysActual.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.Point.nReferenceFormatUID = metteamStorage.GetFormatUID(result.SysActual.Number);
                this.Point.nCardinalPointUnitUID = metteamStorage.GetOrCreateUnitUID(result.Cpt.UnitPrefix, result.Cpt.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.Point.nCardinalPointFormatUID = metteamStorage.GetFormatUID(result.Cpt.Number);
                this.Point.nCorrectionUnitUID = metteamStorage.GetOrCreateUnitUID(result.Corr.UnitPrefix, result.Corr.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.Point.nCorrectionFormatUID = metteamStorage.GetFormatUID(result.Corr.Number);
                this.Point.nUUTRangeUnitUID = metteamStorage.GetOrCreateUnitUID(result.UutRange.UnitPrefix, result.UutRange.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.Point.nUUTRangeFormatUID = metteamStorage.GetFormatUID(result.UutRange.Number);
                this.Point.nSystemAccuracyUnitUID = metteamStorage.GetOrCreateUnitUID(result.SysAcc.UnitPrefix, result.SysAcc.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.Point.nSystemAccuracyFormatUID = metteamStorage.GetFormatUID(result.SysAcc.Number);

                // A Result with no row number gets ordinal 0, so several such rows would share
                // that ordinal.
                this.Point.nPointOrdinal = (result.RowNum ?? 0);
                // Stored text fields pass through ToUtf8Enc on their way in. ProcedureTag, set
                // above, is the one text field copied without it.
                this.Point.cPointLabel = result.ResultType.ToUtf8Enc();
                this.Point.cPointStatusFlags = null;
                this.Point.cPointPassFailStatus = result.TestStatus.ToUtf8Enc();
                this.Point.cFunctionSelectCode = result.Fsc.ToUtf8Enc();
                // Each value is converted from the same number text whose format UID was taken
                // above, so the value and its format describe one reading. ConvertToDouble returns
                // a nullable double, which is stored as it is.
                this.Point.nUUT = metteamStorage.ConvertToDouble(result.UutInd.Number);
                this.Point.nReference = metteamStorage.ConvertToDouble(result.SysActual.Number);
                this.Point.nCardinalPoint = metteamStorage.ConvertToDouble(result.Cpt.Number);
                this.Point.nCorrection = metteamStorage.ConvertToDouble(result.Corr.Number);
                this.Point.cPointDescription = result.TestDesc.ToUtf8Enc();
                this.Point.cRemarks = result.Remark.ToUtf8Enc();
                this.Point.cTagId = null;
                this.Point.nUUTRange = metteamStorage.ConvertToDouble(result.UutRange.Number);
                this.Point.nSetTime = null;
                this.Point.cCondition = result.Condition.ToUtf8Enc();
                this.Point.nSystemAccuracy = metteamStorage.ConvertToDouble(result.SysAcc.Number);
                // The claim is fixed at 0 as a decimal literal, unlike the double-valued fields
                // around it.
                this.Point.nClaim = 0.0m;
                // Flags copied from the Result fall back to 0 when missing. The remaining flags
                // are constants: lActive is set to -1 and the rest to 0.
                this.Point.lAccredited = result.Accred ?? 0;
                this.Point.lPrinted = 0;
                this.Point.lUUTIsFixed = result.FixFlag ?? 0;
                this.Point.lOverride = 0;
                this.Point.lHeader = 0;
                this.Point.lActive = -1;
                this.Point.lDeleted = 0;
                this.Point.lApproved = 0;
                this.Point.lAdded = 0;

                // Audit columns come from the calibration, so every record built from one
                // calibration's results carries the same add, update and mobile times and users.
                this.Point.nAddFacilityUID = calibration.nAddFacilityUID;
                this.Point.nAddUserUID = calibration.nAddUserUID;
                this.Point.tAddTime = calibration.tAddTime;
                this.Point.nUpdateFacilityUID = calibration.nUpdateFacilityUID;
                this.Point.nUpdateUserUID = calibration.nUpdateUserUID;
                this.Point.tUpdateTime = calibration.tUpdateTime;
                this.Point.tMobileTime = calibration.tMobileTime;


                step = "Statistics";
                // Standard deviation follows the same unit, format and value pattern as the Point
                // quantities.
                this.PointStatistic.nUUTStandardDeviationUnitUID = metteamStorage.GetOrCreateUnitUID(result.Sdev.UnitPrefix, result.Sdev.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointStatistic.nUUTStandardDeviationFormatUID = metteamStorage.GetFormatUID(result.Sdev.Number);

                this.PointStatistic.nUUTStandardDeviation = metteamStorage.ConvertToDouble(result.Sdev.Number);
                this.PointStatistic.nNumberOfSamplesReference = null;
                // Missing sample counts become 0 rather than null. The reference sample count,
                // sample rate and chi-squared have no source and stay null.
                this.PointStatistic.nNumberOfSamplesUUT = (result.NumMeas ?? 0);
                this.PointStatistic.nNumberOfSamplesDiscarded = (result.Nthrow ?? 0);
                this.PointStatistic.nSampleRate = null;
                this.PointStatistic.nChiSquared = null;
                this.PointStatistic.lNoisy = result.NoisyFlag ?? 0;
                // A missing reliable flag defaults to -1, not 0 as the noisy flag does. A Result
                // carrying neither flag is therefore stored with noisy 0 and reliable -1.
                this.PointStatistic.lReliable = result.ReliableFlag ?? -1;

                step = "Tolerances";
                // Tolerance, its positive and negative sides, and the error each get their own
                // unit and format UID, so each can be stored in its own unit.
                this.PointTolerance.nToleranceUnitUID = metteamStorage.GetOrCreateUnitUID(result.Tol.UnitPrefix, result.Tol.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointTolerance.nToleranceFormatUID = metteamStorage.GetFormatUID(result.Tol.Number);
                this.PointTolerance.nTolerancePositiveUnitUID = metteamStorage.GetOrCreateUnitUID(result.TolPos.UnitPrefix, result.TolPos.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointTolerance.nTolerancePositiveFormatUID = metteamStorage.GetFormatUID(result.TolPos.Number);
                this.PointTolerance.nToleranceNegativeUnitUID = metteamStorage.GetOrCreateUnitUID(result.TolNeg.UnitPrefix, result.TolNeg.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointTolerance.nToleranceNegativeFormatUID = metteamStorage.GetFormatUID(result.TolNeg.Number);
                this.PointTolerance.nErrorUnitUID = metteamStorage.GetOrCreateUnitUID(result.Error.UnitPrefix, result.Error.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointTolerance.nErrorFormatUID = metteamStorage.GetFormatUID(result.Error.Number);

                this.PointTolerance.nTolerance = metteamStorage.ConvertToDouble(result.Tol.Number);
                this.PointTolerance.nTolerancePositive = metteamStorage.ConvertToDouble(result.TolPos.Number);
                this.PointTolerance.nToleranceNegative = metteamStorage.ConvertToDouble(result.TolNeg.Number);
                // The tolerance reference is text, so it goes through ToUtf8Enc and gets no unit
                // or format UID.
                this.PointTolerance.cToleranceReference = result.TolRef.ToUtf8Enc();
                this.PointTolerance.nReferenceTolerance = null;
                // The reading error is converted according to its unit. The unit is trimmed and
                // lower-cased before the compare, so " PPM " and "ppm" both take the ppm path. A
                // null unit or any other unit, such as "%", takes the plain ConvertToDouble path
                // with no scaling. No unit UID is stored for this value, so the unit text serves
                // only this choice.
                if (result.RelErr.Unit != null && result.RelErr.Unit.Trim().ToLower() == "ppm")
                {
                    this.PointTolerance.nReadingErrorPercent = metteamStorage.ConvertToDoublePpmToPercent(result.RelErr.Number);
                }
                else
                {
                    this.PointTolerance.nReadingErrorPercent = metteamStorage.ConvertToDouble(result.RelErr.Number);
                }
                // The reference and full-scale variants have no source in the Result and are
                // stored as null.
                this.PointTolerance.nReadingErrorReferencePercent = null;
                this.PointTolerance.nFullScaleErrorPercent = null;
                this.PointTolerance.nFullScaleErrorReferencePercent = null;
                this.PointTolerance.nSetErrorPercent = null;
                this.PointTolerance.nSetFullScaleErrorPercent = null;

                // The tolerance error takes the same ppm test as the reading error, but on its own
                // unit, so the two can differ. For example, RelErr in ppm and TolErr in % gives
                // one ppm-converted value and one plain one.
                if (result.TolErr.Unit != null && result.TolErr.Unit.Trim().ToLower() == "ppm")
                {
                    this.PointTolerance.nToleranceErrorPercent = metteamStorage.ConvertToDoublePpmToPercent(result.TolErr.Number);
                }
                else
                {
                    this.PointTolerance.nToleranceErrorPercent = metteamStorage.ConvertToDouble(result.TolErr.Number);
                }
                // The error value is converted only after its unit and format UIDs were taken with
                // the other tolerances above.
                this.PointTolerance.nError = metteamStorage.ConvertToDouble(result.Error.Number);

                step = "Uncertainty";
                // Each uncertainty quantity gets its unit UID and format UID here, including the
                // ten parameters, the modifier, S1 and S2. Their values are converted in a second
                // pass below.
                this.PointUncertainty.nGuardBandLowerUnitUID = metteamStorage.GetOrCreateUnitUID(result.GuardbandLl.UnitPrefix, result.GuardbandLl.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointUncertainty.nGuardBandLowerFormatUID = metteamStorage.GetFormatUID(result.GuardbandLl.Number);
                this.PointUncertainty.nGuardBandUpperUnitUID = metteamStorage.GetOrCreateUnitUID(result.GuardbandUl.UnitPrefix, result.GuardbandUl.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointUncertainty.nGuardBandUpperFormatUID = metteamStorage.GetFormatUID(result.GuardbandUl.Number);
                this.PointUncertainty.nUncertaintyExpandedUnitUID = metteamStorage.GetOrCreateUnitUID(result.ExpUncert.UnitPrefix, result.ExpUncert.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointUncertainty.nUncertaintyExpandedFormatUID = metteamStorage.GetFormatUID(result.ExpUncert.Number);
                this.PointUncertainty.nUncertaintyDominantUnitUID = metteamStorage.GetOrCreateUnitUID(result.DomUncert.UnitPrefix, result.DomUncert.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointUncertainty.nUncertaintyDominantFormatUID = metteamStorage.GetFormatUID(result.DomUncert.Number);
                this.PointUncertainty.nUncertaintyStandardUnitUID = metteamStorage.GetOrCreateUnitUID(result.StdUncert.UnitPrefix, result.StdUncert.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointUncertainty.nUncertaintyStandardFormatUID = metteamStorage.GetFormatUID(result.StdUncert.Number);
                this.PointUncertainty.nLowerLimitUnitUID = metteamStorage.GetOrCreateUnitUID(result.LowerLimit.UnitPrefix, result.LowerLimit.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointUncertainty.nLowerLimitFormatUID = metteamStorage.GetFormatUID(result.LowerLimit.Number);
                this.PointUncertainty.nUpperLimitUnitUID = metteamStorage.GetOrCreateUnitUID(result.UpperLimit.UnitPrefix, result.UpperLimit.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointUncertainty.nUpperLimitFormatUID = metteamStorage.GetFormatUID(result.UpperLimit.Number);
                this.PointUncertainty.nUncertaintyParameter1UnitUID = metteamStorage.GetOrCreateUnitUID(result.U1.UnitPrefix, result.U1.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointUncertainty.nUncertaintyParameter1FormatUID = metteamStorage.GetFormatUID(result.U1.Number);
                this.PointUncertainty.nUncertaintyParameter2UnitUID = metteamStorage.GetOrCreateUnitUID(result.U2.UnitPrefix, result.U2.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointUncertainty.nUncertaintyParameter2FormatUID = metteamStorage.GetFormatUID(result.U2.Number);
                this.PointUncertainty.nUncertaintyParameter3UnitUID = metteamStorage.GetOrCreateUnitUID(result.U3.UnitPrefix, result.U3.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointUncertainty.nUncertaintyParameter3FormatUID = metteamStorage.GetFormatUID(result.U3.Number);
                this.PointUncertainty.nUncertaintyParameter4UnitUID = metteamStorage.GetOrCreateUnitUID(result.U4.UnitPrefix, result.U4.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointUncertainty.nUncertaintyParameter4FormatUID = metteamStorage.GetFormatUID(result.U4.Number);
                this.PointUncertainty.nUncertaintyParameter5UnitUID = metteamStorage.GetOrCreateUnitUID(result.U5.UnitPrefix, result.U5.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointUncertainty.nUncertaintyParameter5FormatUID = metteamStorage.GetFormatUID(result.U5.Number);
                this.PointUncertainty.nUncertaintyParameter6UnitUID = metteamStorage.GetOrCreateUnitUID(result.U6.UnitPrefix, result.U6.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointUncertainty.nUncertaintyParameter6FormatUID = metteamStorage.GetFormatUID(result.U6.Number);
                this.PointUncertainty.nUncertaintyParameter7UnitUID = metteamStorage.GetOrCreateUnitUID(result.U7.UnitPrefix, result.U7.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointUncertainty.nUncertaintyParameter7FormatUID = metteamStorage.GetFormatUID(result.U7.Number);
                this.PointUncertainty.nUncertaintyParameter8UnitUID = metteamStorage.GetOrCreateUnitUID(result.U8.UnitPrefix, result.U8.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointUncertainty.nUncertaintyParameter8FormatUID = metteamStorage.GetFormatUID(result.U8.Number);
                this.PointUncertainty.nUncertaintyParameter9UnitUID = metteamStorage.GetOrCreateUnitUID(result.U9.UnitPrefix, result.U9.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointUncertainty.nUncertaintyParameter9FormatUID = metteamStorage.GetFormatUID(result.U9.Number);
                this.PointUncertainty.nUncertaintyParameter10UnitUID = metteamStorage.GetOrCreateUnitUID(result.U10.UnitPrefix, result.U10.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointUncertainty.nUncertaintyParameter10FormatUID = metteamStorage.GetFormatUID(result.U10.Number);
                this.PointUncertainty.nModifier1UnitUID = metteamStorage.GetOrCreateUnitUID(result.Mod1.UnitPrefix, result.Mod1.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointUncertainty.nModifier1FormatUID = metteamStorage.GetFormatUID(result.Mod1.Number);
                this.PointUncertainty.nS1UnitUID = metteamStorage.GetOrCreateUnitUID(result.S1.UnitPrefix, result.S1.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointUncertainty.nS1FormatUID = metteamStorage.GetFormatUID(result.S1.Number);
                this.PointUncertainty.nS2UnitUID = metteamStorage.GetOrCreateUnitUID(result.S2.UnitPrefix, result.S2.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointUncertainty.nS2FormatUID = metteamStorage.GetFormatUID(result.S2.Number);

                // The guard band method and uncertainty method are text. The numeric values here
                // come from the same number texts used for the format UIDs above.
                this.PointUncertainty.cGuardBandMethod = result.GuardbandMeth.ToUtf8Enc();
                this.PointUncertainty.nGuardBandLower = metteamStorage.ConvertToDouble(result.GuardbandLl.Number);
                this.PointUncertainty.nGuardBandUpper = metteamStorage.ConvertToDouble(result.GuardbandUl.Number);
                this.PointUncertainty.cUncertaintyMethod = result.UncertMethod.ToUtf8Enc();
                this.PointUncertainty.nUncertaintyExpanded = metteamStorage.ConvertToDouble(result.ExpUncert.Number);
                this.PointUncertainty.nUncertaintyDominant = metteamStorage.ConvertToDouble(result.DomUncert.Number);
                this.PointUncertainty.nUncertaintyStandard = metteamStorage.ConvertToDouble(result.StdUncert.Number);
                this.PointUncertainty.nLowerLimit = metteamStorage.ConvertToDouble(result.LowerLimit.Number);
                this.PointUncertainty.nUpperLimit = metteamStorage.ConvertToDouble(result.UpperLimit.Number);
                // Coverage factors are converted from text fields on the Result, not from a
                // number-with-unit pair. Whenever ConvertToDouble returns null, the field gets
                // 0.0, unlike the other converted values, which keep the null.
                this.PointUncertainty.nCoverageFactor = metteamStorage.ConvertToDouble(result.CovFac) ?? 0.0;
                this.PointUncertainty.nSystemCoverageFactor = metteamStorage.ConvertToDouble(result.SysCovFac) ?? 0.0;
                this.PointUncertainty.nConfidenceLevel = null;
                // The Student's t text is stored here, and its flag is stored separately below as
                // lStudentsT.
                this.PointUncertainty.cStudentsT = result.StT.ToUtf8Enc();
                this.PointUncertainty.nUncertaintyParameter1 = metteamStorage.ConvertToDouble(result.U1.Number);
                this.PointUncertainty.nUncertaintyParameter2 = metteamStorage.ConvertToDouble(result.U2.Number);
                this.PointUncertainty.nUncertaintyParameter3 = metteamStorage.ConvertToDouble(result.U3.Number);
                this.PointUncertainty.nUncertaintyParameter4 = metteamStorage.ConvertToDouble(result.U4.Number);
                this.PointUncertainty.nUncertaintyParameter5 = metteamStorage.ConvertToDouble(result.U5.Number);
                this.PointUncertainty.nUncertaintyParameter6 = metteamStorage.ConvertToDouble(result.U6.Number);
                this.PointUncertainty.nUncertaintyParameter7 = metteamStorage.ConvertToDouble(result.U7.Number);
                this.PointUncertainty.nUncertaintyParameter8 = metteamStorage.ConvertToDouble(result.U8.Number);
                this.PointUncertainty.nUncertaintyParameter9 = metteamStorage.ConvertToDouble(result.U9.Number);
                this.PointUncertainty.nUncertaintyParameter10 = metteamStorage.ConvertToDouble(result.U10.Number);

                // Sensitivity coefficients are kept as text, not converted, and have no unit or
                // format UID.
                this.PointUncertainty.cSensitivity1 = result.C1.ToUtf8Enc();
                this.PointUncertainty.cSensitivity2 = result.C2.ToUtf8Enc();
                this.PointUncertainty.cSensitivity3 = result.C3.ToUtf8Enc();
                this.PointUncertainty.cSensitivity4 = result.C4.ToUtf8Enc();
                this.PointUncertainty.cSensitivity5 = result.C5.ToUtf8Enc();
                this.PointUncertainty.cSensitivity6 = result.C6.ToUtf8Enc();
                this.PointUncertainty.cSensitivity7 = result.C7.ToUtf8Enc();
                this.PointUncertainty.cSensitivity8 = result.C8.ToUtf8Enc();
                this.PointUncertainty.cSensitivity9 = result.C9.ToUtf8Enc();
                this.PointUncertainty.cSensitivity10 = result.C10.ToUtf8Enc();

                // Degrees of freedom for each parameter are also kept as text. The overall DegFree
                // text goes to extended string slot 001 instead.
                this.PointUncertainty.cDegreesOfFreedom1 = result.Df1.ToUtf8Enc();
                this.PointUncertainty.cDegreesOfFreedom2 = result.Df2.ToUtf8Enc();
                this.PointUncertainty.cDegreesOfFreedom3 = result.Df3.ToUtf8Enc();
                this.PointUncertainty.cDegreesOfFreedom4 = result.Df4.ToUtf8Enc();
                this.PointUncertainty.cDegreesOfFreedom5 = result.Df5.ToUtf8Enc();
                this.PointUncertainty.cDegreesOfFreedom6 = result.Df6.ToUtf8Enc();
                this.PointUncertainty.cDegreesOfFreedom7 = result.Df7.ToUtf8Enc();
                this.PointUncertainty.cDegreesOfFreedom8 = result.Df8.ToUtf8Enc();
                this.PointUncertainty.cDegreesOfFreedom9 = result.Df9.ToUtf8Enc();
                this.PointUncertainty.cDegreesOfFreedom10 = result.Df10.ToUtf8Enc();

                this.PointUncertainty.nModifier1 = metteamStorage.ConvertToDouble(result.Mod1.Number);
                this.PointUncertainty.nS1 = metteamStorage.ConvertToDouble(result.S1.Number);
                this.PointUncertainty.nS2 = metteamStorage.ConvertToDouble(result.S2.Number);
                // Equilibration parameters have no source and stay null. Welch-Satterthwaite is
                // fixed at 0 below, while the Student's t and dominant flags default to 0 when
                // missing.
                this.PointUncertainty.cEquilibrationParameters = null;
                this.PointUncertainty.lStudentsT = result.StTFlag ?? 0;
                this.PointUncertainty.lDominant = result.Dominant ?? 0;
                this.PointUncertainty.lWelchSatterthwaite = 0;

                // Extended string slots get their meaning only from position, running from DegFree
                // in slot 001 to Wave2 in slot 014. Inserting or reordering a line here shifts
                // which Result value readers find in each slot. TestStep and TestStep2, which were
                // logged at entry, are stored in slots 009 and 010.
                step = "Point extended string fields";
                this.PointExString.cField001 = result.DegFree.ToUtf8Enc();
                this.PointExString.cField002 = result.Dpf.ToUtf8Enc();
                this.PointExString.cField003 = result.DpfPolarity.ToUtf8Enc();
                this.PointExString.cField004 = result.ModSource.ToUtf8Enc();
                this.PointExString.cField005 = result.Polarity.ToUtf8Enc();
                this.PointExString.cField006 = result.RtdType.ToUtf8Enc();
                this.PointExString.cField007 = result.Sense.ToUtf8Enc();
                this.PointExString.cField008 = result.TcType.ToUtf8Enc();
                this.PointExString.cField009 = result.TestStep.ToUtf8Enc();
                this.PointExString.cField010 = result.TestStep2.ToUtf8Enc();
                // The Tur text is always kept here in full. Slot 030 of the numeric record holds
                // it only when it parses as a number.
                this.PointExString.cField011 = result.Tur.ToUtf8Enc();
                this.PointExString.cField012 = result.Video.ToUtf8Enc();
                this.PointExString.cField013 = result.Wave1.ToUtf8Enc();
                this.PointExString.cField014 = result.Wave2.ToUtf8Enc();

                // Numeric slots 001 to 029 each take a value, unit UID and format UID from one
                // Result quantity. As with the string slots, the slot number is the only tie to
                // the source, so the order must stay stable. Within each slot the value is
                // converted first, then the unit and format UIDs are read, the reverse of the
                // earlier sections.
                step = "Point extended numeric fields";
                this.PointExNumeric.nField001 = metteamStorage.ConvertToDouble(result.AmDepth.Number);
                this.PointExNumeric.nField001UnitUID = metteamStorage.GetOrCreateUnitUID(result.AmDepth.UnitPrefix, result.AmDepth.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField001FormatUID = metteamStorage.GetFormatUID(result.AmDepth.Number);
                this.PointExNumeric.nField002 = metteamStorage.ConvertToDouble(result.Ampl1.Number);
                this.PointExNumeric.nField002UnitUID = metteamStorage.GetOrCreateUnitUID(result.Ampl1.UnitPrefix, result.Ampl1.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField002FormatUID = metteamStorage.GetFormatUID(result.Ampl1.Number);
                this.PointExNumeric.nField003 = metteamStorage.ConvertToDouble(result.Ampl2.Number);
                this.PointExNumeric.nField003UnitUID = metteamStorage.GetOrCreateUnitUID(result.Ampl2.UnitPrefix, result.Ampl2.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField003FormatUID = metteamStorage.GetFormatUID(result.Ampl2.Number);
                this.PointExNumeric.nField004 = metteamStorage.ConvertToDouble(result.CorrUnc.Number);
                this.PointExNumeric.nField004UnitUID = metteamStorage.GetOrCreateUnitUID(result.CorrUnc.UnitPrefix, result.CorrUnc.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField004FormatUID = metteamStorage.GetFormatUID(result.CorrUnc.Number);
                this.PointExNumeric.nField005 = metteamStorage.ConvertToDouble(result.DcOffset.Number);
                this.PointExNumeric.nField005UnitUID = metteamStorage.GetOrCreateUnitUID(result.DcOffset.UnitPrefix, result.DcOffset.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField005FormatUID = metteamStorage.GetFormatUID(result.DcOffset.Number);
                this.PointExNumeric.nField006 = metteamStorage.ConvertToDouble(result.Dev.Number);
                this.PointExNumeric.nField006UnitUID = metteamStorage.GetOrCreateUnitUID(result.Dev.UnitPrefix, result.Dev.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField006FormatUID = metteamStorage.GetFormatUID(result.Dev.Number);
                this.PointExNumeric.nField007 = metteamStorage.ConvertToDouble(result.DutyCycle.Number);
                this.PointExNumeric.nField007UnitUID = metteamStorage.GetOrCreateUnitUID(result.DutyCycle.UnitPrefix, result.DutyCycle.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField007FormatUID = metteamStorage.GetFormatUID(result.DutyCycle.Number);




                this.PointExNumeric.nField008 = metteamStorage.ConvertToDouble(result.Expv.Number);
                this.PointExNumeric.nField008UnitUID = metteamStorage.GetOrCreateUnitUID(result.Expv.UnitPrefix, result.Expv.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField008FormatUID = metteamStorage.GetFormatUID(result.Expv.Number);
                this.PointExNumeric.nField009 = metteamStorage.ConvertToDouble(result.Fall.Number);
                this.PointExNumeric.nField009UnitUID = metteamStorage.GetOrCreateUnitUID(result.Fall.UnitPrefix, result.Fall.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField009FormatUID = metteamStorage.GetFormatUID(result.Fall.Number);
                this.PointExNumeric.nField010 = metteamStorage.ConvertToDouble(result.Fixq.Number);
                this.PointExNumeric.nField010UnitUID = metteamStorage.GetOrCreateUnitUID(result.Fixq.UnitPrefix, result.Fixq.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField010FormatUID = metteamStorage.GetFormatUID(result.Fixq.Number);


                this.PointExNumeric.nField011 = metteamStorage.ConvertToDouble(result.FmDev.Number);
                this.PointExNumeric.nField011UnitUID = metteamStorage.GetOrCreateUnitUID(result.FmDev.UnitPrefix, result.FmDev.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField011FormatUID = metteamStorage.GetFormatUID(result.FmDev.Number);
                this.PointExNumeric.nField012 = metteamStorage.ConvertToDouble(result.Freq1.Number);
                this.PointExNumeric.nField012UnitUID = metteamStorage.GetOrCreateUnitUID(result.Freq1.UnitPrefix, result.Freq1.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField012FormatUID = metteamStorage.GetFormatUID(result.Freq1.Number);
                this.PointExNumeric.nField013 = metteamStorage.ConvertToDouble(result.Freq2.Number);
                this.PointExNumeric.nField013UnitUID = metteamStorage.GetOrCreateUnitUID(result.Freq2.UnitPrefix, result.Freq2.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField013FormatUID = metteamStorage.GetFormatUID(result.Freq2.Number);



                this.PointExNumeric.nField014 = metteamStorage.ConvertToDouble(result.IImped.Number);
                this.PointExNumeric.nField014UnitUID = metteamStorage.GetOrCreateUnitUID(result.IImped.UnitPrefix, result.IImped.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField014FormatUID = metteamStorage.GetFormatUID(result.IImped.Number);
                this.PointExNumeric.nField015 = metteamStorage.ConvertToDouble(result.Nominal.Number);
                this.PointExNumeric.nField015UnitUID = metteamStorage.GetOrCreateUnitUID(result.Nominal.UnitPrefix, result.Nominal.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField015FormatUID = metteamStorage.GetFormatUID(result.Nominal.Number);
                this.PointExNumeric.nField016 = metteamStorage.ConvertToDouble(result.OImped1.Number);
                this.PointExNumeric.nField016UnitUID = metteamStorage.GetOrCreateUnitUID(result.OImped1.UnitPrefix, result.OImped1.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField016FormatUID = metteamStorage.GetFormatUID(result.OImped1.Number);
                this.PointExNumeric.nField017 = metteamStorage.ConvertToDouble(result.OImped2.Number);
                this.PointExNumeric.nField017UnitUID = metteamStorage.GetOrCreateUnitUID(result.OImped2.UnitPrefix, result.OImped2.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField017FormatUID = metteamStorage.GetFormatUID(result.OImped2.Number);


                this.PointExNumeric.nField018 = metteamStorage.ConvertToDouble(result.Per1.Number);
                this.PointExNumeric.nField018UnitUID = metteamStorage.GetOrCreateUnitUID(result.Per1.UnitPrefix, result.Per1.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField018FormatUID = metteamStorage.GetFormatUID(result.Per1.Number);
                this.PointExNumeric.nField019 = metteamStorage.ConvertToDouble(result.Per2.Number);
                this.PointExNumeric.nField019UnitUID = metteamStorage.GetOrCreateUnitUID(result.Per2.UnitPrefix, result.Per2.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField019FormatUID = metteamStorage.GetFormatUID(result.Per2.Number);
                this.PointExNumeric.nField020 = metteamStorage.ConvertToDouble(result.Phase.Number);
                this.PointExNumeric.nField020UnitUID = metteamStorage.GetOrCreateUnitUID(result.Phase.UnitPrefix, result.Phase.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField020FormatUID = metteamStorage.GetFormatUID(result.Phase.Number);
                this.PointExNumeric.nField021 = metteamStorage.ConvertToDouble(result.PhaseDev.Number);
                this.PointExNumeric.nField021UnitUID = metteamStorage.GetOrCreateUnitUID(result.PhaseDev.UnitPrefix, result.PhaseDev.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);

                this.PointExNumeric.nField021FormatUID = metteamStorage.GetFormatUID(result.PhaseDev.Number);
                this.PointExNumeric.nField022 = metteamStorage.ConvertToDouble(result.Power.Number);
                this.PointExNumeric.nField022UnitUID = metteamStorage.GetOrCreateUnitUID(result.Power.UnitPrefix, result.Power.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField022FormatUID = metteamStorage.GetFormatUID(result.Power.Number);
                this.PointExNumeric.nField023 = metteamStorage.ConvertToDouble(result.PulseWidth.Number);
                this.PointExNumeric.nField023UnitUID = metteamStorage.GetOrCreateUnitUID(result.PulseWidth.UnitPrefix, result.PulseWidth.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);

                this.PointExNumeric.nField023FormatUID = metteamStorage.GetFormatUID(result.PulseWidth.Number);
                this.PointExNumeric.nField024 = metteamStorage.ConvertToDouble(result.Rise.Number);
                this.PointExNumeric.nField024UnitUID = metteamStorage.GetOrCreateUnitUID(result.Rise.UnitPrefix, result.Rise.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField024FormatUID = metteamStorage.GetFormatUID(result.Rise.Number);
                this.PointExNumeric.nField025 = metteamStorage.ConvertToDouble(result.RtdNomRes.Number);
                this.PointExNumeric.nField025UnitUID = metteamStorage.GetOrCreateUnitUID(result.RtdNomRes.UnitPrefix, result.RtdNomRes.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField025FormatUID = metteamStorage.GetFormatUID(result.RtdNomRes.Number);
                this.PointExNumeric.nField026 = metteamStorage.ConvertToDouble(result.TriggerSkew.Number);
                this.PointExNumeric.nField026UnitUID = metteamStorage.GetOrCreateUnitUID(result.TriggerSkew.UnitPrefix, result.TriggerSkew.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField026FormatUID = metteamStorage.GetFormatUID(result.TriggerSkew.Number);
                // Slot 027 repeats the UUT indication already stored as Point.nUUT, calling
                // GetOrCreateUnitUID and GetFormatUID again with the same inputs.
                this.PointExNumeric.nField027 = metteamStorage.ConvertToDouble(result.UutInd.Number);
                this.PointExNumeric.nField027UnitUID = metteamStorage.GetOrCreateUnitUID(result.UutInd.UnitPrefix, result.UutInd.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField027FormatUID = metteamStorage.GetFormatUID(result.UutInd.Number);
                this.PointExNumeric.nField028 = metteamStorage.ConvertToDouble(result.UutRes.Number);
                this.PointExNumeric.nField028UnitUID = metteamStorage.GetOrCreateUnitUID(result.UutRes.UnitPrefix, result.UutRes.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);

                this.PointExNumeric.nField028FormatUID = metteamStorage.GetFormatUID(result.UutRes.Number);
                // Slot 029 is the last slot filled from a number-with-unit pair; slot 030 below
                // comes from the Tur text.
                this.PointExNumeric.nField029 = metteamStorage.ConvertToDouble(result.Varq.Number);
                this.PointExNumeric.nField029UnitUID = metteamStorage.GetOrCreateUnitUID(result.Varq.UnitPrefix, result.Varq.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
                this.PointExNumeric.nField029FormatUID = metteamStorage.GetFormatUID(result.Varq.Number);



                // Only a Tur text that parses as a double fills slot 030. Otherwise slot 030 keeps
                // whatever the new PointExNumeric held, and the text survives only in cField011.
                // double.TryParse uses the invariant culture, so "4.5" parses whatever the current
                // culture is, while "4:1" never parses.
                double numValue;
                // ParseDouble
                if (double.TryParse(result.Tur, NumberStyles.Float, CultureInfo.InvariantCulture, out numValue))
                {
                    // For example, a Tur of "1.5E1" parses under NumberStyles.Float to 15.0 and
                    // lands here. The format UID below is then taken from the raw text "1.5E1",
                    // not from a reformatted number.
                    this.PointExNumeric.nField030 = numValue;
                    // Tur carries no unit in the Result, so the unit is set directly to the
                    // blank-unit GUID instead of going through GetOrCreateUnitUID.
                    this.PointExNumeric.nField030UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                    this.PointExNumeric.nField030FormatUID = metteamStorage.GetFormatUID(result.Tur);
                }

                // The logical slots copy the three flags from the Result as given, with no ??
                // default, unlike the flags in the earlier sections.
                step = "Point extended logical fields";
                this.PointExLogical.lField001 = result.CorrFlag;
                this.PointExLogical.lField002 = result.MeasFlag;
                this.PointExLogical.lField003 = result.WsFlag;
            }
            catch (Exception e)
            {
                // The log text joins the method name with the last step label, for example
                // "ResultToPoint::TransformResult Tolerances", so a failure can be placed in a
                // section. Records filled before the failure keep their new values.
                metteamStorage.LogException(e, "ResultToPoint::TransformResult " + step);
                // A bare throw rethrows the same exception with its original stack, so the caller
                // still sees the failure after it has been logged.
                throw;
            }
        }
    }
}
