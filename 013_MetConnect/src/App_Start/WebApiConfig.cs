using System.Web.Http;
using System.Web.Http.Routing;
using Asp.Versioning.Routing;

namespace MetConnect
{
    /// <summary>
    /// Web API configuration: the controllers' attribute routes, versioned by the apiVersion
    /// segment of their prefix.
    /// </summary>
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            var constraintResolver = new DefaultInlineConstraintResolver();
            constraintResolver.ConstraintMap.Add("apiVersion", typeof(ApiVersionRouteConstraint));

            config.AddApiVersioning();
            config.MapHttpAttributeRoutes(constraintResolver);
        }
    }
}
