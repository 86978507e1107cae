/*
 * Holds one result row as settable properties with no behaviour: two required Guid keys, three
 * strings, and the shared status and audit block.
 */
namespace MetConnectService
{
    using System;
    
    public partial class spl_Mobile_CallSheetResultEx_GetAllUpdated_Result
    {
        public System.Guid nCallSheetResultExUID { get; set; }
        public System.Guid nCallSheetResultUID { get; set; }
        /// <summary>
        /// Only fields numbered 049 and 050 exist under the c prefix on this type; the numbering
        /// does not mean earlier fields are present.
        /// </summary>
        public string cField049 { get; set; }
        public string cField050 { get; set; }
        /// <summary>
        /// This string has no length limit in C#, so any bound exists only wherever the row is
        /// stored.
        /// </summary>
        public string mField001 { get; set; }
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
