using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Xml;
using System.Xml.Linq;
using MetConnectService.Helpers;
using Selmetra.Calibration.Logger;

namespace MetConnectService.Controllers
{
    /// <summary>
    /// SAML 2.0 service provider log-on (route saml2/{controller}/{action}): LogOn sends the browser to the
    /// identity provider with an authentication request (HTTP-Redirect binding); the identity provider posts
    /// its signed response back to AssertionConsumerService (HTTP-POST binding), which signs the user in with
    /// the forms authentication cookie.
    /// The messages are written and read here and the signature is checked with SignedXml: the SAML library
    /// served for .NET Framework (ITfoxtec.Identity.Saml2) rests on the Saml2 types of System.IdentityModel,
    /// which Mono lacks, and in bin/ it even stops MVC's scan for areas and controllers with a TypeLoadException.
    /// </summary>
    public class AuthenticationController : Controller
    {
        private static readonly XNamespace Protocol = "urn:oasis:names:tc:SAML:2.0:protocol";
        private static readonly XNamespace Assertion = "urn:oasis:names:tc:SAML:2.0:assertion";
        private const string SuccessStatus = "urn:oasis:names:tc:SAML:2.0:status:Success";
        private const string RsaSha256 = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
        private static readonly TimeSpan AllowedClockSkew = TimeSpan.FromMinutes(5);

        /// <summary>
        /// Redirects to the identity provider's single sign-on URL (setting Saml2SingleSignOnUrl) with an
        /// authentication request; returnUrl travels as RelayState.
        /// </summary>
        [HttpGet]
        public ActionResult LogOn(string returnUrl)
        {
            var consumerUrl = new Uri(Request.Url, Url.Action("AssertionConsumerService", "Authentication"));
            var authnRequest = new XElement(Protocol + "AuthnRequest",
                new XAttribute(XNamespace.Xmlns + "samlp", Protocol),
                new XAttribute("ID", "_" + Guid.NewGuid().ToString("N")),
                new XAttribute("Version", "2.0"),
                new XAttribute("IssueInstant", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture)),
                new XAttribute("Destination", Setting("Saml2SingleSignOnUrl")),
                new XAttribute("ProtocolBinding", "urn:oasis:names:tc:SAML:2.0:bindings:HTTP-POST"),
                new XAttribute("AssertionConsumerServiceURL", consumerUrl.AbsoluteUri),
                new XElement(Assertion + "Issuer", new XAttribute(XNamespace.Xmlns + "saml", Assertion), Setting("Saml2EntityId")));

            // HTTP-Redirect binding: the request is deflated (raw DEFLATE), base64 encoded and URL encoded.
            var deflated = new MemoryStream();
            using (var deflate = new DeflateStream(deflated, CompressionMode.Compress))
            {
                var xml = Encoding.UTF8.GetBytes(authnRequest.ToString(SaveOptions.DisableFormatting));
                deflate.Write(xml, 0, xml.Length);
            }
            var query = "SAMLRequest=" + Uri.EscapeDataString(Convert.ToBase64String(deflated.ToArray()));
            if (!string.IsNullOrEmpty(returnUrl))
            {
                query += "&RelayState=" + Uri.EscapeDataString(returnUrl);
            }
            var singleSignOnUrl = Setting("Saml2SingleSignOnUrl");
            return Redirect(singleSignOnUrl + (singleSignOnUrl.Contains("?") ? "&" : "?") + query);
        }

        /// <summary>
        /// Takes the identity provider's posted response: when its signature checks out against the
        /// certificate of setting Saml2IdentityProviderCertificate, the status is Success and the assertion
        /// is meant for this service (setting Saml2EntityId) and in date, the NameID is signed in with the
        /// forms authentication cookie and the browser goes to RelayState (a local URL; else the root).
        /// Anything else answers 403 and sets no cookie.
        /// </summary>
        [HttpPost]
        public ActionResult AssertionConsumerService(string SAMLResponse, string RelayState)
        {
            string userName;
            try
            {
                userName = ReadSignedResponse(SAMLResponse);
            }
            catch (Exception ex) when (ex is FormatException || ex is XmlException || ex is CryptographicException)
            {
                McsLogger.Log(ex);
                userName = null;
            }
            if (string.IsNullOrEmpty(userName))
            {
                McsLogger.Log("SAML2 response refused", LogMessageVerbosity.Warning);
                return new HttpStatusCodeResult(HttpStatusCode.Forbidden, "SAML2 response refused");
            }

            McsLogger.Log("SAML2 log-on: " + userName, LogMessageVerbosity.Detailed);
            FormsAuthentication.SetAuthCookie(userName, false);
            return Redirect(Url.IsLocalUrl(RelayState) ? RelayState : "~/");
        }

