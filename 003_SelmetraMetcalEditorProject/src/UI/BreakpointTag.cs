/*
 * Marks breakpoint lines in METCAL views with glyph tags. The provider creates a tagger for each
 * buffer. The tagger asks the package's TestRunManager for the snapshot's breakpoint lines, and
 * whenever the manager raises BreakpointsChanged it reports the whole buffer as changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Tagging;
using Microsoft.VisualStudio.Utilities;

namespace Selmetra.Metcal.Editor.Project.UI
{
    /// <summary>
    /// Marker tag of a line that holds a breakpoint.
    /// </summary>
    internal class BreakpointTag : IGlyphTag
    {
    }

    [Export(typeof(IViewTaggerProvider))]
    [ContentType("METCALLanguage")]
    [TagType(typeof(BreakpointTag))]
    internal sealed class BreakpointTaggerProvider : IViewTaggerProvider
    {
        public ITagger<T> CreateTagger<T>(ITextView textView, ITextBuffer textBuffer) where T : ITag
        {
            // The cast gives null when T is not the tag type this tagger produces.
            return new BreakpointTagger(textBuffer) as ITagger<T>;
        }
    }

    /// <summary>
    /// Tags the lines of the buffer that hold a breakpoint of the test run manager.
    /// </summary>
    internal class BreakpointTagger : ITagger<BreakpointTag>
    {
        private readonly ITextBuffer textBuffer;

        public event EventHandler<SnapshotSpanEventArgs> TagsChanged;

        internal BreakpointTagger(ITextBuffer buffer)
        {
            textBuffer = buffer;
            // The changed lines are not known here, so the event reports a span over the entire
            // current snapshot.
            METCALProjectPackage.Instance.TestRunManager.BreakpointsChanged += (sender, args) =>
                TagsChanged?.Invoke(this, new SnapshotSpanEventArgs(new SnapshotSpan(textBuffer.CurrentSnapshot, 0, textBuffer.CurrentSnapshot.Length)));
        }

        public IEnumerable<ITagSpan<BreakpointTag>> GetTags(NormalizedSnapshotSpanCollection spans)
        {
            if (spans.Count == 0)
            {
                yield break;
            }
            // All spans of one request share a snapshot, so the first span's snapshot is used.
            foreach (var line in METCALProjectPackage.Instance.TestRunManager.GetBreakpointLines(spans[0].Snapshot))
            {
                // A tag is returned only for lines that touch the requested spans, and it covers
                // the line without its line break.
                if (spans.IntersectsWith(new NormalizedSnapshotSpanCollection(line.Extent)))
                {
                    yield return new TagSpan<BreakpointTag>(line.Extent, new BreakpointTag());
                }
            }
        }
    }
}
