/*
 * Builds small JSON strings describing a request and its matched route by serializing anonymous
 * objects with Json.NET.
 */
using System.Web;
using System.Web.Routing;
using Newtonsoft.Json;

namespace MetConnectService.Helpers
{
    /// <summary>
    /// JSON summaries of a request and its route for the error log.
    /// </summary>
    public static class JsonExtensions
    {
        public static string ToJson(this HttpContext context)
        {
            var request = context.Request;
            // A null Url is written as null instead of throwing.
            return JsonConvert.SerializeObject(new
            {
                request.HttpMethod,
                Url = request.Url?.ToString(),
                request.UserHostAddress,
            });
        }

        public static string ToJson(this RouteData routeData)
        {
            // Route comes out null when the route is not a System.Web.Routing.Route, since only
            // that type carries a Url template.
            return JsonConvert.SerializeObject(new
            {
                Route = (routeData.Route as Route)?.Url,
                Values = routeData.Values,
            });
        }
    }
}
