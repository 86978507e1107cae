/*
 * Holds three required Guid keys and the status and audit block that the other result types share,
 * as settable properties with no logic.
 */
namespace MetConnectService
{
    using System;
    
    public partial class spl_Mobile_CallSheetResultStandardLink_GetAllUpdated_Result
    {
        public System.Guid nCallSheetResultStandardLinkUID { get; set; }
        /// <summary>
        /// Both references here are non-nullable, unlike
        /// spl_Mobile_CallSheetStandardLink_GetAllUpdated_Result, where nCallSheetUID and nAssetUID
        /// may be null.
        /// </summary>
        public System.Guid nCallSheetResultUID { get; set; }
        public System.Guid nCallSheetStandardLinkUID { get; set; }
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
