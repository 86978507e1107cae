/*
 * Serves two read-only HTTP GET endpoints of version 5.0 of the point API, each returning the
 * calibration points stored for one work order result. Both actions run the same sequence: log the
 * call, validate the authorization token in the request headers against the instance serial
 * number, parse the route value as a GUID, query the shared database context, then reply with the
 * points sorted by ordinal or with an error code. The short listing projects MetConnectResults
 * rows straight into PointsV6DTO inside the database query. The full listing runs a SQL function
 * and maps each returned row in memory into PointsFullV2DTO, splitting combined value-and-unit
 * columns through UnitHelper. The context field is used by both actions and released when the
 * controller is disposed.
 */
namespace MetConnect.Controllers.v5
{
    using Asp.Versioning;
    using Selmetra.Calibration;
    using Selmetra.Calibration.Api;
    using Selmetra.Calibration.Api.Helpers;
    using Selmetra.Calibration.Api.Models;
    using Selmetra.Calibration.Api.Models.DTOs;
    using Selmetra.Calibration.Api.Models.Views;
    using Selmetra.Calibration.Logger;
    using MetConnect.Helpers;
    using MetConnect.Models;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Web.Http;

    /// <summary>
    /// The version attribute and the route prefix work together. The {version:apiVersion} segment
    /// carries the requested version, so a call such as GET
    /// api/v5/point/byworkorderresultuid/{guid} is routed to this controller.
    /// </summary>
    [ApiVersion("5.0")]
    [RoutePrefix("api/v{version:apiVersion}/point")]
    public class PointController : ApiController
    {
        /// <summary>
        /// One database context is created with each controller instance and used by both actions.
        /// Web API creates a controller per request, so this context is not shared between
        /// requests. It is released in Dispose below, so any new action that uses it must run
        /// before the controller is disposed.
        /// </summary>
        private readonly MetConnectContext db = new MetConnectContext();

