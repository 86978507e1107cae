// Stand-in for the identity provider (a sign-in service that the service's SAML 2.0 log-on sends browsers to;
// it is not part of this repository). A console program, run with mono:
//     Saml2IdentityProvider.exe PORT KEY.pfx [USER]
// It listens on http://127.0.0.1:PORT/ and answers an authentication request (GET with SAMLRequest,
// HTTP-Redirect binding) with an auto-posting HTML form that carries a signed SAMLResponse for USER (or the
// request's "user" query value) to the request's AssertionConsumerServiceURL, with the RelayState.
// Nobody is asked for a password. The assertion is signed (RSA-SHA256) with the key of KEY.pfx, a
// self-signed certificate that scripts/start.sh makes with openssl under .run/saml2 (git-ignored).
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using ITfoxtec.Identity.Saml2.Cryptography;
using ITfoxtec.Identity.Saml2.Schemas;

namespace Saml2IdentityProvider
{
    public static class IdentityProvider
    {
        private static readonly XNamespace Protocol = Saml2Constants.ProtocolNamespaceX;
        private static readonly XNamespace Assertion = Saml2Constants.AssertionNamespaceX;

        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Saml2IdentityProvider.exe PORT KEY.pfx [USER]");
                Environment.Exit(2);
            }
            var prefix = "http://127.0.0.1:" + int.Parse(args[0], CultureInfo.InvariantCulture) + "/";
            var key = new X509Certificate2(args[1], "", X509KeyStorageFlags.Exportable);
            var defaultUser = args.Length > 2 ? args[2] : "saml2user";

            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Identity provider stand-in on " + prefix);
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    var samlRequest = context.Request.QueryString[Saml2Constants.Message.SamlRequest];
                    if (context.Request.HttpMethod != "GET" || string.IsNullOrEmpty(samlRequest))
                    {
                        Answer(context.Response, 400, "text/plain", "Expected GET with SAMLRequest.");
                        continue;
                    }
                    var user = context.Request.QueryString["user"] ?? defaultUser;
                    var response = CreateSignedResponse(samlRequest, user, key, prefix + "saml2", out var consumerUrl);
                    Answer(context.Response, 200, "text/html", AutoPostForm(consumerUrl, response, context.Request.QueryString[Saml2Constants.Message.RelayState]));
                    Console.WriteLine("Signed response for " + user + " to " + consumerUrl);
                }
                catch (Exception ex) when (ex is FormatException || ex is XmlException || ex is InvalidDataException)
                {
                    Answer(context.Response, 400, "text/plain", "Unreadable SAMLRequest: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Reads an HTTP-Redirect authentication request (deflated, base64) and returns the base64 of a Success
        /// response for userName whose assertion is signed with key; consumerUrl is where it is to be posted.
        /// </summary>
        public static string CreateSignedResponse(string samlRequest, string userName, X509Certificate2 key, string issuer, out string consumerUrl)
        {
            XElement request;
            using (var inflate = new DeflateStream(new MemoryStream(Convert.FromBase64String(samlRequest)), CompressionMode.Decompress))
            {
                request = XElement.Load(inflate);
            }
            // The response goes to whatever AssertionConsumerServiceURL the request names, and the
            // audience is whatever Issuer the request gives. Nothing here is checked against a
            // registered service provider, as a SAML identity provider's metadata would check it.
            consumerUrl = (string)request.Attribute("AssertionConsumerServiceURL");
            var requestId = (string)request.Attribute("ID");
            var audience = (string)request.Element(Assertion + "Issuer");
            var now = DateTime.UtcNow;
            string Time(DateTime t) => t.ToString(Saml2Constants.DateTimeFormat, CultureInfo.InvariantCulture);
            var assertionId = "_" + Guid.NewGuid().ToString("N");

            var response = new XElement(Protocol + "Response",
                new XAttribute(XNamespace.Xmlns + "samlp", Protocol), new XAttribute(XNamespace.Xmlns + "saml", Assertion),
                new XAttribute("ID", "_" + Guid.NewGuid().ToString("N")), new XAttribute("Version", "2.0"),
                new XAttribute("IssueInstant", Time(now)), new XAttribute("Destination", consumerUrl), new XAttribute("InResponseTo", requestId),
                new XElement(Assertion + "Issuer", issuer),
                new XElement(Protocol + "Status", new XElement(Protocol + "StatusCode", new XAttribute("Value", "urn:oasis:names:tc:SAML:2.0:status:Success"))),
                new XElement(Assertion + "Assertion",
                    new XAttribute("ID", assertionId), new XAttribute("Version", "2.0"), new XAttribute("IssueInstant", Time(now)),
                    new XElement(Assertion + "Issuer", issuer),
                    new XElement(Assertion + "Subject",
                        new XElement(Assertion + "NameID", new XAttribute("Format", NameIdentifierFormats.Unspecified.OriginalString), userName),
                        new XElement(Assertion + "SubjectConfirmation", new XAttribute("Method", "urn:oasis:names:tc:SAML:2.0:cm:bearer"),
                            new XElement(Assertion + "SubjectConfirmationData", new XAttribute("InResponseTo", requestId),
                                new XAttribute("NotOnOrAfter", Time(now.AddMinutes(5))), new XAttribute("Recipient", consumerUrl)))),
                    new XElement(Assertion + "Conditions", new XAttribute("NotBefore", Time(now)), new XAttribute("NotOnOrAfter", Time(now.AddMinutes(5))),
                        new XElement(Assertion + "AudienceRestriction", new XElement(Assertion + "Audience", audience))),
                    new XElement(Assertion + "AuthnStatement", new XAttribute("AuthnInstant", Time(now)), new XAttribute("SessionIndex", assertionId),
                        new XElement(Assertion + "AuthnContext",
                            new XElement(Assertion + "AuthnContextClassRef", "urn:oasis:names:tc:SAML:2.0:ac:classes:PasswordProtectedTransport")))));

            // The signature goes into the assertion, after its Issuer, as the schema orders it.
            var document = new XmlDocument { PreserveWhitespace = true };
            document.LoadXml(response.ToString(SaveOptions.DisableFormatting));
            var assertion = (XmlElement)document.GetElementsByTagName("Assertion", Assertion.NamespaceName)[0];
            var signedXml = new Saml2SignedXml(assertion, key, Saml2SecurityAlgorithms.RsaSha256Signature, SignedXml.XmlDsigExcC14NTransformUrl);
            signedXml.ComputeSignature(X509IncludeOption.EndCertOnly, assertionId, false);
            assertion.InsertAfter(document.ImportNode(signedXml.GetXml(), true), assertion.FirstChild);
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(document.OuterXml));
        }

        private static string AutoPostForm(string consumerUrl, string samlResponse, string relayState)
        {
            var html = new StringBuilder("<!DOCTYPE html><html><body onload=\"document.forms[0].submit()\">");
            html.Append("<form method=\"post\" action=\"").Append(WebUtility.HtmlEncode(consumerUrl)).Append("\">");
            html.Append("<input type=\"hidden\" name=\"SAMLResponse\" value=\"").Append(samlResponse).Append("\"/>");
            if (relayState != null)
            {
                html.Append("<input type=\"hidden\" name=\"RelayState\" value=\"").Append(WebUtility.HtmlEncode(relayState)).Append("\"/>");
            }
            html.Append("<noscript><button type=\"submit\">Continue</button></noscript></form></body></html>");
            return html.ToString();
        }

        private static void Answer(HttpListenerResponse response, int status, string contentType, string body)
        {
            var bytes = Encoding.UTF8.GetBytes(body);
            response.StatusCode = status;
            response.ContentType = contentType + "; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
