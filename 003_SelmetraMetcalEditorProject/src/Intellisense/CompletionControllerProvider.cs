/*
 * Attaches editor behaviour to each editable METCALLanguage text view as Visual Studio creates it,
 * unless McRegistry.IsMassConversion is set. The adapter is turned into a WPF view, which becomes
 * the package's ActiveTextView whenever it gains focus. Buffer edits that change the line count
 * ask the TestRunManager to update breakpoints. A CommandFilter, given the view and the completion
 * broker, is placed at the head of the view's command chain.
 */
using System;
using System.ComponentModel.Composition;
using Selmetra.Calibration.Metcal;
using Microsoft.VisualStudio.Editor;
using Microsoft.VisualStudio.Language.Intellisense;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.TextManager.Interop;
using Microsoft.VisualStudio.Utilities;

namespace Selmetra.Metcal.Editor.Project.Intellisense
{

    [Export(typeof(IVsTextViewCreationListener))]
    [ContentType("METCALLanguage")]
    [TextViewRole(PredefinedTextViewRoles.Editable)]
    internal class CompletionControllerProvider : IVsTextViewCreationListener
    {
        /// <summary>
        /// MEF fills both imports before VsTextViewCreated can run; the null initialisers are only
        /// defaults.
        /// </summary>
        [Import]
        IVsEditorAdaptersFactoryService AdaptersFactory = null;
        [Import]
        ICompletionBroker CompletionBroker = null;

        int lineCount;

        public void VsTextViewCreated(IVsTextView textViewAdapter)
        {
            if (McRegistry.IsMassConversion)
            {
                return;
            }
            IWpfTextView textView = AdaptersFactory.GetWpfTextView(textViewAdapter);
            // With no WPF view behind the adapter, nothing is hooked up.
            if (textView == null)
                return;

            textView.GotAggregateFocus += delegate (object sender, EventArgs args)
            {
                METCALProjectPackage.Instance.ActiveTextView = textView;
            };

            // Track the line count so breakpoints are updated whenever lines are added or removed.
            lineCount = 0;
            textView.TextBuffer.Changed += delegate (object sender, Microsoft.VisualStudio.Text.TextContentChangedEventArgs args)
            {
                // Only edits that change the number of lines trigger UpdateBreakpoints; typing
                // inside a 10-line file keeps 10 and does nothing. Because lineCount starts at 0
                // and a snapshot has at least one line, the first change always triggers an
                // update.
                if (textView.TextSnapshot.LineCount != lineCount)
                {
                    lineCount = textView.TextSnapshot.LineCount;
                    METCALProjectPackage.Instance.TestRunManager.UpdateBreakpoints();
                }
            };

            CommandFilter filter = new CommandFilter(textView, CompletionBroker);

            // AddCommandFilter returns the target that was previously first in the chain, and the
            // filter keeps it in Next.
            textViewAdapter.AddCommandFilter(filter, out IOleCommandTarget next);
            filter.Next = next;
        }
    }
}
