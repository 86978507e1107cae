using System.ComponentModel.Composition;
using Microsoft.VisualStudio.Utilities;

namespace Selmetra.Metcal.Editor.Project
{
    /// <summary>
    /// The content type of METCAL procedure files, which the editor's taggers, glyphs and command
    /// filter are exported for, and the file extension that opens a file as one.
    /// </summary>
    internal static class METCALLanguage
    {
        public const string ContentType = "METCALLanguage";

        [Export]
        [Name(ContentType)]
        [BaseDefinition("code")]
        internal static ContentTypeDefinition METCALContentType = null;

        [Export]
        [FileExtension(".mcp")]
        [ContentType(ContentType)]
        internal static FileExtensionToContentTypeDefinition METCALFileExtension = null;
    }
}
