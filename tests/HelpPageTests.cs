/*
 * Checks that the MetConnect Web API help pages come from the XML documentation file built next to
 * the test assembly and from the routes Register sets up.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Description;
using System.Web.Mvc;
using MetConnect.Areas.HelpPage;
using MetConnect.Areas.HelpPage.Controllers;
using Xunit;

namespace Metcal.Tests
{
    public class HelpPageTests
    {
        [Fact]
        public void DocumentationProvider_ReadsTheControllersComments()
        {
            var provider = new XmlDocumentationProvider(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MetConnect.xml"));
            var action = new ReflectedHttpActionDescriptor(
                new HttpControllerDescriptor(new HttpConfiguration(), "Point", typeof(MetConnect.Controllers.v2.PointController)),
                typeof(MetConnect.Controllers.v2.PointController).GetMethod("ListPointsByResult"));

            // This is the summary of ListPointsByResult; the controller's own text is checked only
            // by its opening words.
            Assert.Equal("Lists point data (API 2.0).", provider.GetDocumentation(action));
            Assert.StartsWith("This is the 2.0 point endpoint.", provider.GetDocumentation(action.ControllerDescriptor));
            Assert.Equal("Extra Param Error Handler", provider.GetDocumentation(new ReflectedHttpActionDescriptor(action.ControllerDescriptor,
                typeof(MetConnect.Controllers.v2.PointController).GetMethod("ErrorHandlerExtraParam"))));
        }

        [Fact]
        public void HelpIndex_ListsTheVersionedPointRoutes_AndApiFindsOneById()
        {
            // Database.Configuration limits controller lookup to MetConnect's own assembly before
            // Register runs.
            var config = Database.Configuration(MetConnect.WebApiConfig.Register);
            config.SetDocumentationProvider(new XmlDocumentationProvider(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MetConnect.xml")));
            // Initializing maps the registered routes, which the API explorer behind the help
            // index reads.
            config.EnsureInitialized();
            var help = new HelpController(config);

            var apis = (Collection<ApiDescription>)((ViewResult)help.Index()).Model;
            Assert.Contains(apis, a => a.RelativePath == "api/v{version}/point/pointsbyid/{id}" && !string.IsNullOrEmpty(a.Documentation));
            Assert.Contains(apis, a => a.RelativePath == "api/v{version}/point/fulldatabyworkorderresultuid/{workorderResultUID}");

            // An API id is the method and the relative path joined by dashes with braces dropped,
            // so "api/v{version}/point/pointsbyid/{id}" becomes
            // "GET-api-vversion-point-pointsbyid-id".
            var api = (ApiDescription)((ViewResult)help.Api("GET-api-vversion-point-pointsbyid-id")).Model;
            Assert.Contains(api.ParameterDescriptions, p => p.Name == "id");
            // An unknown id gives HttpNotFound instead of throwing.
            Assert.IsType<HttpNotFoundResult>(help.Api("GET-no-such-api"));
        }
    }
}
