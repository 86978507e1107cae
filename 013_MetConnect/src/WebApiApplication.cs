using System.Web;
using System.Web.Http;
using System.Web.Mvc;

namespace MetConnect
{
    /// <summary>
    /// Web application entry point of the versioned API.
    /// </summary>
    public class WebApiApplication : HttpApplication
    {
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();
            GlobalConfiguration.Configure(WebApiConfig.Register);
        }
    }
}
