/*
 * Holds one result row as settable properties with no behaviour: keys, an ordinal, descriptive
 * strings, an optional time span, a run flag and the shared status and audit block.
 */
namespace MetConnectService
{
    using System;
    
    public partial class spl_Mobile_CallSheetResults_GetAllUpdated_Result
    {
        public System.Guid nCallSheetResultUID { get; set; }
        public System.Guid nCallSheetUID { get; set; }
        /// <summary>
        /// These three Guid keys are nullable, so a row can carry none of them; only
        /// nCallSheetResultUID and nCallSheetUID are always present.
        /// </summary>
        public Nullable<System.Guid> nProcedureUID { get; set; }
        public Nullable<System.Guid> nTechnicianUID { get; set; }
        public Nullable<System.Guid> nRunAtFacilityUID { get; set; }
        /// <summary>
        /// The ordinal is decimal, not int, so a fractional position such as 1.5 can sit between 1
        /// and 2 without renumbering the others.
        /// </summary>
        public decimal nCallSheetResultOrdinal { get; set; }
        public string cWorkstationName { get; set; }
        public string cDescription { get; set; }
        public string cStatus { get; set; }
        public string cDataOrigin { get; set; }
        public string cCallSheetResultType { get; set; }
        /// <summary>
        /// Start and end times can each be null on their own, and nothing here requires tEndTime to
        /// come after tStartTime.
        /// </summary>
        public Nullable<System.DateTime> tStartTime { get; set; }
        public Nullable<System.DateTime> tEndTime { get; set; }
        public string mNotes { get; set; }
        /// <summary>
        /// lRun is an int, like the flags below, so it is not limited to 0 and 1.
        /// </summary>
        public int lRun { get; set; }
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
