/*
 * One search condition: a property name, a comparison operator and text values, where Value2 is
 * read only as the upper bound of Between.
 */
using System.ComponentModel;

namespace Selmetra.Calibration.Api.Helpers
{
    public enum OperatorEnum
    {
        [Description("=")]
        Equal,
        [Description("!=")]
        NotEqual,
        [Description("Between")]
        Between,
        [Description("Starts With")]
        StartsWith,
        [Description("Contains")]
        Contains
    }

    public class SearchField
    {
        public string Field { get; set; }
        public OperatorEnum Operator { get; set; }
        public string Value1 { get; set; }
        public string Value2 { get; set; }
    }
}
