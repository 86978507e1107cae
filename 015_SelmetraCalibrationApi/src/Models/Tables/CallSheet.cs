/*
 * Maps one row of CallSheets as a flat set of columns with no navigation properties. Every link to
 * another row is a bare Guid that callers must resolve themselves. Only the asset, type and
 * facility links are required; the rest are nullable Guids. The remaining columns are costs,
 * readings, status text, dates, int flags, note text, and an audit block of who added or updated
 * the row, from which facility, and when.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Selmetra.Calibration.Api.Models.Tables
{
    [Table("CallSheets")]
    public class CallSheet
    {
        [Key]
        public Guid nCallSheetUID { get; set; }
        public Guid? nGroupUID { get; set; }
        /// <summary>
        /// These three Guids are non-nullable, so each call sheet must carry an asset, a type and a
        /// facility.
        /// </summary>
        public Guid nAssetUID { get; set; }
        public Guid nTypeUID { get; set; }
        public Guid nFacilityUID { get; set; }
        /// <summary>
        /// Nullable links can be left empty. A consumer joining on them must handle null rather
        /// than assume a related row exists.
        /// </summary>
        public Guid? nDepartmentUID { get; set; }
        public Guid? nWorkingFacilityUID { get; set; }
        public Guid? nOwningLabUID { get; set; }
        public Guid? nCategoryUID { get; set; }
        public Guid? nSubCategoryUID { get; set; }
        public Guid? nProcedureUID { get; set; }
        public Guid? nTypeProcedureDefaultUID { get; set; }
        public Guid? nAssignedTechUID { get; set; }
        public Guid? nTechnicianUID { get; set; }
        public Guid? nQcapprovedByUID { get; set; }
        public Guid? nReturnedByUID { get; set; }
        public Guid? nSubContractorUID { get; set; }
        public Guid? nJobNumberUID { get; set; }
        public Guid? nCalendarUID { get; set; }
        public Guid? nInvoiceUID { get; set; }
        public Guid? nCallSheetAttributeUID { get; set; }
        /// <summary>
        /// The hour and cost values are nullable decimals, so an unset amount is null rather than
        /// zero, and any sum must decide how to treat null.
        /// </summary>
        public decimal? nSubContHours { get; set; }
        public decimal? nSubContCost { get; set; }
        public decimal? nSubContLabCost { get; set; }
        public decimal? nCost { get; set; }
        public decimal? nAllocated { get; set; }
        public decimal? nAllocatedParts { get; set; }
        public string cContactInfo { get; set; }
        public string cInitialCondition { get; set; }
        public string cServiceReason { get; set; }
        public string cCallSheetType { get; set; }
        public string cStickerType { get; set; }
        public string cCallSheetStatus { get; set; }
        public string cCallSheetNumber { get; set; }
        public string cCertificationNumber { get; set; }
        /// <summary>
        /// The interval is text with a separate unit, as in AssetService. Comparing or adding it to
        /// a date requires parsing first.
        /// </summary>
        public string cInterval { get; set; }
        public string cIntervalUom { get; set; }
        /// <summary>
        /// Each environmental reading is a string with its own unit string beside it, for example
        /// cTemperature with cTemperatureUom. The number and its unit are kept apart and must be
        /// read together.
        /// </summary>
        public string cTemperature { get; set; }
        public string cTemperatureUom { get; set; }
        public string cHumidity { get; set; }
        public string cHumidityUom { get; set; }
        public string cPressure { get; set; }
        public string cPressureUOM { get; set; }
        public string cLocation { get; set; }
        public string cArea { get; set; }
        public string cCertFormat { get; set; }
        public string cWorkOrderResults { get; set; }
        /// <summary>
        /// All dates in this block are nullable. A call sheet can exist with none of them set.
        /// </summary>
        public DateTime? tOpenDate { get; set; }
        public DateTime? tRequiredDate { get; set; }
        public DateTime? tDelayDate { get; set; }
        public DateTime? tMaintDate { get; set; }
        public DateTime? tMaintNextDate { get; set; }
        public DateTime? tQcapprovedDate { get; set; }
        public DateTime? tClosedDate { get; set; }
        public DateTime? tReturnedDate { get; set; }
        public int? nQuantity { get; set; }
        public int? nPriority { get; set; }
        public int? nTechnicianPriority { get; set; }
        public int? nRevision { get; set; }
        /// <summary>
        /// These status columns are nullable ints, unlike lOptional1, lOptional2 and the lActive
        /// block below. Code reading them must handle null as well as the integer values.
        /// </summary>
        public int? lExpedite { get; set; }
        public int? lIsocert { get; set; }
        public int? lOnSite { get; set; }
        public int? lReturnNoMaint { get; set; }
        public int? lSubContracted { get; set; }
        public int? lOot { get; set; }
        public int? lClosed { get; set; }
        public int? lDelayed { get; set; }
        public int? lCancelled { get; set; }
        public int lOptional1 { get; set; }
        public int lOptional2 { get; set; }
        /// <summary>
        /// Note columns are plain strings with no length limit declared in this model.
        /// </summary>
        public string mCallSheetNotes { get; set; }
        public string mAccuracyNotes { get; set; }
        public string mUncertaintyNotes { get; set; }
        public string mSubContractorNotes { get; set; }
        public string mOotnotes { get; set; }
        public string mStickerNotes { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        /// <summary>
        /// The audit columns are non-nullable. An object built in code carries Guid and DateTime
        /// defaults until they are assigned, and those defaults are what gets written if nothing
        /// sets them.
        /// </summary>
        public Guid nAddFacilityUID { get; set; }
        public Guid nAddUserUID { get; set; }
        public DateTime tAddTime { get; set; }
        public Guid nUpdateFacilityUID { get; set; }
        public Guid nUpdateUserUID { get; set; }
        public DateTime tUpdateTime { get; set; }
        public DateTime tMobileTime { get; set; }
        /// <summary>
        /// tSystemUpdateTime and nImportUID are the only nullable members of the audit block.
        /// </summary>
        public DateTime? tSystemUpdateTime { get; set; }
        public Guid? nImportUID { get; set; }
    }
}
