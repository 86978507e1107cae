using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using MetConnectService.App_Start;
using MetConnectService.Controllers;
using Saml2IdentityProvider;
using Xunit;

namespace Metcal.Tests
{
    /// <summary>Runs alone, so the second AppDomain's start and end meet no other test at work.</summary>
    [CollectionDefinition(nameof(Saml2LogOnTests), DisableParallelization = true)]
    public class Saml2LogOnCollection { }

    [Collection(nameof(Saml2LogOnTests))]
    public class Saml2LogOnTests : IClassFixture<Saml2LogOnTests.IdentityProviderKey>
    {
        /// <summary>
        /// Makes the identity provider's key pair with openssl at test time in the web folder of WebDomain,
        /// whose web.config names the certificate.
        /// </summary>
        public class IdentityProviderKey
        {
            public IdentityProviderKey()
            {
                Directory.CreateDirectory(WebDomain.Folder);
                OpenSsl($"req -x509 -newkey rsa:2048 -nodes -days 2 -subj /CN=test-idp -keyout \"{WebDomain.Folder}/idp.key\" -out \"{WebDomain.Folder}/idp.cer\"");
                OpenSsl($"pkcs12 -export -in \"{WebDomain.Folder}/idp.cer\" -inkey \"{WebDomain.Folder}/idp.key\" -out \"{WebDomain.Folder}/idp.pfx\" -passout pass: -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1");
                File.WriteAllText(Path.Combine(WebDomain.Folder, "web.config"), "<configuration><appSettings>"
                    + "<add key='Saml2SingleSignOnUrl' value='http://127.0.0.1:8018/saml2/sso' />"
                    + "<add key='Saml2IdentityProviderCertificate' value='idp.cer' />"
                    + "<add key='Saml2EntityId' value='http://localhost/saml2' /></appSettings></configuration>");
            }
        }

        [Fact]
        public void LogOn_SendsARequestToTheIdentityProvider_WhoseSignedResponseSignsTheUserIn()
        {
            WebDomain.Run(web =>
            {
                var logOn = web.LogOn("/api/Security/GetSecurityGroups");
                Assert.StartsWith("http://127.0.0.1:8018/saml2/sso?SAMLRequest=", logOn);

                var response = web.SignedResponse(logOn, "ada", out var consumerUrl, out var relayState);
                Assert.Equal("http://127.0.0.1/saml2/Authentication/AssertionConsumerService", consumerUrl);
                Assert.Equal("302 /api/Security/GetSecurityGroups, cookie for ada", web.AssertionConsumerService(response, relayState));
            });
        }

        [Fact]
        public void AResponseWhoseSignedAssertionWasChanged_IsRefusedWithoutACookie()
        {
            WebDomain.Run(web =>
            {
                var response = web.SignedResponse(web.LogOn("/"), "ada", out _, out _);
                var tampered = Encoding.UTF8.GetString(Convert.FromBase64String(response)).Replace(">ada<", ">adb<");

                Assert.Equal("403", web.AssertionConsumerService(Convert.ToBase64String(Encoding.UTF8.GetBytes(tampered)), "/"));
            });
        }

        private static void OpenSsl(string arguments)
        {
            using (var openssl = Process.Start(new ProcessStartInfo("openssl", arguments) { UseShellExecute = false, RedirectStandardError = true }))
            {
                openssl.StandardError.ReadToEnd();
                openssl.WaitForExit();
                Assert.Equal(0, openssl.ExitCode);
            }
        }

        /// <summary>
        /// Calls the controller and the identity provider stand-in in an AppDomain of its own, set up as a web
        /// application in Folder. Under Mono HttpContext, HttpUtility and forms authentication switch their
        /// AppDomain to the web configuration system, which the other tests' App.config settings must not
        /// meet; and the stand-in's ITfoxtec.Identity.Saml2 has types that Mono can't load, which would break
        /// the other tests' Web API controller lookup (it looks at every type of every loaded assembly).
        /// </summary>
        private class WebDomain : MarshalByRefObject
        {
            public static readonly string Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "saml2-test");

            public WebDomain()
            {
                // The service's log file is held open by the logger of the other tests' AppDomain.
                MetConnectService.McsLogger.Enabled = false;
            }

            public static void Run(Action<WebDomain> test)
            {
                var domain = AppDomain.CreateDomain("saml2-test", null, AppDomain.CurrentDomain.SetupInformation);
                try
                {
                    domain.SetData(".appPath", Folder + Path.DirectorySeparatorChar);
                    domain.SetData(".appVPath", "/");
                    domain.SetData(".:!MonoAspNetHostedApp!:.", "yes"); // Mono then reads the web.config of .appPath
                    test((WebDomain)domain.CreateInstanceAndUnwrap(typeof(WebDomain).Assembly.FullName, typeof(WebDomain).FullName));
                }
                finally
                {
                    AppDomain.Unload(domain);
                }
            }

            public string LogOn(string returnUrl)
            {
                return ((RedirectResult)Controller().LogOn(returnUrl)).Url;
            }

            /// <summary>The stand-in's answer to the request in the query of logOnUrl.</summary>
            public string SignedResponse(string logOnUrl, string userName, out string consumerUrl, out string relayState)
            {
                var query = HttpUtility.ParseQueryString(new Uri(logOnUrl).Query);
                relayState = query["RelayState"];
                var key = new X509Certificate2(Path.Combine(Folder, "idp.pfx"), "", X509KeyStorageFlags.Exportable);
                return IdentityProvider.CreateSignedResponse(query["SAMLRequest"], userName, key, "http://idp", out consumerUrl);
            }

            /// <summary>Returns the answer's status (and where it redirects to) and the user of its forms cookie.</summary>
            public string AssertionConsumerService(string samlResponse, string relayState)
            {
                var result = Controller().AssertionConsumerService(samlResponse, relayState);
                var cookies = HttpContext.Current.Response.Cookies; // (Get would add a missing cookie)
                return (result is RedirectResult redirect ? "302 " + redirect.Url : ((HttpStatusCodeResult)result).StatusCode.ToString())
                    + (cookies.AllKeys.Contains(FormsAuthentication.FormsCookieName)
                        ? ", cookie for " + FormsAuthentication.Decrypt(cookies[FormsAuthentication.FormsCookieName].Value).Name : "");
            }

            private static AuthenticationController Controller()
            {
                HttpContext.Current = new HttpContext(new SimpleWorkerRequest("saml2/Authentication/LogOn", "", new StringWriter()));
                var routes = new RouteCollection();
                MvcRouteConfig.RegisterRoutes(routes);
                var request = new RequestContext(new HttpContextWrapper(HttpContext.Current), new RouteData());
                var controller = new AuthenticationController { Url = new UrlHelper(request, routes) };
                controller.ControllerContext = new ControllerContext(request, controller);
                return controller;
            }
        }
    }
}
