/*
 * Holds one result row as settable properties with no behaviour: a required key, a point
 * reference, three optional int values and the shared status and audit block.
 */
namespace MetConnectService
{
    using System;
    
    public partial class spl_Mobile_PointExLogicals_GetAllUpdated_Result
    {
        public System.Guid nPointExLogicalUID { get; set; }
        public System.Guid nPointUID { get; set; }
        /// <summary>
        /// Each value is a nullable int, so it has three states (null, zero, non-zero), and an
        /// unset value stays distinct from 0.
        /// </summary>
        public Nullable<int> lField001 { get; set; }
        public Nullable<int> lField002 { get; set; }
        public Nullable<int> lField003 { get; set; }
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
