using System.Net;
using System.Net.Http;
using Selmetra.Calibration.Api;

namespace MetConnect.Helpers
{
    /// <summary>
    /// Builds the API's replies: the ApiResponse envelope with the API-Version header.
    /// </summary>
    public static class ResponseHelper
    {
        /// <summary>
        /// An error reply: the code's text, with the detail appended when there is one.
        /// </summary>
        public static HttpResponseMessage CreateResponse(HttpRequestMessage request, ErrorCode errorCode, string message)
        {
            return request.CreateResponse(GetStatusCode(errorCode), new ApiResponse(new ApiError(errorCode), message)).AddCustomHeaders();
        }

        /// <summary>
        /// A success reply carrying the data.
        /// </summary>
        public static HttpResponseMessage CreateResponse(HttpRequestMessage request, object data)
        {
            return request.CreateResponse(HttpStatusCode.OK, new ApiResponse(data)).AddCustomHeaders();
        }

        private static HttpStatusCode GetStatusCode(ErrorCode errorCode)
        {
            switch (errorCode)
            {
                case ErrorCode.E101:
                case ErrorCode.E103:
                case ErrorCode.E104:
                    return HttpStatusCode.Unauthorized;
                case ErrorCode.E107:
                case ErrorCode.E108:
                case ErrorCode.E109:
                    return HttpStatusCode.Forbidden;
                case ErrorCode.E120:
                    return HttpStatusCode.NotFound;
                case ErrorCode.E105:
                    return HttpStatusCode.InternalServerError;
                default:
                    return HttpStatusCode.BadRequest;
            }
        }
    }
}
