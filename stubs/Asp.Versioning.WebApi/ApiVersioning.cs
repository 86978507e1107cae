// Stand-in for the Web API side of the Asp.Versioning.WebApi package, which no registry here
// serves: the "apiVersion" route constraint, and a controller selector that sends a request to
// the controller whose [ApiVersion] matches the version in its URL ("4" and "4.0" both mean
// 4.0); a version that no controller has gets 404.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Dispatcher;
using System.Web.Http.Routing;

namespace Asp.Versioning.Routing
{
    /// <summary>Matches a route value that reads as an API version: major[.minor].</summary>
    public sealed class ApiVersionRouteConstraint : IHttpRouteConstraint
    {
        private static readonly Regex Version = new Regex(@"^(\d+)(?:\.(\d+))?$");

        public bool Match(HttpRequestMessage request, IHttpRoute route, string parameterName, IDictionary<string, object> values, HttpRouteDirection routeDirection)
        {
            return values.TryGetValue(parameterName, out object value) && TryParse(value as string, out _, out _);
        }

        internal static bool TryParse(string text, out int major, out int minor)
        {
            var match = Version.Match(text ?? string.Empty);
            major = match.Success ? int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture) : 0;
            minor = match.Success && match.Groups[2].Success ? int.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture) : 0;
            return match.Success;
        }
    }

    /// <summary>
    /// Keeps, of the attribute routes that matched a request, those whose controller carries the
    /// requested version, then selects the controller as Web API does.
    /// </summary>
    public sealed class ApiVersionControllerSelector : DefaultHttpControllerSelector
    {
        private const string SubRoutesKey = "MS_SubRoutes";
        private readonly Lazy<IDictionary<string, HttpControllerDescriptor>> _controllers;

        public ApiVersionControllerSelector(HttpConfiguration configuration)
            : base(configuration)
        {
            _controllers = new Lazy<IDictionary<string, HttpControllerDescriptor>>(() => configuration.Services.GetHttpControllerTypeResolver()
                .GetControllerTypes(configuration.Services.GetAssembliesResolver())
                .ToDictionary(t => t.FullName, t => new HttpControllerDescriptor(configuration, t.Name.Substring(0, t.Name.Length - ControllerSuffix.Length), t)));
        }

        /// <summary>
        /// Every controller, keyed by its full name: controllers of different versions share a
        /// name, and each one's attribute routes are mapped.
        /// </summary>
        public override IDictionary<string, HttpControllerDescriptor> GetControllerMapping()
        {
            return _controllers.Value;
        }

        public override HttpControllerDescriptor SelectController(HttpRequestMessage request)
        {
            IHttpRouteData routeData = request.GetRouteData();
            if (routeData != null && routeData.Values.TryGetValue(SubRoutesKey, out object value) && value is IEnumerable<IHttpRouteData> subRoutes)
            {
                var matching = subRoutes.Where(HasRequestedVersion).ToArray();
                if (matching.Length == 0)
                    throw new HttpResponseException(request.CreateErrorResponse(HttpStatusCode.NotFound, "No controller has the requested API version."));
                routeData.Values[SubRoutesKey] = matching;
            }
            return base.SelectController(request);
        }

        private static bool HasRequestedVersion(IHttpRouteData route)
        {
            if (!route.Values.TryGetValue("version", out object version))
                return true;
            ApiVersionRouteConstraint.TryParse(version as string, out int major, out int minor);
            var actions = route.Route.DataTokens.TryGetValue("actions", out object tokens) ? tokens as HttpActionDescriptor[] : null;
            var controller = actions?.FirstOrDefault()?.ControllerDescriptor;
            return controller != null && controller.GetCustomAttributes<ApiVersionAttribute>()
                .SelectMany(a => a.Versions)
                .Any(v => v.MajorVersion == major && (v.MinorVersion ?? 0) == minor);
        }
    }
}

namespace System.Web.Http
{
    public static class ApiVersioningConfigurationExtensions
    {
        /// <summary>Selects controllers by the API version in the request's URL.</summary>
        public static void AddApiVersioning(this HttpConfiguration configuration)
        {
            configuration.Services.Replace(typeof(System.Web.Http.Dispatcher.IHttpControllerSelector),
                new Asp.Versioning.Routing.ApiVersionControllerSelector(configuration));
        }
    }
}
