/*
 * Describes one call sheet: its asset, optional Guid references to facilities, users, procedures,
 * jobs and other records, costs, environmental readings, status flags, dates and notes, plus the
 * shared audit block. The constructor seeds each collection navigation property with an empty
 * HashSet. DataServiceKey makes nCallSheetUID the entity key for WCF Data Services. Beyond the
 * constructor the class has no logic, so statuses, dates and flags are not kept consistent with
 * one another here.
 */
#pragma warning disable 1591

namespace MetConnectService
{
    using System;
    using System.Collections.Generic;
    
    [System.Data.Services.Common.DataServiceKey("nCallSheetUID")]
    public class CallSheet
    {
        public CallSheet()
        {
            // Empty sets let callers add extension rows, files, results, standard links and labor
            // entries straight away. With reference equality, a second Add of the same instance is
            // dropped, but distinct look-alike instances are both kept.
            this.CallSheetExes = new HashSet<CallSheetEx>();
            this.CallSheetFiles = new HashSet<CallSheetFile>();
            this.CallSheetResults = new HashSet<CallSheetResult>();
            this.CallSheetStandardLinks = new HashSet<CallSheetStandardLink>();
            this.Labors = new HashSet<Labor>();
        }
    
        public System.Guid nCallSheetUID { get; set; }
        public Nullable<System.Guid> nGroupUID { get; set; }
        /// <summary>
        /// Unlike most references here, nAssetUID is non-nullable, so every call sheet names one
        /// asset. Asset has a matching CallSheets collection.
        /// </summary>
        public System.Guid nAssetUID { get; set; }
        public System.Guid nTypeUID { get; set; }
        public System.Guid nFacilityUID { get; set; }
        public Nullable<System.Guid> nDepartmentUID { get; set; }
        public Nullable<System.Guid> nWorkingFacilityUID { get; set; }
        public Nullable<System.Guid> nOwningLabUID { get; set; }
        public Nullable<System.Guid> nCategoryUID { get; set; }
        public Nullable<System.Guid> nSubCategoryUID { get; set; }
        public Nullable<System.Guid> nProcedureUID { get; set; }
        public Nullable<System.Guid> nTypeProcedureDefaultUID { get; set; }
        public Nullable<System.Guid> nAssignedTechUID { get; set; }
        public Nullable<System.Guid> nTechnicianUID { get; set; }
        public Nullable<System.Guid> nQCApprovedByUID { get; set; }
        public Nullable<System.Guid> nReturnedByUID { get; set; }
        public Nullable<System.Guid> nSubContractorUID { get; set; }
        public Nullable<System.Guid> nJobNumberUID { get; set; }
        public Nullable<System.Guid> nCalendarUID { get; set; }
        public Nullable<System.Guid> nInvoiceUID { get; set; }
        public Nullable<System.Guid> nCallSheetAttributeUID { get; set; }
        /// <summary>
        /// Hour and cost figures are nullable decimals, so an unknown amount (null) stays distinct
        /// from 0.
        /// </summary>
        public Nullable<decimal> nSubContHours { get; set; }
        public Nullable<decimal> nSubContCost { get; set; }
        public Nullable<decimal> nSubContLabCost { get; set; }
        public Nullable<decimal> nCost { get; set; }
        public Nullable<decimal> nAllocated { get; set; }
        public Nullable<decimal> nAllocatedParts { get; set; }
        public string cContactInfo { get; set; }
        public string cInitialCondition { get; set; }
        public string cServiceReason { get; set; }
        public string cCallSheetType { get; set; }
        public string cStickerType { get; set; }
        public string cCallSheetStatus { get; set; }
        public string cCallSheetNumber { get; set; }
        public string cCertificationNumber { get; set; }
        /// <summary>
        /// The interval is a string with its unit in cIntervalUOM, so nothing here parses it or
        /// derives tMaintNextDate from it.
        /// </summary>
        public string cInterval { get; set; }
        public string cIntervalUOM { get; set; }
        /// <summary>
        /// Each environmental reading is a string paired with a unit string. The class does not
        /// parse, validate or convert them, so a reader must use value and unit together.
        /// </summary>
        public string cTemperature { get; set; }
        public string cTemperatureUOM { get; set; }
        public string cHumidity { get; set; }
        public string cHumidityUOM { get; set; }
        public string cPressure { get; set; }
        public string cPressureUOM { get; set; }
        public string cLocation { get; set; }
        public string cArea { get; set; }
        public string cCertFormat { get; set; }
        public string cWorkOrderResults { get; set; }
        /// <summary>
        /// All dates are nullable and independent. Setting tClosedDate changes neither lClosed nor
        /// cCallSheetStatus, and the same holds for tDelayDate and lDelayed.
        /// </summary>
        public Nullable<System.DateTime> tOpenDate { get; set; }
        public Nullable<System.DateTime> tRequiredDate { get; set; }
        public Nullable<System.DateTime> tDelayDate { get; set; }
        public Nullable<System.DateTime> tMaintDate { get; set; }
        public Nullable<System.DateTime> tMaintNextDate { get; set; }
        public Nullable<System.DateTime> tQCApprovedDate { get; set; }
        public Nullable<System.DateTime> tClosedDate { get; set; }
        public Nullable<System.DateTime> tReturnedDate { get; set; }
        /// <summary>
        /// Counts and priorities are nullable ints with no enforced range, so null, zero and
        /// negative values are all accepted.
        /// </summary>
        public Nullable<int> nQuantity { get; set; }
        public Nullable<int> nPriority { get; set; }
        public Nullable<int> nTechnicianPriority { get; set; }
        public Nullable<int> nRevision { get; set; }
        /// <summary>
        /// Flag fields are ints, not bools, so any integer is stored as given.
        /// </summary>
        public Nullable<int> lExpedite { get; set; }
        public Nullable<int> lISOCert { get; set; }
        public Nullable<int> lOnSite { get; set; }
        public Nullable<int> lReturnNoMaint { get; set; }
        public Nullable<int> lSubContracted { get; set; }
        public Nullable<int> lOOT { get; set; }
        public Nullable<int> lClosed { get; set; }
        public Nullable<int> lDelayed { get; set; }
        public Nullable<int> lCancelled { get; set; }
        public string mCallSheetNotes { get; set; }
        public string mAccuracyNotes { get; set; }
        public string mUncertaintyNotes { get; set; }
        public string mSubContractorNotes { get; set; }
        public string mOOTNotes { get; set; }
        public string mStickerNotes { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public System.Guid nAddFacilityUID { get; set; }
        public System.Guid nAddUserUID { get; set; }
        public System.DateTime tAddTime { get; set; }
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }
        public Nullable<System.DateTime> tSystemUpdateTime { get; set; }
        public Nullable<System.Guid> nImportUID { get; set; }
        /// <summary>
        /// lOptional1 and lOptional2 are non-nullable, so they default to 0 when unset, unlike the
        /// nullable flags above.
        /// </summary>
        public int lOptional1 { get; set; }
        public int lOptional2 { get; set; }
        public string cReturnedTo { get; set; }
    
        public virtual Asset Asset { get; set; }
        public virtual ICollection<CallSheetEx> CallSheetExes { get; set; }
        public virtual ICollection<CallSheetFile> CallSheetFiles { get; set; }
        public virtual ICollection<CallSheetResult> CallSheetResults { get; set; }
        public virtual Category Category { get; set; }
        public virtual Facility Facility { get; set; }
        /// <summary>
        /// Facility through Facility4 and User through User3 are distinct references of the same
        /// types. Their numeric suffixes don't show which Guid field each one follows.
        /// </summary>
        public virtual Facility Facility1 { get; set; }
        public virtual Facility Facility2 { get; set; }
        public virtual Facility Facility3 { get; set; }
        public virtual Facility Facility4 { get; set; }
        public virtual JobNumber JobNumber { get; set; }
        public virtual Procedure Procedure { get; set; }
        public virtual TypeProcedureDefault TypeProcedureDefault { get; set; }
        public virtual User User { get; set; }
        public virtual User User1 { get; set; }
        public virtual User User2 { get; set; }
        public virtual User User3 { get; set; }
        public virtual ICollection<CallSheetStandardLink> CallSheetStandardLinks { get; set; }
        public virtual ICollection<Labor> Labors { get; set; }
    }
}
