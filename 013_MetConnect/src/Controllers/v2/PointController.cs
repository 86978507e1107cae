/*
 * Serves the deprecated version 2.0 endpoint that returns every measurement point stored under one
 * result key, plus fallback routes that reject paths with a missing or extra segment. A lookup
 * logs the call, checks the authorization token against the installation's serial number, and
 * parses the id as a GUID. It then queries the points table through the controller's own database
 * context and returns the points ordered by Ordinal. Each failure becomes an error response built
 * by ResponseHelper rather than an exception reaching the client.
 */
using Selmetra.Calibration.Logger;
using Selmetra.Calibration.Api;
using Selmetra.Calibration.Api.Helpers;
using Selmetra.Calibration.Api.Models.DTOs;
using Selmetra.Calibration.Api.Models.Views;
using Asp.Versioning;
using MetConnect.Helpers;
using MetConnect.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Selmetra.Calibration.Api.Models;

namespace MetConnect.Controllers.v2
{
    [ApiVersion("2.0", Deprecated = true)]
    [RoutePrefix("api/v{version:apiVersion}/point")]
    public class PointController : ApiController
    {
        /// <summary>
        /// One context per controller instance, disposed together with the controller.
        /// </summary>
        readonly MetConnectContext db = new MetConnectContext();

        #region API2
        /// <summary>
        /// Lists point data (API 2.0).
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [Route("pointsbyid/{id}")]
        [HttpGet]
        public HttpResponseMessage ListPointsByResult(string id)
        {
            Guid guid;
            ApiLogger.Log("ListPointsByResult", LogMessageVerbosity.Informational);
            ApiLogger.Log("  Id: " + id, LogMessageVerbosity.Debug);

            var code = ErrorCode.NoError;
            string info = string.Empty;

            // Exceptions from the token check are logged and reported as InternalErrorUknown with
            // the exception message, giving the same response shape as other failures.
            try
            {
                // Authorization is checked before the id is parsed, so a bad token is refused even
                // when the id is also malformed. On refusal, the code and info set by the helper
                // are returned unchanged.
                if (!AuthorizationHelper.ValidateAuthorizationToken(Request.Headers, Authentication.Instance.SerialNumber, out code, out info))
                {
                    return ResponseHelper.CreateResponse(Request, code, info);
                }
            }
            catch (Exception ex)
            {
                ApiLogger.Log(ex);
                return ResponseHelper.CreateResponse(Request, ErrorCode.InternalErrorUknown, ex.Message);
            }

            // A non-GUID id such as "abc" returns Missing, the same code as a well-formed id that
            // has no rows, so the two cases look alike to the client.
            if (!Guid.TryParse(id, out guid))
            {
                return ResponseHelper.CreateResponse(Request, ErrorCode.Missing, "");
            }

            try
            {
                // The projection sits inside the query, so Entity Framework translates it and
                // reads only the listed columns. PointPassFail is exposed to clients as Status.
                List<PointsV2DTO> pointsList = db.MetConnectResults.Where(x => x.ResultKey == guid).Select(p => new PointsV2DTO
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
                    TolerancePositive = p.TolerancePositive,
                    TolerancePositiveUnit = p.TolerancePositiveUnit,
                    ToleranceNegative = p.ToleranceNegative,
                    ToleranceNegativeUnit = p.ToleranceNegativeUnit,
                    FSC = p.FSC,
                    TestStep = p.TestStep
                }).ToList();

                // An empty match is reported as Missing rather than as an empty list.
                if (pointsList.Count == 0)
                {
                    return ResponseHelper.CreateResponse(Request, ErrorCode.Missing, "");
                }

                // Sorting happens in memory after the query, so points with Ordinal 3, 1, 2 come
                // back as 1, 2, 3.
                return ResponseHelper.CreateResponse(Request, pointsList.OrderBy(x => x.Ordinal).ToList());
            }
            catch (Exception ex)
            {
                // Query or database failures are logged and returned as InternalErrorUknown with
                // the exception message.
                ApiLogger.Log(ex);
                return ResponseHelper.CreateResponse(Request, ErrorCode.InternalErrorUknown, ex.Message);
            }
        }

        /// <summary>
        /// Missing Params Error Handler
        /// </summary>
        /// <returns>Result</returns>
        [Route("pointsbyid")]
        [HttpGet]
        public HttpResponseMessage ErrorHandlerMissingParams()
        {
            // The bare pointsbyid path has no id segment.
            return ResponseHelper.CreateResponse(Request, ErrorCode.MissingParameters, "");
        }

        /// <summary>
        /// Extra Param Error Handler
        /// </summary>
        /// <param name="id"></param>
        /// <param name="extraValue"></param>
        /// <returns>Result</returns>
        [Route("pointsbyid/{id}/{extraValue}")]
        [HttpGet]
        public HttpResponseMessage ErrorHandlerExtraParam()
        {
            // Any segment after the id matches this template. The method takes no parameters, so
            // the route values are not bound.
            return ResponseHelper.CreateResponse(Request, ErrorCode.TooManyParameters, "");
        }
        #endregion API2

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
