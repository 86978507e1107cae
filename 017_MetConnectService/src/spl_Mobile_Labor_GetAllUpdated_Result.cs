/*
 * Holds one result row as settable properties with no behaviour: a required key and user, an
 * optional reference and optional duration and start, and the shared status and audit block.
 */
namespace MetConnectService
{
    using System;
    
    public partial class spl_Mobile_Labor_GetAllUpdated_Result
    {
        public System.Guid nLaborUID { get; set; }
        /// <summary>
        /// Unlike on the result rows, the call sheet reference is nullable here, so a labour row
        /// can exist without one.
        /// </summary>
        public Nullable<System.Guid> nCallSheetUID { get; set; }
        public System.Guid nUserUID { get; set; }
        /// <summary>
        /// The duration is a nullable decimal whose unit the code does not state; null and zero are
        /// different values.
        /// </summary>
        public Nullable<decimal> nDuration { get; set; }
        public Nullable<System.DateTime> tStartTime { get; set; }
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
