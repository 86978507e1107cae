/*
 * Points the Web API help pages at the XML documentation file in App_Data and registers a fixed
 * text sample for application/bson.
 */
using System.Net.Http.Headers;
using System.Web;
using System.Web.Http;
using MetConnect.Areas.HelpPage;

namespace MetConnect.Areas.HelpPage
{
    public static class HelpPageConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // MapPath goes through HttpContext.Current, so this must run inside the ASP.NET
            // application.
            config.SetDocumentationProvider(new XmlDocumentationProvider(HttpContext.Current.Server.MapPath("~/App_Data/MetConnect.xml")));

            config.SetSampleForMediaType(
                new TextSample("Binary JSON content. See http://bsonspec.org for details."),
                new MediaTypeHeaderValue("application/bson"));
        }
    }
}
