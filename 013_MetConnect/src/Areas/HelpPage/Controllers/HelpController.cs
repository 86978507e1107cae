/*
 * Serves the help pages from the API explorer of the Web API configuration. Index hands every API
 * description to its view. Api finds one description by its friendly id and passes it, with the
 * samples stored on the configuration, to the view; when no description has that id, it answers
 * 404.
 */
using System.Linq;
using System.Web.Http;
using System.Web.Mvc;

namespace MetConnect.Areas.HelpPage.Controllers
{
    /// <summary>
    /// The help pages: every API route, and one route's description, parameters and samples.
    /// </summary>
    public class HelpController : Controller
    {
        public HelpController()
            : this(GlobalConfiguration.Configuration)
        {
        }

        public HelpController(HttpConfiguration config)
        {
            Configuration = config;
        }

        public HttpConfiguration Configuration { get; private set; }

        public ActionResult Index()
        {
            return View(Configuration.Services.GetApiExplorer().ApiDescriptions);
        }

        public ActionResult Api(string apiId)
        {
            // The first description whose friendly id matches is used.
            var apiDescription = Configuration.Services.GetApiExplorer().ApiDescriptions.FirstOrDefault(d => d.GetFriendlyId() == apiId);
            if (apiDescription == null)
                return HttpNotFound("No API has the id " + apiId + ".");

            ViewBag.Samples = Configuration.GetSamples();
            return View(apiDescription);
        }
    }
}
