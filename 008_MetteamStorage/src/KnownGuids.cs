using System;
using System.Linq;
using Metteam.Client;

namespace GuidHelper
{
    /// <summary>
    /// Ids of rows every Metteam database holds. The admin user's id is fixed (the same record
    /// the encryption update tool resets); the others are read from the server by Load.
    /// </summary>
    public static class KnownGuids
    {
        public static readonly Guid GuidUsersAdmin = Guid.Parse("915F9722-3175-4E4D-A571-4A478E8E5172");

        public static Guid GuidUnitsBlank { get; private set; }
        public static Guid GuidFormatsBlank { get; private set; }
        public static Guid GuidFacilitiesDefault { get; private set; }
        public static Guid GuidCategoryProcedureMetcal { get; private set; }

        /// <summary>
        /// The blank unit and format are the rows with no symbol and no format text, the default
        /// facility is the one the admin user belongs to, and the runtime program's procedure
        /// category is the server's procedure category (the first by description where there are several).
        /// </summary>
        public static void Load(MetteamContext context)
        {
            GuidUnitsBlank = context.Units.Where(u => u.cUnitSymbol == "" && u.lDeleted == 0).FirstOrDefault()?.nUnitUID ?? Guid.Empty;
            GuidFormatsBlank = context.Formats.Where(f => f.cFormatUI == "" && f.lDeleted == 0).FirstOrDefault()?.nFormatUID ?? Guid.Empty;
            GuidFacilitiesDefault = context.Users.Where(u => u.nUserUID == GuidUsersAdmin).FirstOrDefault()?.nAddFacilityUID ?? Guid.Empty;
            GuidCategoryProcedureMetcal = context.Categories.Where(c => c.cType == "Procedure" && c.lDeleted == 0).OrderBy(c => c.cDescription).FirstOrDefault()?.nCategoryUID ?? Guid.Empty;
        }
    }
}
