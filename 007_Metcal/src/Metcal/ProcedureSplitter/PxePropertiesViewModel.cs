/*
 * Loads a procedure project's XML and gathers the children of every PropertyGroup. For each known
 * key it stores the text of the first child whose local name is the key turned into an element
 * name.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Metcal.ProcedureSplitter
{
    /// <summary>The properties of a procedure project (.mcproj), read from its PropertyGroup elements.</summary>
    public class PxePropertiesViewModel
    {
        /// <summary>
        /// Only these keys are looked up; KEY_PATH_PROPERTY is not among them.
        /// </summary>
        private static readonly string[] Keys =
        {
            TagSelectorStrings.KEY_NAME_PROPERTY, TagSelectorStrings.KEY_VERSION_PROPERTY, TagSelectorStrings.KEY_AUTHOR_PROPERTY,
            TagSelectorStrings.KEY_COMPANY_PROPERTY, TagSelectorStrings.KEY_COPYRIGHT_PROPERTY, TagSelectorStrings.KEY_PACKAGE_DATE_PROPERTY,
            TagSelectorStrings.KEY_REFERENCES_PROPERTY, TagSelectorStrings.KEY_COMMENTS_PROPERTY, TagSelectorStrings.KEY_MINIMUM_VERSION_REQUIRED_PROPERTY
        };

        /// <summary>The values found, by TagSelectorStrings key; a property the project lacks is absent.</summary>
        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();

        public PxePropertiesViewModel(Stream mcProj)
        {
            // Local names are compared, so a default XML namespace on the project does not hide
            // the elements.
            var elements = XDocument.Load(mcProj).Root.Elements().Where(e => e.Name.LocalName == "PropertyGroup").Elements().ToList();
            foreach (string key in Keys)
            {
                string name = ElementName(key);
                // When several groups hold the same element, the first in document order wins.
                var element = elements.FirstOrDefault(e => e.Name.LocalName == name);
                if (element != null)
                {
                    Properties[key] = element.Value;
                }
            }
        }

        private static string ElementName(string key)
        {
            // KEY_TAG_MINIMUM_VERSION_REQUIRED_PROPERTY leaves MINIMUM_VERSION_REQUIRED, three
            // words that are lowercased and title-cased into MinimumVersionRequired.
            var words = key.Substring("KEY_TAG_".Length, key.Length - "KEY_TAG_".Length - "_PROPERTY".Length).Split('_');
            return string.Concat(words.Select(w => CultureInfo.InvariantCulture.TextInfo.ToTitleCase(w.ToLowerInvariant())));
        }
    }
}
