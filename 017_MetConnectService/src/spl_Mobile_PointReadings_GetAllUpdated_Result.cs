/*
 * Holds one reading as settable properties with no logic: required point and asset keys, optional
 * unit and format keys, an optional time, ordinal and value, descriptive strings, and the shared
 * status and audit block.
 */
namespace MetConnectService
{
    using System;
    
    public partial class spl_Mobile_PointReadings_GetAllUpdated_Result
    {
        public System.Guid nPointReadingUID { get; set; }
        public System.Guid nPointUID { get; set; }
        public System.Guid nAssetUID { get; set; }
        /// <summary>
        /// The unit is held twice, as this nullable Guid and as the cReadingUnit string, and
        /// nothing here keeps the two consistent.
        /// </summary>
        public Nullable<System.Guid> nReadingUnitUID { get; set; }
        public Nullable<System.Guid> nReadingFormatUID { get; set; }
        public Nullable<System.DateTime> tReadingDateTime { get; set; }
        /// <summary>
        /// The ordinal is a nullable int, so rows without one cannot be sorted by it without
        /// choosing where nulls go.
        /// </summary>
        public Nullable<int> nReadingOrdinal { get; set; }
        /// <summary>
        /// The reading is a nullable double, with the same binary rounding as the numeric point
        /// values; null means no reading, not zero.
        /// </summary>
        public Nullable<double> nReading { get; set; }
        public string cReadingUnit { get; set; }
        public string cReadingLabel { get; set; }
        public string cReadingType { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public System.Guid nAddFacilityUID { get; set; }
        public System.Guid nAddUserUID { get; set; }
        public Nullable<System.Guid> nImportUID { get; set; }
        public System.DateTime tAddTime { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }
    }
}
