/*
 * Serves two authenticated read-only endpoints that return the measurement points of one result,
 * identified by a GUID passed in the URL. Both actions follow the same sequence. They log the
 * call, then check the authorization token in the request headers, passing the serial number of
 * Authentication.Instance. Then they parse the id and run the query, turn an empty result into
 * INVALID_RESULT_KEY and otherwise return the points sorted by Ordinal. The short listing projects
 * mapped columns of MetConnectResults through a LINQ to Entities query. The full listing runs a
 * table-valued SQL function and splits each value-with-unit column with UnitHelper. Both use the
 * controller's single database context, which is released when the controller is disposed.
 */
using Api = Selmetra.Calibration.Api;
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Selmetra.Calibration.Api.Models.Functions;
using System.Data.Entity.Validation;
using MetConnect.Helpers;
using MetConnect.Models;
using Asp.Versioning;
using Selmetra.Calibration.Api.Helpers;
using Selmetra.Calibration.Api.Models.DTOs;

namespace MetConnect.Controllers.v4
{
    /// <summary>
    /// Each action's route is appended to this prefix, and these actions are selected only when the
    /// version segment in the URL resolves to API version 4.0.
    /// </summary>
    [ApiVersion("4.0")]
    [RoutePrefix("api/v{version:apiVersion}/point")]
    public class PointController : ApiController
    {
        /// <summary>
        /// Created with the controller and shared by both actions; Web API by default builds one
        /// controller per request, so each request gets its own context, released only in Dispose
        /// at the end of the class.
        /// </summary>
        private readonly MetConnectContext db = new MetConnectContext();

