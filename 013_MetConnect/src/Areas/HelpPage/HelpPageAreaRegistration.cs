/*
 * Maps the help area's MVC route and, during that registration, applies the help-page
 * documentation and sample settings to the global Web API configuration.
 */
using System.Web.Http;
using System.Web.Mvc;

namespace MetConnect.Areas.HelpPage
{
    /// <summary>
    /// Help page configuration accessed at BASE_URL/help
    /// </summary>
    public class HelpPageAreaRegistration : AreaRegistration
    {
        public override string AreaName
        {
            get
            {
                return "HelpPage";
            }
        }

        public override void RegisterArea(AreaRegistrationContext context)
        {
            // With these defaults, "Help" alone opens the Help controller's Index action, and
            // apiId may be left out.
            context.MapRoute(
                "HelpPage_Default",
                "Help/{action}/{apiId}",
                new { controller = "Help", action = "Index", apiId = UrlParameter.Optional });

            HelpPageConfig.Register(GlobalConfiguration.Configuration);
        }
    }
}
