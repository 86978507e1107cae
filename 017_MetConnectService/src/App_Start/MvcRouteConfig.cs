using System.Web.Mvc;
using System.Web.Routing;

namespace MetConnectService.App_Start
{
    /// <summary>
    /// Configures the routes for the MVC controllers in saml2 handling.
    /// </summary>
    public class MvcRouteConfig
    {
        /// <summary>
        /// Registers the saml2 log-on route.
        /// </summary>
        /// <param name="routes">App route collection.</param>
        public static void RegisterRoutes(RouteCollection routes)
        {
            // Keeps .axd handler requests out of MVC routing so their handlers answer them
            // directly.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // Missing segments default to Authentication/LogOn, so a bare saml2/ path reaches the
            // log-on action.
            routes.MapRoute(
                name: "Saml2LogOn",
                url: "saml2/{controller}/{action}",
                defaults: new { controller = "Authentication", action = "LogOn" });
        }
    }
}
