/*
 * Provides the glyph drawn in the glyph margin of METCALLanguage views for lines tagged with
 * BreakpointTag. MEF asks the provider for a factory, and the factory builds a new BreakpointGlyph
 * for each tagged line.
 */
using System.ComponentModel.Composition;
using EnvDTE;
using Microsoft.VisualStudio.Editor;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Tagging;
using Microsoft.VisualStudio.Utilities;

#pragma warning disable CS0067

namespace Selmetra.Metcal.Editor.Project.UI
{
    internal class BreakpointGlyphFactory : IGlyphFactory
    {
        public System.Windows.UIElement GenerateGlyph(Microsoft.VisualStudio.Text.Formatting.IWpfTextViewLine line, IGlyphTag tag)
        {
            // Neither the line nor the tag is read, so every breakpoint glyph looks the same.
            return new BreakpointGlyph();
        }
    }

    #region Provider definition

    /// <summary>
    /// The Order attribute places this factory ahead of the one named CurLineGlyph.
    /// </summary>
    [Export(typeof(IGlyphFactoryProvider))]
    [Name("BreakpointGlyph")]
    [Order(Before = "CurLineGlyph")]
    [ContentType("METCALLanguage")]
    [TagType(typeof(BreakpointTag))]
    internal sealed class BreakpointGlyphFactoryProvider : IGlyphFactoryProvider
    {
        /// <summary>
        /// Gets the glyph factory.
        /// </summary>
        /// <param name="view"></param>
        /// <param name="margin"></param>
        /// <returns></returns>
        public IGlyphFactory GetGlyphFactory(IWpfTextView view, IWpfTextViewMargin margin)
        {
            return new BreakpointGlyphFactory();
        }
    }

    #endregion //Provider definition
}
