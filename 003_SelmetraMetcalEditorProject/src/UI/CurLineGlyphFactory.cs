/*
 * Provides the glyph margin marker for lines tagged with CurLineTag in METCALLanguage views. The
 * exported provider hands out a new factory for each view and margin. The factory returns a new
 * CurLineGlyph for each tagged line.
 */
using System.ComponentModel.Composition;
using System.Windows;
using Microsoft.VisualStudio.Editor;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Formatting;
using Microsoft.VisualStudio.Text.Tagging;
using Microsoft.VisualStudio.Utilities;

#pragma warning disable CS0067

namespace Selmetra.Metcal.Editor.Project.UI
{
    internal class CurLineGlyphFactory : IGlyphFactory
    {
        /// <summary>
        /// Generates the glyph.
        /// </summary>
        /// <param name="line"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public UIElement GenerateGlyph(IWpfTextViewLine line, IGlyphTag tag)
        {
            // The line and tag are ignored; every current-line glyph is identical.
            return new CurLineGlyph();
        }
    }

    #region Provider definition

    /// <summary>
    /// The factory is ordered after VsTextMarker, and the breakpoint factory is ordered before this
    /// one by name.
    /// </summary>
    [Export(typeof(IGlyphFactoryProvider))]
    [Name("CurLineGlyph")]
    [Order(After = "VsTextMarker")]
    [ContentType("METCALLanguage")]
    [TagType(typeof(CurLineTag))]
    internal sealed class CurLineGlyphFactoryProvider : IGlyphFactoryProvider
    {
        /// <summary>
        /// Gets the glyph factory.
        /// </summary>
        /// <param name="view"></param>
        /// <param name="margin"></param>
        /// <returns></returns>
        public IGlyphFactory GetGlyphFactory(IWpfTextView view, IWpfTextViewMargin margin)
        {
            return new CurLineGlyphFactory();
        }
    }

    #endregion //Provider definition
}
