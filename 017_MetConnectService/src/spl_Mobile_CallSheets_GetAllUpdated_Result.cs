/*
 * Holds one result row as settable properties with no logic. It is the widest of these row types:
 * four required keys, ten optional keys, several status and numbering strings, three optional
 * dates and the shared status and audit block.
 */
namespace MetConnectService
{
    using System;
    
    public partial class spl_Mobile_CallSheets_GetAllUpdated_Result
    {
        public System.Guid nCallSheetUID { get; set; }
        /// <summary>
        /// Only nCallSheetUID and these three keys are non-nullable. The ten Guids from
        /// nDepartmentUID to nSubContractorUID can be null, so each must be checked before use.
        /// </summary>
        public System.Guid nAssetUID { get; set; }
        public System.Guid nTypeUID { get; set; }
        public System.Guid nFacilityUID { get; set; }
        public Nullable<System.Guid> nDepartmentUID { get; set; }
        public Nullable<System.Guid> nWorkingFacilityUID { get; set; }
        public Nullable<System.Guid> nOwningLabUID { get; set; }
        public Nullable<System.Guid> nCategoryUID { get; set; }
        public Nullable<System.Guid> nProcedureUID { get; set; }
        public Nullable<System.Guid> nAssignedTechUID { get; set; }
        public Nullable<System.Guid> nTechnicianUID { get; set; }
        public Nullable<System.Guid> nQCApprovedByUID { get; set; }
        public Nullable<System.Guid> nReturnedByUID { get; set; }
        public Nullable<System.Guid> nSubContractorUID { get; set; }
        /// <summary>
        /// The type, status and number are free strings with no set of allowed values here, so
        /// comparisons depend on the exact text and casing stored.
        /// </summary>
        public string cCallSheetType { get; set; }
        public string cCallSheetStatus { get; set; }
        public string cCallSheetNumber { get; set; }
        /// <summary>
        /// As on the asset service row, the interval and its unit are text, so a value like "12"
        /// must be parsed before any date arithmetic.
        /// </summary>
        public string cInterval { get; set; }
        public string cIntervalUOM { get; set; }
        public string cWorkOrderResults { get; set; }
        /// <summary>
        /// All three dates are nullable and unrelated here; nothing computes tMaintNextDate from
        /// tMaintDate and the interval.
        /// </summary>
        public Nullable<System.DateTime> tOpenDate { get; set; }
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
