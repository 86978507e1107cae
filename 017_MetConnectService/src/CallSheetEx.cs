/*
 * Carries extra values for a call sheet in numbered slots grouped by type: 26 strings, 10 dates,
 * 35 decimals, 10 ints and 3 memo strings, plus the shared audit block. nCallSheetUID and the
 * CallSheet navigation property tie each row to its call sheet, which lists these rows in
 * CallSheetExes. The class only stores values, and the meaning of each slot lives in whatever code
 * fills it.
 */
#pragma warning disable 1591

namespace MetConnectService
{
    using System;
    
    public class CallSheetEx
    {
        /// <summary>
        /// This row key is separate from nCallSheetUID, so one call sheet can hold more than one
        /// CallSheetEx row.
        /// </summary>
        public System.Guid nCallSheetExUID { get; set; }
        /// <summary>
        /// This field is non-nullable, so each row always references a call sheet Guid, which is
        /// default(Guid) if never set.
        /// </summary>
        public System.Guid nCallSheetUID { get; set; }
        /// <summary>
        /// The slot layout differs from AssetEx: 26 strings here against 35 there, and 35 decimals
        /// against 10. Values can't be copied slot for slot between the two; for example, cField30
        /// exists only on AssetEx and nField20 only here.
        /// </summary>
        public string cField1 { get; set; }
        public string cField2 { get; set; }
        public string cField3 { get; set; }
        public string cField4 { get; set; }
        public string cField5 { get; set; }
        public string cField6 { get; set; }
        public string cField7 { get; set; }
        public string cField8 { get; set; }
        public string cField9 { get; set; }
        public string cField10 { get; set; }
        public string cField11 { get; set; }
        public string cField12 { get; set; }
        public string cField13 { get; set; }
        public string cField14 { get; set; }
        public string cField15 { get; set; }
        public string cField16 { get; set; }
        public string cField17 { get; set; }
        public string cField18 { get; set; }
        public string cField19 { get; set; }
        public string cField20 { get; set; }
        public string cField21 { get; set; }
        public string cField22 { get; set; }
        public string cField23 { get; set; }
        public string cField24 { get; set; }
        public string cField25 { get; set; }
        public string cField26 { get; set; }
        /// <summary>
        /// Date slots are nullable, so an unused slot reads as null rather than as
        /// DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> tField1 { get; set; }
        public Nullable<System.DateTime> tField2 { get; set; }
        public Nullable<System.DateTime> tField3 { get; set; }
        public Nullable<System.DateTime> tField4 { get; set; }
        public Nullable<System.DateTime> tField5 { get; set; }
        public Nullable<System.DateTime> tField6 { get; set; }
        public Nullable<System.DateTime> tField7 { get; set; }
        public Nullable<System.DateTime> tField8 { get; set; }
        public Nullable<System.DateTime> tField9 { get; set; }
        public Nullable<System.DateTime> tField10 { get; set; }
        /// <summary>
        /// Decimal slots nField1 to nField35 are nullable, which keeps an empty slot distinct from
        /// a stored 0.
        /// </summary>
        public Nullable<decimal> nField1 { get; set; }
        public Nullable<decimal> nField2 { get; set; }
        public Nullable<decimal> nField3 { get; set; }
        public Nullable<decimal> nField4 { get; set; }
        public Nullable<decimal> nField5 { get; set; }
        public Nullable<decimal> nField6 { get; set; }
        public Nullable<decimal> nField7 { get; set; }
        public Nullable<decimal> nField8 { get; set; }
        public Nullable<decimal> nField9 { get; set; }
        public Nullable<decimal> nField10 { get; set; }
        public Nullable<decimal> nField11 { get; set; }
        public Nullable<decimal> nField12 { get; set; }
        public Nullable<decimal> nField13 { get; set; }
        public Nullable<decimal> nField14 { get; set; }
        public Nullable<decimal> nField15 { get; set; }
        public Nullable<decimal> nField16 { get; set; }
        public Nullable<decimal> nField17 { get; set; }
        public Nullable<decimal> nField18 { get; set; }
        public Nullable<decimal> nField19 { get; set; }
        public Nullable<decimal> nField20 { get; set; }
        public Nullable<decimal> nField21 { get; set; }
        public Nullable<decimal> nField22 { get; set; }
        public Nullable<decimal> nField23 { get; set; }
        public Nullable<decimal> nField24 { get; set; }
        public Nullable<decimal> nField25 { get; set; }
        public Nullable<decimal> nField26 { get; set; }
        public Nullable<decimal> nField27 { get; set; }
        public Nullable<decimal> nField28 { get; set; }
        public Nullable<decimal> nField29 { get; set; }
        public Nullable<decimal> nField30 { get; set; }
        public Nullable<decimal> nField31 { get; set; }
        public Nullable<decimal> nField32 { get; set; }
        public Nullable<decimal> nField33 { get; set; }
        public Nullable<decimal> nField34 { get; set; }
        public Nullable<decimal> nField35 { get; set; }
        /// <summary>
        /// Int slots accept any integer or null, and no range is enforced.
        /// </summary>
        public Nullable<int> lField1 { get; set; }
        public Nullable<int> lField2 { get; set; }
        public Nullable<int> lField3 { get; set; }
        public Nullable<int> lField4 { get; set; }
        public Nullable<int> lField5 { get; set; }
        public Nullable<int> lField6 { get; set; }
        public Nullable<int> lField7 { get; set; }
        public Nullable<int> lField8 { get; set; }
        public Nullable<int> lField9 { get; set; }
        public Nullable<int> lField10 { get; set; }
        /// <summary>
        /// This type has three memo string slots, against two in AssetEx.
        /// </summary>
        public string mField1 { get; set; }
        public string mField2 { get; set; }
        public string mField3 { get; set; }
        /// <summary>
        /// These state and audit fields match the block on CallSheet and the other entity classes.
        /// Being non-nullable, they default to 0, default(Guid) or DateTime.MinValue when not set.
        /// </summary>
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public System.Guid nAddFacilityUID { get; set; }
        public System.Guid nAddUserUID { get; set; }
        public System.DateTime tAddTime { get; set; }
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }
        public Nullable<System.DateTime> tSystemUpdateTime { get; set; }
        public Nullable<System.Guid> nImportUID { get; set; }
    
        /// <summary>
        /// Setting CallSheet doesn't update nCallSheetUID, nor the reverse, since both are plain
        /// auto-properties. Keep them in step when creating rows.
        /// </summary>
        public virtual CallSheet CallSheet { get; set; }
    }
}