        /// <summary>
        /// Returns the NameID of the response's assertion, or null when the response is refused.
        /// </summary>
        private static string ReadSignedResponse(string samlResponse)
        {
            var document = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            using (var reader = XmlReader.Create(new MemoryStream(Convert.FromBase64String(samlResponse ?? "")),
                new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                document.Load(reader);
            }
            var namespaces = new XmlNamespaceManager(document.NameTable);
            namespaces.AddNamespace("samlp", Protocol.NamespaceName);
            namespaces.AddNamespace("saml", Assertion.NamespaceName);
            namespaces.AddNamespace("ds", SignedXml.XmlDsigNamespaceUrl);

            var response = document.DocumentElement;
            var assertions = document.SelectNodes("/samlp:Response/saml:Assertion", namespaces);
            if (response.LocalName != "Response" || response.NamespaceURI != Protocol.NamespaceName
                || assertions.Count != 1
                || (response.SelectSingleNode("samlp:Status/samlp:StatusCode/@Value", namespaces)?.Value) != SuccessStatus)
            {
                return null;
            }

            // The assertion's own signature is checked, or else the whole response's.
            var assertion = (XmlElement)assertions[0];
            var signed = assertion.SelectSingleNode("ds:Signature", namespaces) != null ? assertion : response;
            if (!IsSignedByIdentityProvider(signed, namespaces))
            {
                return null;
            }

            var conditions = (XmlElement)assertion.SelectSingleNode("saml:Conditions", namespaces);
            var now = DateTime.UtcNow;
            if (conditions == null
                || (conditions.HasAttribute("NotBefore") && XmlConvert.ToDateTime(conditions.GetAttribute("NotBefore"), XmlDateTimeSerializationMode.Utc) > now + AllowedClockSkew)
                || (conditions.HasAttribute("NotOnOrAfter") && XmlConvert.ToDateTime(conditions.GetAttribute("NotOnOrAfter"), XmlDateTimeSerializationMode.Utc) <= now - AllowedClockSkew)
                || !conditions.SelectNodes("saml:AudienceRestriction/saml:Audience", namespaces).Cast<XmlNode>().Any(a => a.InnerText.Trim() == Setting("Saml2EntityId")))
            {
                return null;
            }
            return assertion.SelectSingleNode("saml:Subject/saml:NameID", namespaces)?.InnerText.Trim();
        }

        /// <summary>
        /// True when the element carries one signature, whose one reference is the element itself (by an ID
        /// that no other element of the document has), and it checks against the identity provider's certificate.
        /// </summary>
        private static bool IsSignedByIdentityProvider(XmlElement element, XmlNamespaceManager namespaces)
        {
            var signatures = element.SelectNodes("ds:Signature", namespaces);
            var id = element.GetAttribute("ID");
            if (signatures.Count != 1 || id.Length == 0
                || element.OwnerDocument.SelectNodes("//*[@ID]").Cast<XmlElement>().Count(e => e.GetAttribute("ID") == id) != 1)
            {
                return false;
            }

            var certificate = new X509Certificate2(Path.Combine(HttpRuntime.AppDomainAppPath, Setting("Saml2IdentityProviderCertificate")));
            var signedXml = new SignedXml(element);
            signedXml.LoadXml((XmlElement)signatures[0]);
            if (signedXml.SignatureMethod != RsaSha256 || signedXml.SignedInfo.CanonicalizationMethod != SignedXml.XmlDsigExcC14NTransformUrl
                || signedXml.SignedInfo.References.Count != 1 || ((Reference)signedXml.SignedInfo.References[0]).Uri != "#" + id)
            {
                return false;
            }
            // The configured certificate is trusted as it is: only its key checks the signature.
            return signedXml.CheckSignature(certificate, true);
        }

        private static string Setting(string key)
        {
            return SettingHelper.GetSetting(key, null) ?? throw new InvalidOperationException("The setting " + key + " is missing.");
        }
    }
}
