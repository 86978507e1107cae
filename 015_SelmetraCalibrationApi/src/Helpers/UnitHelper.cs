/*
 * Splits a "value unit" string on spaces: ParseUnit keeps the last word and RemoveUnit the first,
 * so "10 mV" gives "mV" and "10". With a single word, ParseUnit returns empty and RemoveUnit
 * returns the trimmed text.
 */
using System;

namespace Selmetra.Calibration.Api.Helpers
{
    public static class UnitHelper
    {
        public static string ParseUnit(string source)
        {
            string unit = string.Empty;
            
            if (!string.IsNullOrWhiteSpace(source)) 
            {
                string[] parseResult = source.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // With three or more words, both methods drop the middle words.
                if (parseResult.Length > 1)
                {
                    unit = parseResult[parseResult.Length - 1].Trim();
                }
            }

            return unit;
        }

        public static string RemoveUnit(string source)
        {
            if (string.IsNullOrWhiteSpace(source))
            {
                return string.Empty;
            }

            string result = source.Trim();

            string[] unitParseResult = source.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            if (unitParseResult.Length > 1)
            {
                result = unitParseResult[0].Trim();
            }

            return result;
        }
    }
}
