/*
 * Marks the line currently being run in the view under test. Line numbers arrive through a
 * McRegistry.LineTracker subscription. Each message stores the number, flags a line change and
 * raises TagsChanged for the whole buffer. The editor then calls GetTags, which yields a tag only
 * while a test run is active and only for the view under test, scrolling the line into view once
 * per change. When the run stops, the number is reset to -1, which yields no tag.
 */
using System.Collections.Generic;
using System;
using Selmetra.Calibration.Metcal;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Editor.OptionsExtensionMethods;
using Microsoft.VisualStudio.Text.Tagging;

namespace Selmetra.Metcal.Editor.Project.UI
{
    internal class CurLineTagger : ITagger<CurLineTag>
    {
        #region Private Properties
        private ITextView TextView { get; set; }
        private ITextBuffer TextBuffer { get; set; }
        /// <summary>
        /// Counts from one and is matched against ITextSnapshotLine.LineNumber plus one, since that
        /// counts from zero; values below 1
        /// produce no tag at all.
        /// </summary>
        private int CurrentLineNum { get; set; }
        /// <summary>
        /// Set by each line message and cleared after the first scroll, so repeated GetTags calls
        /// do not keep pulling the view back to the line.
        /// </summary>
        private bool lineChanged { get; set; }

        #endregion //Private Properties


        #region Internal Properties

        /// <summary>
        /// Gets the metcal.
        /// </summary>
        /// <value>
        /// The metcal.
        /// </value>
        private METCAL Metcal
        {
            get { return METCALProjectPackage.Instance.Metcal; }
        }

        private TestRunManager TestRunManager
        {
            get { return METCALProjectPackage.Instance.TestRunManager; }
        }

        #endregion //Internal Properties


        public event EventHandler<SnapshotSpanEventArgs> TagsChanged;

        #region Constructors

        internal CurLineTagger(ITextView textView, ITextBuffer textBuffer)
        {
            TextView = textView;
            TextBuffer = textBuffer;

            SubscribeToLineTracker();

            // Clears the marker once the run ends, so no stale line stays tagged.
            TestRunManager.TestRunStopped += ClearCurLineTag;
        }

        #endregion //Constructors

        /// <summary>
        /// Gets the tags.
        /// </summary>
        /// <param name="spans"></param>
        /// <returns></returns>
        IEnumerable<ITagSpan<CurLineTag>> ITagger<CurLineTag>.GetTags(NormalizedSnapshotSpanCollection spans)
        {
            if (TestRunManager.IsTestRunRunning)
            {
                // Covers the -1 reset sent on stop and by views that are not under test.
                if (CurrentLineNum < 1)
                {
                    yield break;
                }
                if (TextView == TestRunManager.TextViewUnderTest)
                {
                    foreach (var span in spans)
                    {
                        foreach (var curLine in span.Snapshot.Lines)
                        {
                            // LineNumber counts from zero, so CurrentLineNum 5 matches the
                            // snapshot line with LineNumber 4.
                            if (curLine.LineNumber + 1 == CurrentLineNum)
                            {
                                var curSpan = new SnapshotSpan(curLine.Start, curLine.End);
                                try
                                {
                                    if (lineChanged)
                                    {
                                        // Any exception from scrolling is ignored, and the tag is
                                        // still yielded below.
                                        TextView.ViewScroller.EnsureSpanVisible(curSpan);
                                        lineChanged = false;
                                    }
                                }
                                catch { }
                                yield return new TagSpan<CurLineTag>(curSpan, new CurLineTag());
                            }
                        }
                    }
                }
            }
        }

        private void SubscribeToLineTracker()
        {
            McRegistry.LineTracker.Subscribe((lineMessage) =>
            {
                // Every tagger receives every message; those not attached to TextViewUnderTest
                // reset themselves to -1, which removes their marker.
                if (TextView == TestRunManager.TextViewUnderTest)
                {
                    UpdateLine(lineMessage);
                }
                else
                {
                    UpdateLine(new(null, -1));
                }
            });

        }


        private void UpdateLine(LineMessage lineMessage)
        {
            // With no TagsChanged handler attached, the message is dropped entirely and
            // CurrentLineNum keeps its old value.
            if (TagsChanged is { } tagsChanged)
            {
                CurrentLineNum = lineMessage.Number;
                lineChanged = true;
                // The whole buffer, from 0 to its length, is reported as changed so that both the
                // old and the new current line are queried again.
                tagsChanged(this, new SnapshotSpanEventArgs(new SnapshotSpan(TextBuffer.CurrentSnapshot, 0, TextBuffer.CurrentSnapshot.Length)));
            }

        }

        private void ClearCurLineTag(object sender, EventArgs e)
        {
            UpdateLine(new(null, -1));
        }
    }
}