        /// <summary>
        ///  RESULT MUST HAVE BEEN PREVIOUSLY CHECKED-IN BY SAME POINT(S) API/DLL
        /// Gets a list of points info as RESULT model from a Work Order Result UID
        /// </summary>
        /// <param name="workorderResultUID">the Work Order Result UID as a guid</param>
        /// <returns>A list of points info as RESULT model for each point in the Work Order Result</returns>
        [Route("byworkorderresultuid/{workorderresultuid}")]
        [HttpGet]
        public HttpResponseMessage ListPointsByWorkorderResultUid(string workorderResultUID)
        {
            // The action name is logged at Info level and the raw route value at Fine level. The
            // raw value is logged before it is parsed, so malformed identifiers also show up in
            // the log.
            ApiLogger.Log("ListPointsByWorkorderResultUid", LogMessageVerbosity.Info);
            ApiLogger.Log(("  Id: " + workorderResultUID), LogMessageVerbosity.Fine);

            /* req header */
            ErrorCode errorCode = default(ErrorCode);
            // The authorization helper fills errorCode and errorMessage through out parameters.
            // When validation fails, the response is built from exactly what the helper reported.
            string errorMessage = null;
            // This try block covers only the token check. Any exception thrown while reading the
            // headers or the instance serial number becomes a ServerError carrying the exception
            // message, and the database is never touched.
            try
            {
                // The token in the request headers is checked against
                // Authentication.Instance.SerialNumber. Only a true result lets the request
                // continue to parameter parsing.
                if (!AuthorizationHelper.ValidateAuthorizationToken(Request.Headers, Authentication.Instance.SerialNumber, out errorCode, out errorMessage))
                {
                    return ResponseHelper.CreateResponse(Request, errorCode, errorMessage);
                }
            }
            catch (Exception e)
            {
                ApiLogger.Log(e);
                return ResponseHelper.CreateResponse(Request, ErrorCode.ServerError, e.Message);
            }

            /* req params */
            System.Guid resultGuid;
            // The route value must parse as a GUID before any query runs. Guid.TryParse accepts
            // the usual formats, with or without hyphens or braces. Input such as "abc" fails here
            // and returns InvalidResult with an empty message.
            if (!System.Guid.TryParse(workorderResultUID, out resultGuid))
            {
                return ResponseHelper.CreateResponse(Request, ErrorCode.InvalidResult, "");
            }

            // A second try block wraps the query and the response building. A database failure is
            // logged and turned into a ServerError response instead of escaping the action.
            try
            {
                // Where and Select are translated by the query provider into a single SQL
                // statement, and ToList runs it. Only the listed columns are read, and each
                // PointsV6DTO is filled field for field from the MetConnectResults row. Ordinal is
                // renamed to PointOrdinal, PointKey to PointUID, and ResultKey to
                // WorkOrderResultUID.
                List<PointsV6DTO> models = db.MetConnectResults.Where(x => x.ResultKey == resultGuid)
                    .Select(p => new PointsV6DTO
                    {
                        Description = p.Description,
                        Error = p.Error,
                        ErrorUnit = p.ErrorUnit,
                        ExpandedUncertainty = p.ExpandedUncertainty,
                        ExpandedUncertaintyUnit = p.ExpandedUncertaintyUnit,
                        GuardbandUpperLimit = p.GuardbandUpperLimit,
                        GuardbandUpperLimitUnit = p.GuardbandUpperLimitUnit,
                        GuardbandLowerLimit = p.GuardbandLowerLimit,
                        GuardbandLowerLimitUnit = p.GuardbandLowerLimitUnit,
                        PointOrdinal = p.Ordinal,
                        PointUID = p.PointKey,
                        CardinalPoint = p.CardinalPoint,
                        CardinalPointUnit = p.CardinalPointUnit,
                        Dut = p.Dut,
                        DutUnit = p.DutUnit,
                        Reference = p.Reference,
                        ReferenceUnit = p.ReferenceUnit,
                        Remarks = p.Remarks,
                        WorkOrderResultUID = p.ResultKey,
                        PointPassFail = p.PointPassFail,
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

                // No matching rows gives InvalidResult, the same code a malformed GUID produces. A
                // caller therefore cannot tell an unknown result from a bad identifier.
                if (!models.Any())
                {
                    return ResponseHelper.CreateResponse(Request, ErrorCode.InvalidResult, "");
                }
                else
                {
                    // Sorting happens in memory after the query. LINQ OrderBy is stable, so points
                    // that share an ordinal keep the order the database returned them in. For
                    // example, ordinals 3, 1, 2 come back as 1, 2, 3.
                    return ResponseHelper.CreateResponse(Request, models.OrderBy(x => x.PointOrdinal).ToList());
                }

            }
            catch (Exception e)
            {
                ApiLogger.Log(e);
                return ResponseHelper.CreateResponse(Request, ErrorCode.ServerError, e.Message);
            }
        }

        /// <summary>
        /// RESULT MUST HAVE BEEN PREVIOUSLY CHECKED-IN BY SAME POINT(S) API/DLL
        /// Gets a list of full points info as RESULT model from a Work Order Result UID
        /// </summary>
        /// <param name="workorderResultUID">the Work Order Result UID as a guid</param>
        /// <returns>A list of full points info as RESULT model for each point in the Work Order Result</returns>
        [Route("fulldatabyworkorderresultuid/{workorderresultuid}")]
        [HttpGet]
        public HttpResponseMessage ListFullDataByWorkorderResultUid(string workorderResultUID)
        {
            // Logging, the token check and the GUID parsing below repeat the first action step for
            // step. A change to the request checks has to be made in both places.
            ApiLogger.Log("ListFullDataByWorkorderResultUid", LogMessageVerbosity.Info);
            ApiLogger.Log(("  Id: " + workorderResultUID), LogMessageVerbosity.Fine);

            /* req header */
            ErrorCode errorCode = default(ErrorCode);
            // As in the first action, errorMessage is only filled by the authorization helper when
            // validation runs.
            string errorMessage = null;
            try
            {
                // The same header token check against the instance serial number guards this
                // action. A false result returns the helper's own code and message.
                if (!AuthorizationHelper.ValidateAuthorizationToken(Request.Headers, Authentication.Instance.SerialNumber, out errorCode, out errorMessage))
                {
                    return ResponseHelper.CreateResponse(Request, errorCode, errorMessage);
                }
            }
            catch (Exception e)
            {
                ApiLogger.Log(e);
                return ResponseHelper.CreateResponse(Request, ErrorCode.ServerError, e.Message);
            }

            /* req params */
            System.Guid resultGuid;
            // An unparsable identifier returns InvalidResult before the SQL function is called.
            if (!System.Guid.TryParse(workorderResultUID, out resultGuid))
            {
                return ResponseHelper.CreateResponse(Request, ErrorCode.InvalidResult, "");
            }

            // Everything from the SQL call through the row mapping and sorting is inside this
            // block. An exception thrown while converting any one row fails the whole request with
            // ServerError, not just that point.
            try
            {
                // The statement selects from the function udf_GetMETCAL_Results_FullData, called
                // with the GUID bound as parameter @p0. The value is bound, not pasted into the
                // SQL text. Guid.ToString gives the 36-character hyphenated form. The returned
                // columns are mapped by name onto the MetConnectFullResults entity type, and
                // ToList runs the query at once.
                var dbPointModels =
                    db.MetConnectFullResults.SqlQuery("SELECT * FROM udf_GetMETCAL_Results_FullData(@p0)", resultGuid.ToString()).ToList();

                // The rows are already in memory here, so this Select runs as plain C#. That
                // allows calls to UnitHelper and Convert, which could not be translated into SQL.
                // Each row produces exactly one PointsFullV2DTO.
                List<PointsFullV2DTO> models = dbPointModels.Select(p =>
                {
                    PointsFullV2DTO retval = new PointsFullV2DTO();
                    // The result identifier comes from the parsed request GUID, not from a column
                    // of the row.
                    retval.WorkOrderResultUID = resultGuid;
                    retval.PointUID = p.nPointUID;
                    retval.PointOrdinal = p.nPointOrdinal;
                    retval.PointDateTime = p.tPointDateTime;
                    // Null-conditional Trim keeps a null column as null and strips padding
                    // otherwise. For example, "AC V   " becomes "AC V".
                    retval.PointLabel = p.cPointLabel?.Trim();
                    retval.PointStatusFlags = p.cPointStatusFlags?.Trim();
                    retval.PointPassFail = p.cPointPassFailStatus?.Trim();
                    retval.FSC = p.cFunctionSelectCode?.Trim();
                    retval.PointDescription = p.cPointDescription?.Trim();
                    retval.Remarks = p.cRemarks?.Trim();
                    retval.OverrideRemarks = p.cOverrideRemarks?.Trim();
                    retval.Designation = p.cDesignation?.Trim();
                    retval.TagId = p.cTagId?.Trim();
                    // A present number is turned into text with ToString, which uses the current
                    // culture's format. A missing one stays null rather than becoming an empty
                    // string. Claim below follows the same rule.
                    retval.SetTime = p.nSetTime != null ? p.nSetTime.ToString() : null;
                    retval.Condition = p.cCondition?.Trim();
                    retval.Claim = p.nClaim != null ? p.nClaim.ToString() : null;

                    // These five flag columns are passed to Convert.ToBoolean without a null
                    // default, unlike the nullable flags further down.
                    retval.Accredited = System.Convert.ToBoolean(p.lAccredited);
                    retval.Printed = System.Convert.ToBoolean(p.lPrinted);
                    retval.DUTIsFixed = System.Convert.ToBoolean(p.lUUTIsFixed);
                    retval.Override = System.Convert.ToBoolean(p.lOverride);
                    retval.Header = System.Convert.ToBoolean(p.lHeader);


                    // Each combined source column is passed to both helpers. The RemoveUnit result
                    // goes into the value property and the ParseUnit result into the matching Unit
                    // property. Every pair in this block follows that pattern, and each member of
                    // a pair must read the same source column.
                    retval.Dut = UnitHelper.RemoveUnit(p.UUT);
                    retval.DutUnit = UnitHelper.ParseUnit(p.UUT);
                    retval.Reference = UnitHelper.RemoveUnit(p.Reference);
                    retval.ReferenceUnit = UnitHelper.ParseUnit(p.Reference);
                    retval.CardinalPoint = UnitHelper.RemoveUnit(p.CardinalPoint);
                    retval.CardinalPointUnit = UnitHelper.ParseUnit(p.CardinalPoint);
                    retval.Correction = UnitHelper.RemoveUnit(p.Correction);
                    retval.CorrectionUnit = UnitHelper.ParseUnit(p.Correction);
                    // Columns named with UUT in the result row are exposed under DUT names in the
                    // DTO, here the range. The same renaming applies to the minimum, maximum and
                    // standard deviation columns further down.
                    retval.DUTRange = UnitHelper.RemoveUnit(p.UUTRange);
                    retval.DUTRangeUnit = UnitHelper.ParseUnit(p.UUTRange);
                    retval.SystemAccuracy = UnitHelper.RemoveUnit(p.SystemAccuracy);
                    retval.SystemAccuracyUnit = UnitHelper.ParseUnit(p.SystemAccuracy);
                    // The generic columns Field001 through Field029 are given meaning only by this
                    // mapping. Field001 becomes AmDepth, Field002 becomes Ampl1, and so on.
                    // Reordering or renumbering any line silently moves data into the wrong
                    // property.
                    retval.AmDepth = UnitHelper.RemoveUnit(p.Field001);
                    retval.AmDepthUnit = UnitHelper.ParseUnit(p.Field001);
                    retval.Ampl1 = UnitHelper.RemoveUnit(p.Field002);
                    retval.Ampl1Unit = UnitHelper.ParseUnit(p.Field002);
                    retval.Ampl2 = UnitHelper.RemoveUnit(p.Field003);
                    retval.Ampl2Unit = UnitHelper.ParseUnit(p.Field003);
                    retval.CorrectionUncertainty = UnitHelper.RemoveUnit(p.Field004);
                    retval.CorrectionUncertaintyUnit = UnitHelper.ParseUnit(p.Field004);
                    retval.DcOffset = UnitHelper.RemoveUnit(p.Field005);
                    retval.DcOffsetUnit = UnitHelper.ParseUnit(p.Field005);
                    retval.Deviation = UnitHelper.RemoveUnit(p.Field006);
                    retval.DeviationUnit = UnitHelper.ParseUnit(p.Field006);
                    retval.DutyCycle = UnitHelper.RemoveUnit(p.Field007);
                    retval.DutyCycleUnit = UnitHelper.ParseUnit(p.Field007);
                    retval.ExpectedValue = UnitHelper.RemoveUnit(p.Field008);
                    retval.ExpectedValueUnit = UnitHelper.ParseUnit(p.Field008);
                    retval.Fall = UnitHelper.RemoveUnit(p.Field009);
                    retval.FallUnit = UnitHelper.ParseUnit(p.Field009);
                    retval.FixedQuantity = UnitHelper.RemoveUnit(p.Field010);
                    retval.FixedQuantityUnit = UnitHelper.ParseUnit(p.Field010);
                    retval.FmDev = UnitHelper.RemoveUnit(p.Field011);
                    retval.FmDevUnit = UnitHelper.ParseUnit(p.Field011);
                    retval.Freq1 = UnitHelper.RemoveUnit(p.Field012);
                    retval.Freq1Unit = UnitHelper.ParseUnit(p.Field012);
                    retval.Freq2 = UnitHelper.RemoveUnit(p.Field013);
                    retval.Freq2Unit = UnitHelper.ParseUnit(p.Field013);
                    retval.IImped = UnitHelper.RemoveUnit(p.Field014);
                    retval.IImpedUnit = UnitHelper.ParseUnit(p.Field014);
                    retval.Nominal = UnitHelper.RemoveUnit(p.Field015);
                    retval.NominalUnit = UnitHelper.ParseUnit(p.Field015);
                    retval.OImped1 = UnitHelper.RemoveUnit(p.Field016);
                    retval.OImped1Unit = UnitHelper.ParseUnit(p.Field016);
                    retval.OImped2 = UnitHelper.RemoveUnit(p.Field017);
                    retval.OImped2Unit = UnitHelper.ParseUnit(p.Field017);
                    retval.Per1 = UnitHelper.RemoveUnit(p.Field018);
                    retval.Per1Unit = UnitHelper.ParseUnit(p.Field018);
                    retval.Per2 = UnitHelper.RemoveUnit(p.Field019);
                    retval.Per2Unit = UnitHelper.ParseUnit(p.Field019);
                    retval.Phase = UnitHelper.RemoveUnit(p.Field020);
                    retval.PhaseUnit = UnitHelper.ParseUnit(p.Field020);
                    retval.PhaseDev = UnitHelper.RemoveUnit(p.Field021);
                    retval.PhaseDevUnit = UnitHelper.ParseUnit(p.Field021);
                    retval.Power = UnitHelper.RemoveUnit(p.Field022);
                    retval.PowerUnit = UnitHelper.ParseUnit(p.Field022);
                    retval.PulseWidth = UnitHelper.RemoveUnit(p.Field023);
                    retval.PulseWidthUnit = UnitHelper.ParseUnit(p.Field023);
                    retval.Rise = UnitHelper.RemoveUnit(p.Field024);
                    retval.RiseUnit = UnitHelper.ParseUnit(p.Field024);
                    retval.RtdNomRes = UnitHelper.RemoveUnit(p.Field025);
                    retval.RtdNomResUnit = UnitHelper.ParseUnit(p.Field025);
                    retval.TriggerSkew = UnitHelper.RemoveUnit(p.Field026);
                    retval.TriggerSkewUnit = UnitHelper.ParseUnit(p.Field026);
                    retval.DUTInd = UnitHelper.RemoveUnit(p.Field027);
                    retval.DUTIndUnit = UnitHelper.ParseUnit(p.Field027);
                    retval.DutResolution = UnitHelper.RemoveUnit(p.Field028);
                    retval.DutResolutionUnit = UnitHelper.ParseUnit(p.Field028);
                    retval.VariableQuantity = UnitHelper.RemoveUnit(p.Field029);
                    retval.VariableQuantityUnit = UnitHelper.ParseUnit(p.Field029);
                    // Field030 is copied unchanged into TUR, with no value and unit split, unlike
                    // the numbered fields before it.
                    retval.TUR = p.Field030;
                    // The source columns GuardBandLower and GuardBandUpper differ in
                    // capitalization from the DTO's Guardband properties. Only the entity's own
                    // spelling compiles here.
                    retval.GuardbandLowerLimit = UnitHelper.RemoveUnit(p.GuardBandLower);
                    retval.GuardbandLowerLimitUnit = UnitHelper.ParseUnit(p.GuardBandLower);
                    retval.GuardbandUpperLimit = UnitHelper.RemoveUnit(p.GuardBandUpper);
                    retval.GuardbandUpperLimitUnit = UnitHelper.ParseUnit(p.GuardBandUpper);
                    retval.Uncertainty = UnitHelper.RemoveUnit(p.Uncertainty);
                    retval.UncertaintyUnit = UnitHelper.ParseUnit(p.Uncertainty);
                    // The DTO calls this ExpandedUncertainty, while the source column is
                    // UncertaintyExpanded. The dominant and standard uncertainties below are
                    // reversed in the same way.
                    retval.ExpandedUncertainty = UnitHelper.RemoveUnit(p.UncertaintyExpanded);
                    retval.ExpandedUncertaintyUnit = UnitHelper.ParseUnit(p.UncertaintyExpanded);
                    retval.DominantUncertainty = UnitHelper.RemoveUnit(p.UncertaintyDominant);
                    retval.DominantUncertaintyUnit = UnitHelper.ParseUnit(p.UncertaintyDominant);
                    retval.StandardUncertainty = UnitHelper.RemoveUnit(p.UncertaintyStandard);
                    retval.StandardUncertaintyUnit = UnitHelper.ParseUnit(p.UncertaintyStandard);
                    // The limit columns use the upper-case names LOWER_LIMIT and UPPER_LIMIT in
                    // the result row, and are split into value and unit like the others.
                    retval.LowerLimit = UnitHelper.RemoveUnit(p.LOWER_LIMIT);
                    retval.LowerLimitUnit = UnitHelper.ParseUnit(p.LOWER_LIMIT);
                    retval.UpperLimit = UnitHelper.RemoveUnit(p.UPPER_LIMIT);
                    retval.UpperLimitUnit = UnitHelper.ParseUnit(p.UPPER_LIMIT);
                    // The ten uncertainty parameters map one to one by number. Parameter 1 feeds
                    // UncertaintyParameter1 and its unit, and parameter 10 feeds
                    // UncertaintyParameter10.
                    retval.UncertaintyParameter1 = UnitHelper.RemoveUnit(p.UncertaintyParameter1);
                    retval.UncertaintyParameter1Unit = UnitHelper.ParseUnit(p.UncertaintyParameter1);
                    retval.UncertaintyParameter2 = UnitHelper.RemoveUnit(p.UncertaintyParameter2);
                    retval.UncertaintyParameter2Unit = UnitHelper.ParseUnit(p.UncertaintyParameter2);
                    retval.UncertaintyParameter3 = UnitHelper.RemoveUnit(p.UncertaintyParameter3);
                    retval.UncertaintyParameter3Unit = UnitHelper.ParseUnit(p.UncertaintyParameter3);
                    retval.UncertaintyParameter4 = UnitHelper.RemoveUnit(p.UncertaintyParameter4);
                    retval.UncertaintyParameter4Unit = UnitHelper.ParseUnit(p.UncertaintyParameter4);
                    retval.UncertaintyParameter5 = UnitHelper.RemoveUnit(p.UncertaintyParameter5);
                    retval.UncertaintyParameter5Unit = UnitHelper.ParseUnit(p.UncertaintyParameter5);
                    retval.UncertaintyParameter6 = UnitHelper.RemoveUnit(p.UncertaintyParameter6);
                    retval.UncertaintyParameter6Unit = UnitHelper.ParseUnit(p.UncertaintyParameter6);
                    retval.UncertaintyParameter7 = UnitHelper.RemoveUnit(p.UncertaintyParameter7);
                    retval.UncertaintyParameter7Unit = UnitHelper.ParseUnit(p.UncertaintyParameter7);
                    retval.UncertaintyParameter8 = UnitHelper.RemoveUnit(p.UncertaintyParameter8);
                    retval.UncertaintyParameter8Unit = UnitHelper.ParseUnit(p.UncertaintyParameter8);
                    retval.UncertaintyParameter9 = UnitHelper.RemoveUnit(p.UncertaintyParameter9);
                    retval.UncertaintyParameter9Unit = UnitHelper.ParseUnit(p.UncertaintyParameter9);
                    retval.UncertaintyParameter10 = UnitHelper.RemoveUnit(p.UncertaintyParameter10);
                    retval.UncertaintyParameter10Unit = UnitHelper.ParseUnit(p.UncertaintyParameter10);
                    retval.Modifier1 = UnitHelper.RemoveUnit(p.Modifier1);
                    retval.Modifier1Unit = UnitHelper.ParseUnit(p.Modifier1);
                    retval.Modifier2 = UnitHelper.RemoveUnit(p.Modifier2);
                    retval.Modifier2Unit = UnitHelper.ParseUnit(p.Modifier2);
                    retval.S1 = UnitHelper.RemoveUnit(p.S1);
                    retval.S1Unit = UnitHelper.ParseUnit(p.S1);
                    retval.S2 = UnitHelper.RemoveUnit(p.S2);
                    retval.S2Unit = UnitHelper.ParseUnit(p.S2);
                    retval.Tolerance = UnitHelper.RemoveUnit(p.Tolerance);
                    retval.ToleranceUnit = UnitHelper.ParseUnit(p.Tolerance);
                    retval.TolerancePositive = UnitHelper.RemoveUnit(p.TolerancePositive);
                    retval.TolerancePositiveUnit = UnitHelper.ParseUnit(p.TolerancePositive);
                    retval.ToleranceNegative = UnitHelper.RemoveUnit(p.ToleranceNegative);
                    retval.ToleranceNegativeUnit = UnitHelper.ParseUnit(p.ToleranceNegative);
                    retval.ReferenceTolerance = UnitHelper.RemoveUnit(p.ReferenceTolerance);
                    retval.ReferenceToleranceUnit = UnitHelper.ParseUnit(p.ReferenceTolerance);
                    retval.Error = UnitHelper.RemoveUnit(p.Error);
                    retval.ErrorUnit = UnitHelper.ParseUnit(p.Error);
                    retval.ToleranceError = UnitHelper.RemoveUnit(p.ToleranceError);
                    retval.ToleranceErrorUnit = UnitHelper.ParseUnit(p.ToleranceError);
                    // The percentage columns are split like all the others, so any unit text they
                    // carry lands in the matching Unit property.
                    retval.ReadingErrorPercent = UnitHelper.RemoveUnit(p.ReadingErrorPercent);
                    retval.ReadingErrorPercentUnit = UnitHelper.ParseUnit(p.ReadingErrorPercent);
                    retval.ReadingErrorReferencePercent = UnitHelper.RemoveUnit(p.ReadingErrorReferencePercent);
                    retval.ReadingErrorReferencePercentUnit = UnitHelper.ParseUnit(p.ReadingErrorReferencePercent);
                    retval.FullScaleErrorPercent = UnitHelper.RemoveUnit(p.FullScaleErrorPercent);
                    retval.FullScaleErrorPercentUnit = UnitHelper.ParseUnit(p.FullScaleErrorPercent);
                    retval.FullScaleErrorReferencePercent = UnitHelper.RemoveUnit(p.FullScaleErrorReferencePercent);
                    retval.FullScaleErrorReferencePercentUnit = UnitHelper.ParseUnit(p.FullScaleErrorReferencePercent);
                    retval.SetErrorPercent = UnitHelper.RemoveUnit(p.SetErrorPercent);
                    retval.SetErrorPercentUnit = UnitHelper.ParseUnit(p.SetErrorPercent);
                    retval.SetFullScaleErrorPercent = UnitHelper.RemoveUnit(p.SetFullScaleErrorPercent);
                    retval.SetFullScaleErrorPercentUnit = UnitHelper.ParseUnit(p.SetFullScaleErrorPercent);
                    retval.ToleranceErrorPercent = UnitHelper.RemoveUnit(p.ToleranceErrorPercent);
                    retval.ToleranceErrorPercentUnit = UnitHelper.ParseUnit(p.ToleranceErrorPercent);
                    retval.MinimumDUT = UnitHelper.RemoveUnit(p.MinimumUUT);
                    retval.MinimumDUTUnit = UnitHelper.ParseUnit(p.MinimumUUT);
                    retval.MaximumDUT = UnitHelper.RemoveUnit(p.MaximumUUT);
                    retval.MaximumDUTUnit = UnitHelper.ParseUnit(p.MaximumUUT);
                    retval.MinimumReference = UnitHelper.RemoveUnit(p.MinimumReference);
                    retval.MinimumReferenceUnit = UnitHelper.ParseUnit(p.MinimumReference);
                    retval.MaximumReference = UnitHelper.RemoveUnit(p.MaximumReference);
                    retval.MaximumReferenceUnit = UnitHelper.ParseUnit(p.MaximumReference);
                    retval.DUTStandardDeviation = UnitHelper.RemoveUnit(p.UUTStandardDeviation);
                    retval.DUTStandardDeviationUnit = UnitHelper.ParseUnit(p.UUTStandardDeviation);
                    retval.DUTRawStandardDeviation = UnitHelper.RemoveUnit(p.UUTRawStandardDeviation);
                    retval.DUTRawStandardDeviationUnit = UnitHelper.ParseUnit(p.UUTRawStandardDeviation);
                    retval.ReferenceStandardDeviation = UnitHelper.RemoveUnit(p.ReferenceStandardDeviation);
                    retval.ReferenceStandardDeviationUnit = UnitHelper.ParseUnit(p.ReferenceStandardDeviation);
                    retval.Reference2StandardDeviation = UnitHelper.RemoveUnit(p.Reference2StandardDeviation);
                    retval.Reference2StandardDeviationUnit = UnitHelper.ParseUnit(p.Reference2StandardDeviation);
                    retval.ReferenceRawStandardDeviation = UnitHelper.RemoveUnit(p.ReferenceRawStandardDeviation);
                    retval.ReferenceRawStandardDeviationUnit = UnitHelper.ParseUnit(p.ReferenceRawStandardDeviation);
                    retval.ReferenceRaw2StandardDeviation = UnitHelper.RemoveUnit(p.ReferenceRaw2StandardDeviation);
                    retval.ReferenceRaw2StandardDeviationUnit = UnitHelper.ParseUnit(p.ReferenceRaw2StandardDeviation);
                    // This is the last value-and-unit pair. From here on, columns are copied as
                    // trimmed text, converted to text, or converted to flags.
                    retval.SampleRate = UnitHelper.RemoveUnit(p.SampleRate);
                    retval.SampleRateUnit = UnitHelper.ParseUnit(p.SampleRate);
                    retval.GuardbandMethod = p.cGuardBandMethod?.Trim();
                    retval.UncertaintyMethod = p.cUncertaintyMethod?.Trim();
                    // The coverage factors and the confidence level are nullable numbers, turned
                    // into strings only when present. A null number gives a null string.
                    retval.CoverageFactor = p.nCoverageFactor != null ? p.nCoverageFactor.ToString() : null;
                    retval.SystemCoverageFactor = p.nSystemCoverageFactor != null ? p.nSystemCoverageFactor.ToString() : null;
                    retval.ConfidenceLevel = p.nConfidenceLevel != null ? p.nConfidenceLevel.ToString() : null;
                    retval.StudentsT = p.cStudentsT?.Trim();
                    // Sensitivity and degrees-of-freedom columns 1 to 10 map by matching number.
                    // They are trimmed text and are not split into a value and a unit.
                    retval.Sensitivity1 = p.cSensitivity1?.Trim();
                    retval.Sensitivity2 = p.cSensitivity2?.Trim();
                    retval.Sensitivity3 = p.cSensitivity3?.Trim();
                    retval.Sensitivity4 = p.cSensitivity4?.Trim();
                    retval.Sensitivity5 = p.cSensitivity5?.Trim();
                    retval.Sensitivity6 = p.cSensitivity6?.Trim();
                    retval.Sensitivity7 = p.cSensitivity7?.Trim();
                    retval.Sensitivity8 = p.cSensitivity8?.Trim();
                    retval.Sensitivity9 = p.cSensitivity9?.Trim();
                    retval.Sensitivity10 = p.cSensitivity10?.Trim();
                    retval.DegreesOfFreedom1 = p.cDegreesOfFreedom1?.Trim();
                    retval.DegreesOfFreedom2 = p.cDegreesOfFreedom2?.Trim();
                    retval.DegreesOfFreedom3 = p.cDegreesOfFreedom3?.Trim();
                    retval.DegreesOfFreedom4 = p.cDegreesOfFreedom4?.Trim();
                    retval.DegreesOfFreedom5 = p.cDegreesOfFreedom5?.Trim();
                    retval.DegreesOfFreedom6 = p.cDegreesOfFreedom6?.Trim();
                    retval.DegreesOfFreedom7 = p.cDegreesOfFreedom7?.Trim();
                    retval.DegreesOfFreedom8 = p.cDegreesOfFreedom8?.Trim();
                    retval.DegreesOfFreedom9 = p.cDegreesOfFreedom9?.Trim();
                    retval.DegreesOfFreedom10 = p.cDegreesOfFreedom10?.Trim();
                    retval.EquilibrationParameters = p.cEquilibrationParameters?.Trim();
                    // GetValueOrDefault makes a null flag column false before the conversion. Only
                    // a stored true value, or a nonzero value, yields true.
                    retval.StudentsTFlag = System.Convert.ToBoolean(p.lStudentsT.GetValueOrDefault());
                    retval.DominantFlag = System.Convert.ToBoolean(p.lDominant.GetValueOrDefault());
                    retval.WelchSatterthwaiteFlag = System.Convert.ToBoolean(p.lWelchSatterthwaite.GetValueOrDefault());
                    // The numbered flag columns lField001 to lField003 become CorrectionFlag,
                    // MeasurementFlag and WsFlag in that order, and the position is the only link
                    // between them.
                    retval.CorrectionFlag = System.Convert.ToBoolean(p.lField001);
                    retval.MeasurementFlag = System.Convert.ToBoolean(p.lField002);
                    retval.WsFlag = System.Convert.ToBoolean(p.lField003);
                    retval.ToleranceReference = p.cToleranceReference;
                    // The text columns cField001 through cField014 get their meaning only from
                    // this sequence, from DegFree through Wave2. cField011 feeds sTur.
                    retval.DegFree = p.cField001?.Trim();
                    retval.Dpf = p.cField002?.Trim();
                    retval.DpfPolarity = p.cField003?.Trim();
                    retval.ModSource = p.cField004?.Trim();
                    retval.Polarity = p.cField005?.Trim();
                    retval.RtdType = p.cField006?.Trim();
                    retval.Sense = p.cField007?.Trim();
                    retval.TcType = p.cField008?.Trim();
                    retval.TestStep = p.cField009?.Trim();
                    retval.TestStep2 = p.cField010?.Trim();
                    retval.sTur = p.cField011?.Trim();
                    retval.Video = p.cField012?.Trim();
                    retval.Wave1 = p.cField013?.Trim();
                    retval.Wave2 = p.cField014?.Trim();
                    // The sample counts use HasValue instead of a null comparison, but give the
                    // same result: the number as text when present, and null otherwise.
                    retval.NumberOfSamplesReference = p.nNumberOfSamplesReference.HasValue ? p.nNumberOfSamplesReference.GetValueOrDefault().ToString() : null;
                    retval.NumberOfSamplesDUT = p.nNumberOfSamplesUUT.HasValue ? p.nNumberOfSamplesUUT.GetValueOrDefault().ToString() : null;
                    retval.NumberOfSamplesDiscarded = p.nNumberOfSamplesDiscarded.HasValue ? p.nNumberOfSamplesDiscarded.GetValueOrDefault().ToString() : null;
                    // A present chi-squared value is turned into text, and a missing one stays
                    // null.
                    retval.ChiSquared = p.nChiSquared != null ? p.nChiSquared.ToString() : null;
                    // Noisy and Reliable default to false when their columns are null, matching
                    // the other nullable flags.
                    retval.Noisy = System.Convert.ToBoolean(p.lNoisy.GetValueOrDefault());
                    retval.Reliable = System.Convert.ToBoolean(p.lReliable.GetValueOrDefault());

                    // The populated DTO is returned for this row. Properties not assigned above
                    // keep their type defaults.
                    return retval;
                }
                ).ToList();

                // No rows from the function gives InvalidResult, the same code used for a
                // malformed GUID.
                if (!models.Any())
                {
                    return ResponseHelper.CreateResponse(Request, ErrorCode.InvalidResult, "");
                }
                else
                {
                    // Points are sorted by ordinal in memory. OrderBy is stable, so equal ordinals
                    // keep the order returned by the function.
                    return ResponseHelper.CreateResponse(Request, models.OrderBy(x => x.PointOrdinal).ToList());
                }

            }
            catch (Exception e)
            {
                // Failures in the SQL call or in any row conversion are logged and returned as
                // ServerError with the exception message as the response text.
                ApiLogger.Log(e);
                return ResponseHelper.CreateResponse(Request, ErrorCode.ServerError, e.Message);
            }
        }

        /// <summary>
        /// The context created with this controller is disposed only on the managed disposal path,
        /// when disposing is true. Base cleanup runs afterwards in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                db.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
