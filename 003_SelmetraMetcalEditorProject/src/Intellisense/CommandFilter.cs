/*
 * Intercepts the editor commands of one view before passing them to Next, the following filter in
 * the chain. The toggle-breakpoint command goes to the package's TestRunManager and stops here.
 * Typing, deleting, Return, Tab and Escape start, filter, commit or dismiss the single completion
 * session held in session, and every other command passes on unchanged. QueryStatus advertises the
 * breakpoint command so that the shell routes it to Exec.
 */
using System;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Language.Intellisense;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Text.Editor;

namespace Selmetra.Metcal.Editor.Project.Intellisense
{
    /// <summary>
    /// Command filter of a METCAL view: drives the completion session while the user types and
    /// toggles the breakpoint of the caret's line; every other command goes on to Next.
    /// </summary>
    internal sealed class CommandFilter : IOleCommandTarget
    {
        private readonly IWpfTextView textView;
        private readonly ICompletionBroker broker;
        /// <summary>
        /// A dismissed session stays referenced until the next letter or digit replaces it.
        /// </summary>
        private ICompletionSession session;

        public CommandFilter(IWpfTextView textView, ICompletionBroker broker)
        {
            this.textView = textView;
            this.broker = broker;
        }

        public IOleCommandTarget Next { get; set; }

        public int Exec(ref Guid pguidCmdGroup, uint nCmdID, uint nCmdexecopt, IntPtr pvaIn, IntPtr pvaOut)
        {
            if (pguidCmdGroup == VSConstants.GUID_VSStandardCommandSet97 && nCmdID == (uint)VSConstants.VSStd97CmdID.ToggleBreakpoint)
            {
                // Returning S_OK without calling Next keeps later handlers from also acting on the
                // command.
                METCALProjectPackage.Instance.TestRunManager.ToggleBreakpoint(textView.Caret.Position.BufferPosition.GetContainingLine());
                return VSConstants.S_OK;
            }
            if (pguidCmdGroup == VSConstants.VSStd2K)
            {
                switch ((VSConstants.VSStd2KCmdID)nCmdID)
                {
                    case VSConstants.VSStd2KCmdID.RETURN:
                    case VSConstants.VSStd2KCmdID.TAB:
                        if (session != null && !session.IsDismissed)
                        {
                            // With an item selected, the key commits it and is swallowed; with
                            // none, the session is dismissed and the key still goes on to Next.
                            if (session.SelectedCompletionSet?.SelectionStatus.IsSelected == true)
                            {
                                session.Commit();
                                return VSConstants.S_OK;
                            }
                            session.Dismiss();
                        }
                        break;
                    case VSConstants.VSStd2KCmdID.CANCEL:
                        if (session != null && !session.IsDismissed)
                        {
                            // Escape is swallowed only when it closes an open list; otherwise it
                            // goes on to Next.
                            session.Dismiss();
                            return VSConstants.S_OK;
                        }
                        break;
                    case VSConstants.VSStd2KCmdID.TYPECHAR:
                        // The character is passed on first, so it is in the buffer before
                        // completion starts or filters on it.
                        int result = Next.Exec(ref pguidCmdGroup, nCmdID, nCmdexecopt, pvaIn, pvaOut);
                        char typed = (char)(ushort)System.Runtime.InteropServices.Marshal.GetObjectForNativeVariant(pvaIn);
                        // Spaces, punctuation and other non-alphanumeric characters neither start
                        // nor refilter a session.
                        if (char.IsLetterOrDigit(typed))
                        {
                            if (session == null || session.IsDismissed)
                            {
                                session = broker.TriggerCompletion(textView);
                            }
                            // Checked again so that a trigger yielding no live session is not
                            // filtered.
                            if (session != null && !session.IsDismissed)
                            {
                                session.Filter();
                            }
                        }
                        return result;
                    case VSConstants.VSStd2KCmdID.BACKSPACE:
                    case VSConstants.VSStd2KCmdID.DELETE:
                        // The deletion is applied first, then an open list is refiltered; unlike
                        // typing, a deletion never starts a session.
                        int deleted = Next.Exec(ref pguidCmdGroup, nCmdID, nCmdexecopt, pvaIn, pvaOut);
                        if (session != null && !session.IsDismissed)
                        {
                            session.Filter();
                        }
                        return deleted;
                }
            }
            return Next.Exec(ref pguidCmdGroup, nCmdID, nCmdexecopt, pvaIn, pvaOut);
        }

        public int QueryStatus(ref Guid pguidCmdGroup, uint cCmds, OLECMD[] prgCmds, IntPtr pCmdText)
        {
            // Only the first command of the query is inspected.
            if (pguidCmdGroup == VSConstants.GUID_VSStandardCommandSet97 && prgCmds[0].cmdID == (uint)VSConstants.VSStd97CmdID.ToggleBreakpoint)
            {
                prgCmds[0].cmdf = (uint)(OLECMDF.OLECMDF_SUPPORTED | OLECMDF.OLECMDF_ENABLED);
                return VSConstants.S_OK;
            }
            return Next.QueryStatus(ref pguidCmdGroup, cCmds, prgCmds, pCmdText);
        }
    }
}
