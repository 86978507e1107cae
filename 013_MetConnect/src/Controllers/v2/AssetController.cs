/*
 * Holds fallback routes for the deprecated version 2.0 asset endpoints, which answer malformed
 * asset paths with a standard error response instead of a result. Paths with too few segments get
 * MissingParameters, and paths with one trailing segment too many get TooManyParameters. Both
 * responses are built through ResponseHelper with empty detail text. The controller owns one
 * database context that lives as long as the controller instance.
 */
using Selmetra.Calibration.Api.Models.Views;
using Selmetra.Calibration.Api.Models;
using MetConnect.Helpers;
using MetConnect.Models;
using System.Data.Entity;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using Selmetra.Calibration.Api.Models.DTOs;
using Selmetra.Calibration.Api;
using Asp.Versioning;

namespace MetConnect.Controllers.v2
{
    [ApiVersion("2.0", Deprecated = true)]
    [RoutePrefix("api/v{version:apiVersion}/asset")]
    public class AssetController : ApiController
    {
        /// <summary>
        /// Created with each controller instance and released only in Dispose below.
        /// </summary>
        readonly MetConnectContext db = new MetConnectContext();
        const string MAIN_RECORD = "MET/CAL Results";

        #region API2 ERROR HANDLER
        /// <summary>
        /// Missing Params Error Handler
        /// </summary>
        /// <param name="extraValue"></param>
        /// <returns>Result</returns>
        [Route("resultsbyworkorder")]
        [Route("resultsbyworkorder/{extraValue}")]
        [Route("resultsbyasset")]
        [Route("sectionsbyid")]
        [Route("standardsbyid")]
        [HttpGet]
        public HttpResponseMessage ErrorHandlerMissingParams()
        {
            // The single-segment work-order path counts as missing parameters because, as the
            // extra-parameter template shows, that path takes both an asset id and a work order.
            return ResponseHelper.CreateResponse(Request, ErrorCode.MissingParameters, "");
        }

        /// <summary>
        /// Extra Param Error Handler
        /// </summary>
        /// <param name="dutAssetId"></param>
        /// <param name="workOrder"></param>
        /// <param name="extraValue"></param>
        /// <returns>Result</returns>
        [Route("resultsbyworkorder/{dutAssetId}/{workOrder}/{extraValue}")]
        [Route("resultsbyasset/{dutAssetId}/{extraValue}")]
        [Route("sectionsbyid/{id}/{extraValue}")]
        [Route("standardsbyid/{id}/{extraValue}")]
        [HttpGet]
        public HttpResponseMessage ErrorHandlerExtraParam()
        {
            // Each template has one segment beyond the expected ones. The values are matched but
            // not bound, since the method takes no parameters.
            return ResponseHelper.CreateResponse(Request, ErrorCode.TooManyParameters, "");
        }
        #endregion API2 ERROR HANDLER

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing the controller also closes its context, so the context must not be
                // used after the request ends.
                db.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
