/*
 * Holds one result row as settable properties with no logic: two required Guid keys, a set of
 * optional typed values, and the status and audit block shared by the other result types.
 */
namespace MetConnectService
{
    using System;
    
    public partial class spl_Mobile_CallSheetEx_GetAllUpdated_Result
    {
        public System.Guid nCallSheetExUID { get; set; }
        public System.Guid nCallSheetUID { get; set; }
        /// <summary>
        /// The numbers after the prefixes are not contiguous, and the same number appears under
        /// different prefixes (nField3 and lField3, tField6 and lField6), so each is a separate
        /// property; match them by full name, not by number.
        /// </summary>
        public string cField4 { get; set; }
        public string cField5 { get; set; }
        public Nullable<System.DateTime> tField6 { get; set; }
        /// <summary>
        /// These use decimal, which keeps exact base-10 values, unlike the double values in the
        /// point tables; each can be null on its own.
        /// </summary>
        public Nullable<decimal> nField3 { get; set; }
        public Nullable<decimal> nField11 { get; set; }
        public Nullable<decimal> nField12 { get; set; }
        public Nullable<decimal> nField13 { get; set; }
        public Nullable<decimal> nField14 { get; set; }
        public Nullable<decimal> nField29 { get; set; }
        /// <summary>
        /// Nullable int gives three states, null, zero and non-zero, so a missing value stays
        /// distinct from 0.
        /// </summary>
        public Nullable<int> lField3 { get; set; }
        public Nullable<int> lField6 { get; set; }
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
