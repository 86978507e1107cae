using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;

namespace Selmetra.Metcal.Editor.Project
{
    /// <summary>
    /// State of the procedure run started from the editor: whether it runs, the view it runs,
    /// the data the watch windows show and the breakpoints set in the editor.
    /// </summary>
    public class TestRunManager
    {
        private bool isTestRunRunning;
        private readonly List<ITrackingPoint> breakpoints = new List<ITrackingPoint>();

        /// <summary>
        /// Raised when a running test run stops.
        /// </summary>
        public event EventHandler TestRunStopped;

        /// <summary>
        /// Raised when breakpoints are set, cleared or moved.
        /// </summary>
        public event EventHandler BreakpointsChanged;

        public bool IsTestRunRunning
        {
            get => isTestRunRunning;
            set
            {
                bool stopped = isTestRunRunning && !value;
                isTestRunRunning = value;
                if (stopped)
                {
                    TestRunStopped?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public ITextView TextViewUnderTest { get; set; }

        public ObservableCollection<KeyValuePair<string, string>> NRegData { get; } = new ObservableCollection<KeyValuePair<string, string>>();

        public ObservableCollection<KeyValuePair<string, string>> SRegData { get; } = new ObservableCollection<KeyValuePair<string, string>>();

        public ObservableCollection<KeyValuePair<string, string>> ORegData { get; } = new ObservableCollection<KeyValuePair<string, string>>();

        public ObservableCollection<KeyValuePair<string, string>> AskData { get; } = new ObservableCollection<KeyValuePair<string, string>>();

        public ObservableCollection<KeyValuePair<string, string>> StatusData { get; } = new ObservableCollection<KeyValuePair<string, string>>();

        /// <summary>
        /// Lines of the snapshot that hold a breakpoint.
        /// </summary>
        public IEnumerable<ITextSnapshotLine> GetBreakpointLines(ITextSnapshot snapshot)
        {
            return breakpoints.Where(b => b.TextBuffer == snapshot.TextBuffer)
                .Select(b => b.GetPoint(snapshot).GetContainingLine());
        }

        /// <summary>
        /// Sets a breakpoint on the line, or clears the one it has.
        /// </summary>
        public void ToggleBreakpoint(ITextSnapshotLine line)
        {
            var existing = breakpoints.Where(b => b.TextBuffer == line.Snapshot.TextBuffer
                && b.GetPoint(line.Snapshot).GetContainingLine().LineNumber == line.LineNumber).ToList();
            if (existing.Any())
            {
                existing.ForEach(b => breakpoints.Remove(b));
            }
            else
            {
                breakpoints.Add(line.Snapshot.CreateTrackingPoint(line.Start, PointTrackingMode.Negative));
            }
            BreakpointsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// After lines were added or removed: breakpoints whose lines were joined into one keep a
        /// single breakpoint, and the views redraw them on their new lines.
        /// </summary>
        public void UpdateBreakpoints()
        {
            var kept = breakpoints
                .GroupBy(b => new { b.TextBuffer, b.GetPoint(b.TextBuffer.CurrentSnapshot).GetContainingLine().LineNumber })
                .Select(g => g.First()).ToList();
            breakpoints.Clear();
            breakpoints.AddRange(kept);
            BreakpointsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Forgets the breakpoints and the view under test, whose documents are closed.
        /// </summary>
        public void Clear()
        {
            breakpoints.Clear();
            TextViewUnderTest = null;
            BreakpointsChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
