/*
 * Defines the CurLineTag marker and the view tagger provider that gives each METCALLanguage view a
 * CurLineTagger, except while McRegistry.IsMassConversion is set.
 */
using System.ComponentModel.Composition;
using Microsoft.VisualStudio.Editor;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Tagging;
using Microsoft.VisualStudio.Utilities;

namespace Selmetra.Metcal.Editor.Project.UI
{
    /// <summary>
    /// The tag carries no data; its type alone links it to the CurLineGlyph factory through
    /// TagType.
    /// </summary>
    internal class CurLineTag : IGlyphTag
    {
    }

    [Export(typeof(IViewTaggerProvider))]
    [ContentType("METCALLanguage")]
    [TagType(typeof(CurLineTag))]
    internal sealed class CurLineTagProvider : IViewTaggerProvider
    {
        /// <summary>
        /// Creates the tagger.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="textView"></param>
        /// <param name="textBuffer"></param>
        /// <returns></returns>
        public ITagger<T> CreateTagger<T>(ITextView textView, ITextBuffer textBuffer) where T : ITag
        {
            if (Selmetra.Calibration.Metcal.McRegistry.IsMassConversion)
            {
                // Returning null leaves the view without a current-line tagger.
                return null;
            }
            // The as-cast gives null when CurLineTagger cannot be viewed as an ITagger of the
            // requested T.
            return new CurLineTagger(textView, textBuffer) as ITagger<T>;
        }
    }
}
