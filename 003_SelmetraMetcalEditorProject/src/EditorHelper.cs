/*
 * EditorHelper finds where the step table header ends in an editor text snapshot.
 */
using Microsoft.VisualStudio.Text;

namespace Selmetra.Metcal.Editor.Project
{
    /// <summary>
    /// Contains Editor Helper routines
    /// </summary>
    static class EditorHelper
    {
        /// <summary>
        /// Returns the 1-based number of the first line containing the header text, compared after
        /// uppercasing the line. With the header on the third line it returns 3; with no match it
        /// returns the total line count.
        /// </summary>
        public static int GetLastHeaderLine(ITextSnapshot textSnapshot)
        {
            int result = 0;
            string headerString = "STEP    FSC    RANGE NOMINAL        TOLERANCE     MOD1        MOD2  3  4 CON";

            foreach (var headerline in textSnapshot.Lines)
            {
                result++;
                if(headerline.GetText().ToUpper().Contains(headerString))
                {
                    break;
                }
            }
            return result;
        }
    }
}
