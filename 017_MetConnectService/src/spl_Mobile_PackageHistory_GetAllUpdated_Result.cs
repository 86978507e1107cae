/*
 * Holds one result row as settable properties with no logic: two keys, an optional number, a
 * source name, a byte type code, optional export and import dates, and the shared status and audit
 * block.
 */
namespace MetConnectService
{
    using System;
    
    public partial class spl_Mobile_PackageHistory_GetAllUpdated_Result
    {
        public System.Guid nPackageHistoryUID { get; set; }
        public System.Guid nServerUID { get; set; }
        public Nullable<System.Guid> nWorkstationUID { get; set; }
        public Nullable<int> nPackageNumber { get; set; }
        public string cSourceName { get; set; }
        /// <summary>
        /// A byte holds 0 to 255, so assigning from an int needs a cast, and in an unchecked
        /// context (byte)256 becomes 0.
        /// </summary>
        public byte nPackageType { get; set; }
        /// <summary>
        /// Export and import dates are separately nullable, so a row can carry one, both or
        /// neither.
        /// </summary>
        public Nullable<System.DateTime> tExportDate { get; set; }
        public Nullable<System.DateTime> tImportDate { get; set; }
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
