/*
 * Holds one result row as settable properties with no logic: a required key, two optional
 * references, two optional dates and the shared status and audit block.
 */
namespace MetConnectService
{
    using System;
    
    public partial class spl_Mobile_CallSheetStandardLink_GetAllUpdated_Result
    {
        public System.Guid nCallSheetStandardLinkUID { get; set; }
        /// <summary>
        /// Both references are nullable, so a row may name neither; read them with HasValue or
        /// GetValueOrDefault, because Value throws InvalidOperationException when empty.
        /// </summary>
        public Nullable<System.Guid> nCallSheetUID { get; set; }
        public Nullable<System.Guid> nAssetUID { get; set; }
        /// <summary>
        /// The two dates are independent nullable values, and no rule here orders them or requires
        /// one when the other is set.
        /// </summary>
        public Nullable<System.DateTime> tMaintDate { get; set; }
        public Nullable<System.DateTime> tMaintNextDate { get; set; }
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
