using System.Collections.Generic;
using System.Text;

namespace Selmetra.Calibration.Metcal.Helpers
{
    public static class StringHelper
    {
        /// <summary>
        /// Splits a command line at spaces and tabs; double quotes keep spaces in a value and are
        /// dropped (-x "C:\My Procs\a.pxe" gives -x and C:\My Procs\a.pxe).
        /// </summary>
        public static List<string> ParseText(string text)
        {
            var args = new List<string>();
            var arg = new StringBuilder();
            bool quoted = false, inArg = false;
            foreach (char c in text)
            {
                if (c == '"')
                {
                    quoted = !quoted;
                    inArg = true;
                }
                else if ((c == ' ' || c == '\t') && !quoted)
                {
                    if (inArg)
                    {
                        args.Add(arg.ToString());
                        arg.Clear();
                        inArg = false;
                    }
                }
                else
                {
                    arg.Append(c);
                    inArg = true;
                }
            }
            if (inArg)
            {
                args.Add(arg.ToString());
            }
            return args;
        }
    }
}
