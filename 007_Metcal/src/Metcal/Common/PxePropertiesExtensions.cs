using System.Linq;
using Metcal.ProcedureSplitter;

namespace Metcal.Common.Extensions
{
    public static class PxePropertiesExtensions
    {
        /// <summary>The reference models of the procedure (its References property, ';'-separated) joined by ", ".</summary>
        public static string GetAllReferenceModels(this PxePropertiesViewModel vm)
        {
            vm.Properties.TryGetValue(TagSelectorStrings.KEY_REFERENCES_PROPERTY, out string references);
            return string.Join(", ", (references ?? string.Empty).Split(';').Select(r => r.Trim()).Where(r => r.Length > 0));
        }
    }
}
