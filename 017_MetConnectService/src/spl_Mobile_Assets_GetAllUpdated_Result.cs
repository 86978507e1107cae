/*
 * Holds one result row as settable properties and nothing else; being partial, the class can gain
 * members declared elsewhere.
 */
namespace MetConnectService
{
    using System;
    
    public partial class spl_Mobile_Assets_GetAllUpdated_Result
    {
        public System.Guid nAssetUID { get; set; }
        public System.Guid nFacilityUID { get; set; }
        public System.Guid nTypeUID { get; set; }
        /// <summary>
        /// Both identifiers are plain strings that may be null, empty or repeated across rows;
        /// nothing here checks their format or uniqueness.
        /// </summary>
        public string cBarcode { get; set; }
        public string cID { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public System.Guid nAddFacilityUID { get; set; }
        public System.Guid nAddUserUID { get; set; }
        /// <summary>
        /// nImportUID is the only nullable key in the trailing block, so only it can record
        /// absence; the other Guids and the DateTimes always hold some value.
        /// </summary>
        public Nullable<System.Guid> nImportUID { get; set; }
        public System.DateTime tAddTime { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }
    }
}
