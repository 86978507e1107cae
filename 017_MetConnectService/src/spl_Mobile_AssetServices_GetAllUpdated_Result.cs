/*
 * Carries one result row as plain settable properties with no behaviour of its own; instances are
 * filled and read by other code.
 */
namespace MetConnectService
{
    using System;
    
    public partial class spl_Mobile_AssetServices_GetAllUpdated_Result
    {
        public System.Guid nAssetServiceUID { get; set; }
        public System.Guid nAssetUID { get; set; }
        public System.Guid nServiceTypeUID { get; set; }
        /// <summary>
        /// The interval and its unit are both strings, so any arithmetic on them needs parsing
        /// first, and nothing here ties one to the other or rules out null.
        /// </summary>
        public string cInterval { get; set; }
        public string cIntervalUOM { get; set; }
        /// <summary>
        /// These four flags are int, not bool, so values other than 0 and 1 are not ruled out;
        /// compare them explicitly.
        /// </summary>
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
