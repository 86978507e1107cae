/*
 * Holds one extension row for a Point: sixty optional integer slots, lField001 to lField060,
 * followed by the same status and audit columns that Point and PointReading carry. nPointUID ties
 * the row to its Point, and Point keeps a collection of these rows, so a point may have several.
 * TestDataDtoExtensions.ToPointExLogical builds this class from a PointExLogicalDto.
 */
using System;

namespace MetConnectService
{
    /// <summary>
    /// One extension row of optional logical values for a Point, linked by nPointUID.
    /// </summary>
    public partial class PointExLogical
    {
        /// <summary>
        /// This is the row's own key, separate from the point it extends.
        /// </summary>
        public System.Guid nPointExLogicalUID { get; set; }
        /// <summary>
        /// This is required and must match the Point navigation at the end.
        /// </summary>
        public System.Guid nPointUID { get; set; }
        /// <summary>
        /// Every slot from here to lField060 is a nullable int, so an unset slot reads null and
        /// stays distinct from a stored 0.
        /// </summary>
        public Nullable<int> lField001 { get; set; }
        public Nullable<int> lField002 { get; set; }
        public Nullable<int> lField003 { get; set; }
        public Nullable<int> lField004 { get; set; }
        public Nullable<int> lField005 { get; set; }
        public Nullable<int> lField006 { get; set; }
        public Nullable<int> lField007 { get; set; }
        public Nullable<int> lField008 { get; set; }
        public Nullable<int> lField009 { get; set; }
        public Nullable<int> lField010 { get; set; }
        public Nullable<int> lField011 { get; set; }
        public Nullable<int> lField012 { get; set; }
        public Nullable<int> lField013 { get; set; }
        public Nullable<int> lField014 { get; set; }
        public Nullable<int> lField015 { get; set; }
        public Nullable<int> lField016 { get; set; }
        public Nullable<int> lField017 { get; set; }
        public Nullable<int> lField018 { get; set; }
        public Nullable<int> lField019 { get; set; }
        public Nullable<int> lField020 { get; set; }
        public Nullable<int> lField021 { get; set; }
        public Nullable<int> lField022 { get; set; }
        public Nullable<int> lField023 { get; set; }
        public Nullable<int> lField024 { get; set; }
        public Nullable<int> lField025 { get; set; }
        public Nullable<int> lField026 { get; set; }
        public Nullable<int> lField027 { get; set; }
        public Nullable<int> lField028 { get; set; }
        public Nullable<int> lField029 { get; set; }
        public Nullable<int> lField030 { get; set; }
        public Nullable<int> lField031 { get; set; }
        public Nullable<int> lField032 { get; set; }
        public Nullable<int> lField033 { get; set; }
        public Nullable<int> lField034 { get; set; }
        public Nullable<int> lField035 { get; set; }
        public Nullable<int> lField036 { get; set; }
        public Nullable<int> lField037 { get; set; }
        public Nullable<int> lField038 { get; set; }
        public Nullable<int> lField039 { get; set; }
        public Nullable<int> lField040 { get; set; }
        public Nullable<int> lField041 { get; set; }
        public Nullable<int> lField042 { get; set; }
        public Nullable<int> lField043 { get; set; }
        public Nullable<int> lField044 { get; set; }
        public Nullable<int> lField045 { get; set; }
        public Nullable<int> lField046 { get; set; }
        public Nullable<int> lField047 { get; set; }
        public Nullable<int> lField048 { get; set; }
        public Nullable<int> lField049 { get; set; }
        public Nullable<int> lField050 { get; set; }
        public Nullable<int> lField051 { get; set; }
        public Nullable<int> lField052 { get; set; }
        public Nullable<int> lField053 { get; set; }
        public Nullable<int> lField054 { get; set; }
        public Nullable<int> lField055 { get; set; }
        public Nullable<int> lField056 { get; set; }
        public Nullable<int> lField057 { get; set; }
        public Nullable<int> lField058 { get; set; }
        public Nullable<int> lField059 { get; set; }
        /// <summary>
        /// This is the last of the sixty slots. Renaming or adding one changes the row's shape for
        /// anything that maps records onto this class.
        /// </summary>
        public Nullable<int> lField060 { get; set; }
        /// <summary>
        /// These four ints are non-nullable, unlike the slots, and read 0 until set.
        /// </summary>
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public System.Guid nAddFacilityUID { get; set; }
        public System.Guid nAddUserUID { get; set; }
        /// <summary>
        /// The import key is optional, while the add and update user and facility GUIDs around it
        /// are required.
        /// </summary>
        public Nullable<System.Guid> nImportUID { get; set; }
        /// <summary>
        /// The non-nullable times read DateTime.MinValue when unset.
        /// </summary>
        public System.DateTime tAddTime { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }

        /// <summary>
        /// This navigation must agree with nPointUID above.
        /// </summary>
        public virtual Point Point { get; set; }
    }
}
