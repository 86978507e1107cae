/*
 * Answers Web API's documentation queries from an XML documentation file. Each query builds the
 * member's documentation id (T: plus the type for a controller; M: plus the method, with its
 * parameter types in parentheses, for an action), selects the member element with that name, and
 * returns the trimmed text of its summary, named param or returns child. A query finds nothing and
 * returns null when either element is missing.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Web.Http.Controllers;
using System.Web.Http.Description;
using System.Xml.XPath;

namespace MetConnect.Areas.HelpPage
{
    /// <summary>
    /// Reads the descriptions of controllers, actions, parameters and replies from the XML
    /// documentation file that the compiler writes from the code's comments.
    /// </summary>
    public class XmlDocumentationProvider : IDocumentationProvider
    {
        private readonly XPathNavigator _documentNavigator;

        public XmlDocumentationProvider(string documentPath)
        {
            // The whole file is loaded once, here; a missing or malformed file throws from the
            // constructor.
            _documentNavigator = new XPathDocument(documentPath).CreateNavigator();
        }

        public string GetDocumentation(HttpControllerDescriptor controllerDescriptor)
        {
            return Text(Member("T:" + TypeName(controllerDescriptor.ControllerType)), "summary");
        }

        public string GetDocumentation(HttpActionDescriptor actionDescriptor)
        {
            return Text(MethodMember(actionDescriptor), "summary");
        }

        public string GetDocumentation(HttpParameterDescriptor parameterDescriptor)
        {
            // The parameter name goes inside single quotes of the XPath, so it matches the param
            // element's name attribute exactly.
            return Text(MethodMember(parameterDescriptor.ActionDescriptor), $"param[@name='{parameterDescriptor.ParameterName}']");
        }

        public string GetResponseDocumentation(HttpActionDescriptor actionDescriptor)
        {
            return Text(MethodMember(actionDescriptor), "returns");
        }

        private XPathNavigator MethodMember(HttpActionDescriptor actionDescriptor)
        {
            // Only reflected action descriptors carry a MethodInfo; other descriptors get no
            // documentation.
            MethodInfo method = (actionDescriptor as ReflectedHttpActionDescriptor)?.MethodInfo;
            if (method == null)
                return null;

            ParameterInfo[] parameters = method.GetParameters();
            string name = "M:" + TypeName(method.DeclaringType) + "." + method.Name;
            // A method without parameters gets no parentheses: for example
            // M:Ns.ResultsController.Get, but M:Ns.ResultsController.Get(System.Int32) for one int
            // parameter.
            if (parameters.Length > 0)
                name += "(" + string.Join(",", parameters.Select(p => TypeName(p.ParameterType))) + ")";
            return Member(name);
        }

        private XPathNavigator Member(string name)
        {
            return _documentNavigator.SelectSingleNode($"/doc/members/member[@name='{name}']");
        }

        private static string Text(XPathNavigator member, string path)
        {
            // Value joins the text of the child element and of all elements nested in it.
            return member?.SelectSingleNode(path)?.Value.Trim();
        }

        /// <summary>
        /// A type as the documentation file names it: nested types with dots, generic arguments
        /// in braces, for example System.Nullable{System.Guid}.
        /// </summary>
        private static string TypeName(Type type)
        {
            // A nested type's + becomes a dot, so Outer+Inner becomes Outer.Inner.
            if (!type.IsGenericType)
                return type.FullName.Replace('+', '.');

            string name = type.GetGenericTypeDefinition().FullName;
            // The arity suffix is cut from the definition's name, and each argument is named
            // recursively: List<int> gives System.Collections.Generic.List`1, then
            // System.Collections.Generic.List{System.Int32}.
            return name.Substring(0, name.IndexOf('`')) + "{" + string.Join(",", type.GetGenericArguments().Select(TypeName)) + "}";
        }
    }
}