        /// <summary>
        /// Lists the points for a METCONNECT result
        /// </summary>
        [Route("pointsbyid/{id}")]
        [HttpGet]
        public HttpResponseMessage ListPointsByResult(string id)
        {
            // Logging happens before authentication, so rejected and unauthenticated calls are
            // recorded too.
            ApiLogger.Log("ListPointsByResult");
            // The raw id, tagged LogMessageVerbosity.Min, is written before parsing, so a
            // malformed value is recorded exactly as the client sent it.
            ApiLogger.Log($"  Id: {id}", Selmetra.Calibration.Logger.LogMessageVerbosity.Min);

            //Authentication
            var code = Api.ErrorCode.None;
            // Both variables are passed as out arguments to the validation call below, so these
            // starting values are always overwritten before they are read.
            var message = string.Empty;
            // Token validation has its own try block so that a failure there is logged and
            // answered before the id is even parsed.
            try
            {
                // On rejection the helper supplies both the error code and the message, and they
                // go back to the client unchanged; the headers and the serial number of the
                // current Authentication instance are its only inputs.
                if (!AuthorizationHelper.ValidateAuthorizationToken(Request.Headers, Authentication.Instance.SerialNumber, out code, out message))
                {
                    // Returns before the database is touched, so a request with an invalid token
                    // never reaches the query.
                    return ResponseHelper.CreateResponse(Request, code, message);
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown while validating, including one raised while reading
                // Authentication.Instance, is logged here.
                ApiLogger.Log(ex);
                // Such a failure is reported as SQL_ERROR whatever its real cause, and the
                // exception message goes to the client as the response message.
                return ResponseHelper.CreateResponse(Request, Api.ErrorCode.SQL_ERROR, ex.Message);
            }

            // Parsing happens after authentication, so a caller without a valid token gets the
            // authorization error even when the id is malformed.
            Guid guid;
            // Guid.TryParse accepts 32 hex digits with or without hyphens, braces or parentheses;
            // any other text, such as "abc", makes it return false without throwing.
            if(!Guid.TryParse(id, out guid))
            {
                // A malformed id gets the same INVALID_RESULT_KEY code, with an empty message, as
                // a well-formed key that matches no rows, so clients cannot tell the two apart by
                // code.
                return ResponseHelper.CreateResponse(Request, Api.ErrorCode.INVALID_RESULT_KEY, "");
            }

            // The query has its own try block so that database errors are logged and mapped to
            // SQL_ERROR rather than escaping the action.
            try
            {
                // The LINQ to Entities query is translated to SQL and executed only when ToList
                // runs; the where clause keeps rows whose ResultKey equals the parsed GUID. Each
                // row is projected straight into a PointsV5DTO, so no tracked entities are
                // created.
                var items = (from p in db.MetConnectResults
                             where p.ResultKey == guid
                             select new PointsV5DTO
                             {
                                 // Properties are copied column for column under matching names,
                                 // except Status, which comes from PointPassFail; because this
                                 // projection runs in SQL, only expressions Entity Framework can
                                 // translate may be added here.
                                 Description = p.Description,
                                 Error = p.Error,
                                 ErrorUnit = p.ErrorUnit,
                                 ExpandedUncertainty = p.ExpandedUncertainty,
                                 ExpandedUncertaintyUnit = p.ExpandedUncertaintyUnit,
                                 GuardbandUpperLimit = p.GuardbandUpperLimit,
                                 GuardbandUpperLimitUnit = p.GuardbandUpperLimitUnit,
                                 GuardbandLowerLimit = p.GuardbandLowerLimit,
                                 GuardbandLowerLimitUnit = p.GuardbandLowerLimitUnit,
                                 Ordinal = p.Ordinal,
                                 PointKey = p.PointKey,
                                 CardinalPoint = p.CardinalPoint,
                                 CardinalPointUnit = p.CardinalPointUnit,
                                 Dut = p.Dut,
                                 DutUnit = p.DutUnit,
                                 Reference = p.Reference,
                                 ReferenceUnit = p.ReferenceUnit,
                                 Remarks = p.Remarks,
                                 ResultKey = p.ResultKey,
                                 Status = p.PointPassFail,
                                 UpperLimit = p.UpperLimit,
                                 UpperLimitUnit = p.UpperLimitUnit,
                                 LowerLimit = p.LowerLimit,
                                 LowerLimitUnit = p.LowerLimitUnit,
                                 FSC = p.FSC,
                                 TestStep = p.TestStep,
                                 FixedQuantity = p.FixedQuantity,
                                 FixedQuantityUnit = p.FixedQuantityUnit,
                                 VariableQuantity = p.VariableQuantity,
                                 VariableQuantityUnit = p.VariableQuantityUnit,
                                 DutResolution = p.DutResolution,
                                 DutResolutionUnit = p.DutResolutionUnit,
                                 TUR = p.TUR
                             }).ToList();

                // Zero rows are reported as INVALID_RESULT_KEY, so a result that exists but has no
                // points looks the same to the client as an unknown key.
                if (items.Count == 0)
                {
                    // The message is left empty; the error code alone tells the client what went
                    // wrong.
                    return ResponseHelper.CreateResponse(Request, Api.ErrorCode.INVALID_RESULT_KEY, "");
                }

                // Sorting by Ordinal is done in memory after the rows are loaded, and LINQ to
                // Objects OrderBy is stable, so points sharing an Ordinal keep the order the
                // database returned; ordinals 3, 1, 2 come back as 1, 2, 3.
                return ResponseHelper.CreateResponse(Request, items.OrderBy(x => x.Ordinal).ToList());
            }
            catch (Exception ex)
            {
                // Catches failures from query translation, the connection and materialization
                // alike.
                ApiLogger.Log(ex);
                // As in the authorization block, the exception text is returned to the client
                // under SQL_ERROR.
                return ResponseHelper.CreateResponse(Request, Api.ErrorCode.SQL_ERROR, ex.Message);
            }
        }

        /// <summary>
        /// Lists all the points for a METCONNECT result
        /// </summary>
        [Route("pointsfullbyid/{id}")]
        [HttpGet]
        public HttpResponseMessage ListFullPointsByResult(string id)
        {
            // Same logging as ListPointsByResult but under this action's name, so the two
            // endpoints can be told apart in the log.
            ApiLogger.Log("ListFullPointsByResult");
            // The id is logged before any check, exactly as received.
            ApiLogger.Log($"  Id: {id}", Selmetra.Calibration.Logger.LogMessageVerbosity.Min);

            //Authentication
            var code = Api.ErrorCode.None;
            // Out-argument targets, overwritten by the validation call below just as in the
            // shorter listing.
            var message = string.Empty;
            // Kept separate from the query's try block so an authorization problem ends the
            // request before any SQL runs.
            try
            {
                // Authorization is identical to the shorter listing: the same headers, the same
                // serial number and the same early return on rejection.
                if (!AuthorizationHelper.ValidateAuthorizationToken(Request.Headers, Authentication.Instance.SerialNumber, out code, out message))
                {
                    // A rejected token ends the request here, before the SQL function is called.
                    return ResponseHelper.CreateResponse(Request, code, message);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from validation are logged here, exactly as in ListPointsByResult.
                ApiLogger.Log(ex);
                // The client receives SQL_ERROR with the exception message, whatever the cause.
                return ResponseHelper.CreateResponse(Request, Api.ErrorCode.SQL_ERROR, ex.Message);
            }

            Guid guid;
            // The parsed GUID is used twice below: as the function argument and as the ResultKey
            // of every returned DTO.
            if (!Guid.TryParse(id, out guid))
            {
                // Same empty-message response as for a well-formed key with no points.
                return ResponseHelper.CreateResponse(Request, Api.ErrorCode.INVALID_RESULT_KEY, "");
            }

            // Covers the raw SQL call, row materialization and every UnitHelper call in the
            // projection, so an exception from any of them ends as SQL_ERROR.
            try
            {
                // DbSet.SqlQuery runs the table-valued function with the GUID's string form bound
                // as parameter @p0 and returns a non-queryable sequence, so the Select below runs
                // in memory as ToList reads each row. That is why the null-conditional operator,
                // which expression trees reject, and the UnitHelper calls work here. Each combined
                // column is passed to both UnitHelper.RemoveUnit and ParseUnit, filling a value
                // property and its Unit partner; TUR and ToleranceReference are copied unchanged.
                // Flags read with ?? 0 go through Convert.ToBoolean, so a null flag is false and
                // any non-zero number is true.
                var items = db.MetConnectFullResults
                    .SqlQuery("SELECT * FROM udf_GetMETCAL_Results_FullData(@p0)", guid.ToString())
                    .Select(p => new PointsFullV1DTO
                    {
                        ResultKey = guid,
                        PointKey = p.nPointUID,
                        Ordinal = p.nPointOrdinal,
                        PointDateTime = p.tPointDateTime,
                        PointLabel = p.cPointLabel?.Trim(),
                        PointStatusFlags = p.cPointStatusFlags?.Trim(),
                        FSC = p.cFunctionSelectCode?.Trim(),
                        PointDescription = p.cPointDescription?.Trim(),
                        Remarks = p.cRemarks?.Trim(),
                        OverrideRemarks = p.cOverrideRemarks?.Trim(),
                        Designation = p.cDesignation?.Trim(),
                        TagId = p.cTagId?.Trim(),
                        SetTime = p.nSetTime.HasValue ? p.nSetTime.Value.ToString() : null,
                        Condition = p.cCondition?.Trim(),
                        Claim = p.nClaim.HasValue ? p.nClaim.Value.ToString() : null,
                        Accredited = Convert.ToBoolean(p.lAccredited),
                        Printed = Convert.ToBoolean(p.lPrinted),
                        DUTIsFixed = Convert.ToBoolean(p.lUUTIsFixed),
                        Override = Convert.ToBoolean(p.lOverride),
                        Header = Convert.ToBoolean(p.lHeader),

                        Dut = UnitHelper.RemoveUnit(p.UUT),
                        DutUnit = UnitHelper.ParseUnit(p.UUT),
                        Reference = UnitHelper.RemoveUnit(p.Reference),
                        ReferenceUnit = UnitHelper.ParseUnit(p.Reference),
                        CardinalPoint = UnitHelper.RemoveUnit(p.CardinalPoint),
                        CardinalPointUnit = UnitHelper.ParseUnit(p.CardinalPoint),
                        Correction = UnitHelper.RemoveUnit(p.Correction),
                        CorrectionUnit = UnitHelper.ParseUnit(p.Correction),
                        DUTRange = UnitHelper.RemoveUnit(p.UUTRange),
                        DUTRangeUnit = UnitHelper.ParseUnit(p.UUTRange),
                        SystemAccuracy = UnitHelper.RemoveUnit(p.SystemAccuracy),
                        SystemAccuracyUnit = UnitHelper.ParseUnit(p.SystemAccuracy),
                        AmDepth = UnitHelper.RemoveUnit(p.Field001),
                        AmDepthUnit = UnitHelper.ParseUnit(p.Field001),
                        Ampl1 = UnitHelper.RemoveUnit(p.Field002),
                        Ampl1Unit = UnitHelper.ParseUnit(p.Field002),
                        Ampl2 = UnitHelper.RemoveUnit(p.Field003),
                        Ampl2Unit = UnitHelper.ParseUnit(p.Field003),
                        CorrectionUncertainty = UnitHelper.RemoveUnit(p.Field004),
                        CorrectionUncertaintyUnit = UnitHelper.ParseUnit(p.Field004),
                        DcOffset = UnitHelper.RemoveUnit(p.Field005),
                        DcOffsetUnit = UnitHelper.ParseUnit(p.Field005),
                        Deviation = UnitHelper.RemoveUnit(p.Field006),
                        DeviationUnit = UnitHelper.ParseUnit(p.Field006),
                        DutyCycle = UnitHelper.RemoveUnit(p.Field007),
                        DutyCycleUnit = UnitHelper.ParseUnit(p.Field007),
                        ExpectedValue = UnitHelper.RemoveUnit(p.Field008),
                        ExpectedValueUnit = UnitHelper.ParseUnit(p.Field008),
                        Fall = UnitHelper.RemoveUnit(p.Field009),
                        FallUnit = UnitHelper.ParseUnit(p.Field009),
                        FixedQuantity = UnitHelper.RemoveUnit(p.Field010),
                        FixedQuantityUnit = UnitHelper.ParseUnit(p.Field010),
                        FmDev = UnitHelper.RemoveUnit(p.Field011),
                        FmDevUnit = UnitHelper.ParseUnit(p.Field011),
                        Freq1 = UnitHelper.RemoveUnit(p.Field012),
                        Freq1Unit = UnitHelper.ParseUnit(p.Field012),
                        Freq2 = UnitHelper.RemoveUnit(p.Field013),
                        Freq2Unit = UnitHelper.ParseUnit(p.Field013),
                        IImped = UnitHelper.RemoveUnit(p.Field014),
                        IImpedUnit = UnitHelper.ParseUnit(p.Field014),
                        Nominal = UnitHelper.RemoveUnit(p.Field015),
                        NominalUnit = UnitHelper.ParseUnit(p.Field015),
                        OImped1 = UnitHelper.RemoveUnit(p.Field016),
                        OImped1Unit = UnitHelper.ParseUnit(p.Field016),
                        OImped2 = UnitHelper.RemoveUnit(p.Field017),
                        OImped2Unit = UnitHelper.ParseUnit(p.Field017),
                        Per1 = UnitHelper.RemoveUnit(p.Field018),
                        Per1Unit = UnitHelper.ParseUnit(p.Field018),
                        Per2 = UnitHelper.RemoveUnit(p.Field019),
                        Per2Unit = UnitHelper.ParseUnit(p.Field019),
                        Phase = UnitHelper.RemoveUnit(p.Field020),
                        PhaseUnit = UnitHelper.ParseUnit(p.Field020),
                        PhaseDev = UnitHelper.RemoveUnit(p.Field021),
                        PhaseDevUnit = UnitHelper.ParseUnit(p.Field021),
                        Power = UnitHelper.RemoveUnit(p.Field022),
                        PowerUnit = UnitHelper.ParseUnit(p.Field022),
                        PulseWidth = UnitHelper.RemoveUnit(p.Field023),
                        PulseWidthUnit = UnitHelper.ParseUnit(p.Field023),
                        Rise = UnitHelper.RemoveUnit(p.Field024),
                        RiseUnit = UnitHelper.ParseUnit(p.Field024),
                        RtdNomRes = UnitHelper.RemoveUnit(p.Field025),
                        RtdNomResUnit = UnitHelper.ParseUnit(p.Field025),
                        TriggerSkew = UnitHelper.RemoveUnit(p.Field026),
                        TriggerSkewUnit = UnitHelper.ParseUnit(p.Field026),
                        DUTInd = UnitHelper.RemoveUnit(p.Field027),
                        DUTIndUnit = UnitHelper.ParseUnit(p.Field027),
                        DutResolution = UnitHelper.RemoveUnit(p.Field028),
                        DutResolutionUnit = UnitHelper.ParseUnit(p.Field028),
                        VariableQuantity = UnitHelper.RemoveUnit(p.Field029),
                        VariableQuantityUnit = UnitHelper.ParseUnit(p.Field029),
                        TUR = p.Field030,

                        GuardbandLowerLimit = UnitHelper.RemoveUnit(p.GuardBandLower),
                        GuardbandLowerLimitUnit = UnitHelper.ParseUnit(p.GuardBandLower),
                        GuardbandUpperLimit = UnitHelper.RemoveUnit(p.GuardBandUpper),
                        GuardbandUpperLimitUnit = UnitHelper.ParseUnit(p.GuardBandUpper),
                        Uncertainty = UnitHelper.RemoveUnit(p.Uncertainty),
                        UncertaintyUnit = UnitHelper.ParseUnit(p.Uncertainty),
                        ExpandedUncertainty = UnitHelper.RemoveUnit(p.UncertaintyExpanded),
                        ExpandedUncertaintyUnit = UnitHelper.ParseUnit(p.UncertaintyExpanded),
                        DominantUncertainty = UnitHelper.RemoveUnit(p.UncertaintyDominant),
                        DominantUncertaintyUnit = UnitHelper.ParseUnit(p.UncertaintyDominant),
                        StandardUncertainty = UnitHelper.RemoveUnit(p.UncertaintyStandard),
                        StandardUncertaintyUnit = UnitHelper.ParseUnit(p.UncertaintyStandard),
                        LowerLimit = UnitHelper.RemoveUnit(p.LOWER_LIMIT),
                        LowerLimitUnit = UnitHelper.ParseUnit(p.LOWER_LIMIT),
                        UpperLimit = UnitHelper.RemoveUnit(p.UPPER_LIMIT),
                        UpperLimitUnit = UnitHelper.ParseUnit(p.UPPER_LIMIT),
                        
                        UncertaintyParameter1 = UnitHelper.RemoveUnit(p.UncertaintyParameter1),
                        UncertaintyParameter1Unit = UnitHelper.ParseUnit(p.UncertaintyParameter1),
                        UncertaintyParameter2 = UnitHelper.RemoveUnit(p.UncertaintyParameter2),
                        UncertaintyParameter2Unit = UnitHelper.ParseUnit(p.UncertaintyParameter2),
                        UncertaintyParameter3 = UnitHelper.RemoveUnit(p.UncertaintyParameter3),
                        UncertaintyParameter3Unit = UnitHelper.ParseUnit(p.UncertaintyParameter3),
                        UncertaintyParameter4 = UnitHelper.RemoveUnit(p.UncertaintyParameter4),
                        UncertaintyParameter4Unit = UnitHelper.ParseUnit(p.UncertaintyParameter4),
                        UncertaintyParameter5 = UnitHelper.RemoveUnit(p.UncertaintyParameter5),
                        UncertaintyParameter5Unit = UnitHelper.ParseUnit(p.UncertaintyParameter5),
                        UncertaintyParameter6 = UnitHelper.RemoveUnit(p.UncertaintyParameter6),
                        UncertaintyParameter6Unit = UnitHelper.ParseUnit(p.UncertaintyParameter6),
                        UncertaintyParameter7 = UnitHelper.RemoveUnit(p.UncertaintyParameter7),
                        UncertaintyParameter7Unit = UnitHelper.ParseUnit(p.UncertaintyParameter7),
                        UncertaintyParameter8 = UnitHelper.RemoveUnit(p.UncertaintyParameter8),
                        UncertaintyParameter8Unit = UnitHelper.ParseUnit(p.UncertaintyParameter8),
                        UncertaintyParameter9 = UnitHelper.RemoveUnit(p.UncertaintyParameter9),
                        UncertaintyParameter9Unit = UnitHelper.ParseUnit(p.UncertaintyParameter9),
                        UncertaintyParameter10 = UnitHelper.RemoveUnit(p.UncertaintyParameter10),
                        UncertaintyParameter10Unit = UnitHelper.ParseUnit(p.UncertaintyParameter10),

                        Modifier1 = UnitHelper.RemoveUnit(p.Modifier1),
                        Modifier1Unit = UnitHelper.ParseUnit(p.Modifier1),
                        Modifier2 = UnitHelper.RemoveUnit(p.Modifier2),
                        Modifier2Unit = UnitHelper.ParseUnit(p.Modifier2),

                        S1 = UnitHelper.RemoveUnit(p.S1),
                        S1Unit = UnitHelper.ParseUnit(p.S1),
                        S2 = UnitHelper.RemoveUnit(p.S2),
                        S2Unit = UnitHelper.ParseUnit(p.S2),

                        Tolerance = UnitHelper.RemoveUnit(p.Tolerance),
                        ToleranceUnit = UnitHelper.ParseUnit(p.Tolerance),
                        TolerancePositive = UnitHelper.RemoveUnit(p.TolerancePositive),
                        TolerancePositiveUnit = UnitHelper.ParseUnit(p.TolerancePositive),
                        ToleranceNegative = UnitHelper.RemoveUnit(p.ToleranceNegative),
                        ToleranceNegativeUnit = UnitHelper.ParseUnit(p.ToleranceNegative),

                        ReferenceTolerance = UnitHelper.RemoveUnit(p.ReferenceTolerance),
                        ReferenceToleranceUnit = UnitHelper.ParseUnit(p.ReferenceTolerance),

                        Error = UnitHelper.RemoveUnit(p.Error),
                        ErrorUnit = UnitHelper.ParseUnit(p.Error),

                        ToleranceError = UnitHelper.RemoveUnit(p.ToleranceError),
                        ToleranceErrorUnit = UnitHelper.ParseUnit(p.ToleranceError),

                        ReadingErrorPercent = UnitHelper.RemoveUnit(p.ReadingErrorPercent),
                        ReadingErrorPercentUnit = UnitHelper.ParseUnit(p.ReadingErrorPercent),

                        ReadingErrorReferencePercent = UnitHelper.RemoveUnit(p.ReadingErrorReferencePercent),
                        ReadingErrorReferencePercentUnit = UnitHelper.ParseUnit(p.ReadingErrorReferencePercent),

                        FullScaleErrorPercent = UnitHelper.RemoveUnit(p.FullScaleErrorPercent),
                        FullScaleErrorPercentUnit = UnitHelper.ParseUnit(p.FullScaleErrorPercent),

                        FullScaleErrorReferencePercent = UnitHelper.RemoveUnit(p.FullScaleErrorReferencePercent),
                        FullScaleErrorReferencePercentUnit = UnitHelper.ParseUnit(p.FullScaleErrorReferencePercent),

                        SetErrorPercent = UnitHelper.RemoveUnit(p.SetErrorPercent),
                        SetErrorPercentUnit = UnitHelper.ParseUnit(p.SetErrorPercent),

                        SetFullScaleErrorPercent = UnitHelper.RemoveUnit(p.SetFullScaleErrorPercent),
                        SetFullScaleErrorPercentUnit = UnitHelper.ParseUnit(p.SetFullScaleErrorPercent),

                        ToleranceErrorPercent = UnitHelper.RemoveUnit(p.ToleranceErrorPercent),
                        ToleranceErrorPercentUnit = UnitHelper.ParseUnit(p.ToleranceErrorPercent),

                        MinimumDUT = UnitHelper.RemoveUnit(p.MinimumUUT),
                        MinimumDUTUnit = UnitHelper.ParseUnit(p.MinimumUUT),

                        MaximumDUT = UnitHelper.RemoveUnit(p.MaximumUUT),
                        MaximumDUTUnit = UnitHelper.ParseUnit(p.MaximumUUT),

                        MinimumReference = UnitHelper.RemoveUnit(p.MinimumReference),
                        MinimumReferenceUnit = UnitHelper.ParseUnit(p.MinimumReference),

                        MaximumReference = UnitHelper.RemoveUnit(p.MaximumReference),
                        MaximumReferenceUnit = UnitHelper.ParseUnit(p.MaximumReference),

                        DUTStandardDeviation = UnitHelper.RemoveUnit(p.UUTStandardDeviation),
                        DUTStandardDeviationUnit = UnitHelper.ParseUnit(p.UUTStandardDeviation),

                        DUTRawStandardDeviation = UnitHelper.RemoveUnit(p.UUTRawStandardDeviation),
                        DUTRawStandardDeviationUnit = UnitHelper.ParseUnit(p.UUTRawStandardDeviation),

                        ReferenceStandardDeviation = UnitHelper.RemoveUnit(p.ReferenceStandardDeviation),
                        ReferenceStandardDeviationUnit = UnitHelper.ParseUnit(p.ReferenceStandardDeviation),

                        Reference2StandardDeviation = UnitHelper.RemoveUnit(p.Reference2StandardDeviation),
                        Reference2StandardDeviationUnit = UnitHelper.ParseUnit(p.Reference2StandardDeviation),

                        ReferenceRawStandardDeviation = UnitHelper.RemoveUnit(p.ReferenceRawStandardDeviation),
                        ReferenceRawStandardDeviationUnit = UnitHelper.ParseUnit(p.ReferenceRawStandardDeviation),

                        ReferenceRaw2StandardDeviation = UnitHelper.RemoveUnit(p.ReferenceRaw2StandardDeviation),
                        ReferenceRaw2StandardDeviationUnit = UnitHelper.ParseUnit(p.ReferenceRaw2StandardDeviation),

                        SampleRate = UnitHelper.RemoveUnit(p.SampleRate),
                        SampleRateUnit = UnitHelper.ParseUnit(p.SampleRate),

                        GuardbandMethod = p.cGuardBandMethod?.Trim(),
                        UncertaintyMethod = p.cUncertaintyMethod?.Trim(),

                        CoverageFactor = p.nCoverageFactor.HasValue ? p.nCoverageFactor.Value.ToString() : null,
                        SystemCoverageFactor = p.nSystemCoverageFactor.HasValue ? p.nSystemCoverageFactor.Value.ToString() : null,
                        ConfidenceLevel = p.nConfidenceLevel.HasValue ? p.nConfidenceLevel.Value.ToString() : null,
                        StudentsT = p.cStudentsT?.Trim(),

                        Sensitivity1 = p.cSensitivity1?.Trim(),
                        Sensitivity2 = p.cSensitivity2?.Trim(),
                        Sensitivity3 = p.cSensitivity3?.Trim(),
                        Sensitivity4 = p.cSensitivity4?.Trim(),
                        Sensitivity5 = p.cSensitivity5?.Trim(),
                        Sensitivity6 = p.cSensitivity6?.Trim(),
                        Sensitivity7 = p.cSensitivity7?.Trim(),
                        Sensitivity8 = p.cSensitivity8?.Trim(),
                        Sensitivity9 = p.cSensitivity9?.Trim(),
                        Sensitivity10 = p.cSensitivity10?.Trim(),

                        DegreesOfFreedom1 = p.cDegreesOfFreedom1?.Trim(),
                        DegreesOfFreedom2 = p.cDegreesOfFreedom2?.Trim(),
                        DegreesOfFreedom3 = p.cDegreesOfFreedom3?.Trim(),
                        DegreesOfFreedom4 = p.cDegreesOfFreedom4?.Trim(),
                        DegreesOfFreedom5 = p.cDegreesOfFreedom5?.Trim(),
                        DegreesOfFreedom6 = p.cDegreesOfFreedom6?.Trim(),
                        DegreesOfFreedom7 = p.cDegreesOfFreedom7?.Trim(),
                        DegreesOfFreedom8 = p.cDegreesOfFreedom8?.Trim(),
                        DegreesOfFreedom9 = p.cDegreesOfFreedom9?.Trim(),
                        DegreesOfFreedom10 = p.cDegreesOfFreedom10?.Trim(),
                        EquilibrationParameters = p.cEquilibrationParameters?.Trim(),
                        StudentsTFlag = Convert.ToBoolean(p.lStudentsT ?? 0),
                        DominantFlag = Convert.ToBoolean(p.lDominant ?? 0),
                        WelchSatterthwaiteFlag = Convert.ToBoolean(p.lWelchSatterthwaite ?? 0),
                        CorrectionFlag = Convert.ToBoolean(p.lField001),
                        MeasurementFlag = Convert.ToBoolean(p.lField002),
                        WsFlag = Convert.ToBoolean(p.lField003),
                        ToleranceReference = p.cToleranceReference,

                        DegFree = p.cField001?.Trim(),
                        Dpf = p.cField002?.Trim(),
                        DpfPolarity = p.cField003?.Trim(),
                        ModSource = p.cField004?.Trim(),
                        Polarity = p.cField005?.Trim(),
                        RtdType = p.cField006?.Trim(),
                        Sense = p.cField007?.Trim(),
                        TcType = p.cField008?.Trim(),
                        TestStep = p.cField009?.Trim(),
                        TestStep2 = p.cField010?.Trim(),
                        sTur = p.cField011?.Trim(),
                        Video = p.cField012?.Trim(),
                        Wave1 = p.cField013?.Trim(),
                        Wave2 = p.cField014?.Trim(),

                        NumberOfSamplesReference = p.nNumberOfSamplesReference.HasValue ? p.nNumberOfSamplesReference.Value.ToString() : null,
                        NumberOfSamplesDUT = p.nNumberOfSamplesUUT.HasValue ? p.nNumberOfSamplesUUT.Value.ToString() : null,
                        NumberOfSamplesDiscarded = p.nNumberOfSamplesDiscarded.HasValue ? p.nNumberOfSamplesDiscarded.Value.ToString() : null,
                        ChiSquared = p.nChiSquared.HasValue ? p.nChiSquared.Value.ToString() : null,

                        Noisy = Convert.ToBoolean(p.lNoisy ?? 0),
                        Reliable = Convert.ToBoolean(p.lReliable ?? 0)
                    }).ToList();

                // An empty function result, whether the key is unknown or simply has no points,
                // becomes INVALID_RESULT_KEY, matching the shorter listing.
                if (items.Count == 0)
                {
                    // The message stays empty, as in every invalid-key response of this
                    // controller.
                    return ResponseHelper.CreateResponse(Request, Api.ErrorCode.INVALID_RESULT_KEY, "");
                }

                // Sorting happens after the whole projection, so every row is split into value and
                // unit before ordering; the order returned by the SQL function only decides ties
                // between equal Ordinal values.
                return ResponseHelper.CreateResponse(Request, items.OrderBy(x => x.Ordinal).ToList());
            }
            catch (Exception ex)
            {
                // The exception object itself goes to the log, while the client sees only its
                // message.
                ApiLogger.Log(ex);
                // Reported under SQL_ERROR whether the SQL call, materialization or a UnitHelper
                // call failed.
                return ResponseHelper.CreateResponse(Request, Api.ErrorCode.SQL_ERROR, ex.Message);
            }
        }

        //Clean up resources
        protected override void Dispose(bool disposing)
        {
            // Only a call with disposing true releases the context; a call with false comes from
            // finalization, when the context may already be finalized itself.
            if (disposing)
            {
                // Releases the context shared by both actions, including its database connection;
                // entities loaded through it should not be used after this point.
                db.Dispose();
            }
            // The base call runs in either case so ApiController can release its own resources.
            base.Dispose(disposing);
        }
    }
}
