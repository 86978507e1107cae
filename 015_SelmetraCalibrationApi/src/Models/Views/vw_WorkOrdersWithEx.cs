/*
 * Holds one work order row as flat get/set properties with no behavior. It carries Guid
 * references, string text, nullable decimal amounts, DateTime dates and int columns, plus
 * Asset-prefixed and Cs-prefixed related values. nCallSheetUID is marked as the key. The numbered
 * slot groups at the end differ in size from those in vw_AssetsWithEx, which matters when mapping
 * one class onto the other by name.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Selmetra.Calibration.Api.Models.Views
{
    public class vw_WorkOrdersWithEx
    {
        /// <summary>
        /// KeyAttribute marks this as the property that identifies a row, for tools that read data
        /// annotations.
        /// </summary>
        [Key]
        public Guid nCallSheetUID { get; set; }
        /// <summary>
        /// nTypeUID is required while nGroupUID and every reference after it are nullable; reading
        /// Value on a null one throws, so check HasValue first.
        /// </summary>
        public Nullable<Guid> nGroupUID { get; set; }
        public Guid nTypeUID { get; set; }
        public Nullable<Guid> nDepartmentUID { get; set; }
        public Nullable<Guid> nWorkingFacilityUID { get; set; }
        public Nullable<Guid> nOwningLabUID { get; set; }
        public Nullable<Guid> nCategoryUID { get; set; }
        public Nullable<Guid> nSubCategoryUID { get; set; }
        public Nullable<Guid> nProcedureUID { get; set; }
        public Nullable<Guid> nTypeProcedureDefaultUID { get; set; }
        public Nullable<Guid> nAssignedTechUID { get; set; }
        public Nullable<Guid> nTechnicianUID { get; set; }
        public Nullable<Guid> nQCApprovedByUID { get; set; }
        public Nullable<Guid> nReturnedByUID { get; set; }
        public Nullable<Guid> nSubContractorUID { get; set; }
        public Nullable<Guid> nJobNumberUID { get; set; }
        public Nullable<Guid> nCalendarUID { get; set; }
        public Nullable<Guid> nInvoiceUID { get; set; }
        public Nullable<Guid> nCallSheetAttributeUID { get; set; }
        /// <summary>
        /// Amounts are nullable decimals, so a missing cost stays null rather than 0. A lifted sum
        /// such as nCost + nAllocated is null if either operand is null.
        /// </summary>
        public Nullable<decimal> nSubContHours { get; set; }
        public Nullable<decimal> nSubContCost { get; set; }
        public Nullable<decimal> nSubContLabCost { get; set; }
        public Nullable<decimal> nCost { get; set; }
        public Nullable<decimal> nAllocated { get; set; }
        public Nullable<decimal> nAllocatedParts { get; set; }
        /// <summary>
        /// Free text with no declared rules; values are stored exactly as assigned.
        /// </summary>
        public string cContactInfo { get; set; }
        public string cInitialCondition { get; set; }
        public string cServiceReason { get; set; }
        public string cCallSheetType { get; set; }
        public string cStickerType { get; set; }
        public string cCallSheetStatus { get; set; }
        public string cCallSheetNumber { get; set; }
        public string cCertificationNumber { get; set; }
        /// <summary>
        /// Interval, temperature, humidity and pressure are each a string paired with a UOM string.
        /// Comparing readings needs both parsed and units matched; as text, "20.5" sorts before
        /// "9".
        /// </summary>
        public string cInterval { get; set; }
        public string cIntervalUOM { get; set; }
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
        /// Each date is a nullable DateTime with no UTC offset, and none is derived from another
        /// here, so tClosedDate and lClosed are set independently.
        /// </summary>
        public Nullable<DateTime> tOpenDate { get; set; }
        public Nullable<DateTime> tRequiredDate { get; set; }
        public Nullable<DateTime> tDelayDate { get; set; }
        public Nullable<DateTime> tMaintDate { get; set; }
        public Nullable<DateTime> tMaintNextDate { get; set; }
        public Nullable<DateTime> tQCApprovedDate { get; set; }
        public Nullable<DateTime> tClosedDate { get; set; }
        public Nullable<DateTime> tReturnedDate { get; set; }
        /// <summary>
        /// Nullable ints keep null distinct from 0, and a lifted comparison such as nPriority &gt;
        /// 2 is false when nPriority is null.
        /// </summary>
        public Nullable<int> nQuantity { get; set; }
        public Nullable<int> nPriority { get; set; }
        public Nullable<int> nTechnicianPriority { get; set; }
        public Nullable<int> nRevision { get; set; }
        public Nullable<int> lExpedite { get; set; }
        public Nullable<int> lISOCert { get; set; }
        public Nullable<int> lOnSite { get; set; }
        public Nullable<int> lReturnNoMaint { get; set; }
        public Nullable<int> lSubContracted { get; set; }
        public Nullable<int> lOOT { get; set; }
        public Nullable<int> lClosed { get; set; }
        public Nullable<int> lDelayed { get; set; }
        public Nullable<int> lCancelled { get; set; }
        /// <summary>
        /// lOptional1 and lOptional2 are non-nullable and start at 0 on a new object.
        /// </summary>
        public int lOptional1 { get; set; }
        public int lOptional2 { get; set; }
        /// <summary>
        /// Long note strings; no size limit is declared here.
        /// </summary>
        public string mCallSheetNotes { get; set; }
        public string mAccuracyNotes { get; set; }
        public string mUncertaintyNotes { get; set; }
        public string mSubContractorNotes { get; set; }
        public string mOOTNotes { get; set; }
        public string mStickerNotes { get; set; }
        /// <summary>
        /// Non-nullable ints, each 0 until assigned.
        /// </summary>
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        /// <summary>
        /// The Add and Update groups each pair a facility, a user and a time, all non-nullable,
        /// while tSystemUpdateTime and nImportUID below may be null.
        /// </summary>
        public Guid nAddFacilityUID { get; set; }
        public Guid nAddUserUID { get; set; }
        public System.DateTime tAddTime { get; set; }
        public Guid nUpdateFacilityUID { get; set; }
        public Guid nUpdateUserUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }
        public Nullable<DateTime> tSystemUpdateTime { get; set; }
        public Nullable<Guid> nImportUID { get; set; }
        /// <summary>
        /// Among the Asset-prefixed members, nAssetUID and lAssetActive are non-nullable, while
        /// nAssetQuantity may be null.
        /// </summary>
        public Guid nAssetUID { get; set; }
        public string cAssetID { get; set; }
        public string cAssetBarcode { get; set; }
        public string cAssetModelNumber { get; set; }
        public string cAssetSerialNumber { get; set; }
        public string cAssetDescription { get; set; }
        public string cAssetPhysicalLocation { get; set; }
        public Nullable<int> nAssetQuantity { get; set; }
        public string cAssetPartNumber { get; set; }
        public int lAssetActive { get; set; }
        /// <summary>
        /// nFacilityUID is non-nullable, unlike nWorkingFacilityUID and nOwningLabUID above.
        /// </summary>
        public Guid nFacilityUID { get; set; }
        public string cAssetParentID { get; set; }
        public string cAssetParentBarcode { get; set; }
        public string cAssetManufacturerName { get; set; }
        /// <summary>
        /// The Cs-prefixed members are strings beside the references above; nothing here links
        /// cCsTechnician to nTechnicianUID, so each must be set on its own.
        /// </summary>
        public string cCsTypeDescription { get; set; }
        public string cCsTypeAuthority { get; set; }
        public string cCsCustomerName { get; set; }
        public string cCsCustomerNumber { get; set; }
        public string cCsCustomerRecallRule { get; set; }
        public string cCsDepartmentName { get; set; }
        public string cCsDepartmentNumber { get; set; }
        public string cCsWorkingFacilityName { get; set; }
        public string cCsWorkingFacilityNumber { get; set; }
        public string cCsOwningLabName { get; set; }
        public string cCsOwningLabNumber { get; set; }
        public string cCsCategory { get; set; }
        public string cCsSubCategory { get; set; }
        public string cCsProcedureName { get; set; }
        public string cCsProcedureNumber { get; set; }
        public string cCsProcedureAuthority { get; set; }
        public string cCsTpdInterval { get; set; }
        public string cCsTpdIntervalUOM { get; set; }
        public string cCsTpdMaintenanceType { get; set; }
        /// <summary>
        /// Despite the c prefix used for strings elsewhere, cCsTpdStandardTime and
        /// cCsTpdStandardPrice are nullable decimals, so code that assigns text to them will not
        /// compile.
        /// </summary>
        public Nullable<decimal> cCsTpdStandardTime { get; set; }
        public Nullable<decimal> cCsTpdStandardPrice { get; set; }
        public string cCsAssignedTechnician { get; set; }
        public string cCsTechnician { get; set; }
        public string cCsQCApprovedByUser { get; set; }
        public string cCsReturnedByUser { get; set; }
        public string cCsSubContractorName { get; set; }
        public string cCsSubContractorNumber { get; set; }
        public string cCsJobOrderNumber { get; set; }
        /// <summary>
        /// lCsJobLevelOfEffort is a nullable int and tCsInvoiceDate is a nullable date; both stay
        /// null unless assigned.
        /// </summary>
        public Nullable<int> lCsJobLevelOfEffort { get; set; }
        public string cCsInvoiceNumber { get; set; }
        public Nullable<DateTime> tCsInvoiceDate { get; set; }
        /// <summary>
        /// CurrentLocation breaks the prefix pattern. No attribute renames any property here, so a
        /// serializer or mapper that works by property name sees exactly these names, and renaming
        /// one changes that contract.
        /// </summary>
        public string CurrentLocation { get; set; }
        /// <summary>
        /// There are 26 string slots here against 35 in vw_AssetsWithEx, so a by-name copy between
        /// the two finds no cField27 to cField35 on this side.
        /// </summary>
        public string cField1 { get; set; }
        public string cField2 { get; set; }
        public string cField3 { get; set; }
        public string cField4 { get; set; }
        public string cField5 { get; set; }
        public string cField6 { get; set; }
        public string cField7 { get; set; }
        public string cField8 { get; set; }
        public string cField9 { get; set; }
        public string cField10 { get; set; }
        public string cField11 { get; set; }
        public string cField12 { get; set; }
        public string cField13 { get; set; }
        public string cField14 { get; set; }
        public string cField15 { get; set; }
        public string cField16 { get; set; }
        public string cField17 { get; set; }
        public string cField18 { get; set; }
        public string cField19 { get; set; }
        public string cField20 { get; set; }
        public string cField21 { get; set; }
        public string cField22 { get; set; }
        public string cField23 { get; set; }
        public string cField24 { get; set; }
        public string cField25 { get; set; }
        public string cField26 { get; set; }
        /// <summary>
        /// 10 DateTime slots, the same count as the asset view.
        /// </summary>
        public Nullable<DateTime> tField1 { get; set; }
        public Nullable<DateTime> tField2 { get; set; }
        public Nullable<DateTime> tField3 { get; set; }
        public Nullable<DateTime> tField4 { get; set; }
        public Nullable<DateTime> tField5 { get; set; }
        public Nullable<DateTime> tField6 { get; set; }
        public Nullable<DateTime> tField7 { get; set; }
        public Nullable<DateTime> tField8 { get; set; }
        public Nullable<DateTime> tField9 { get; set; }
        public Nullable<DateTime> tField10 { get; set; }
        /// <summary>
        /// There are 35 decimal slots here against 10 in the asset view, so nField11 to nField35
        /// exist only in this class.
        /// </summary>
        public Nullable<decimal> nField1 { get; set; }
        public Nullable<decimal> nField2 { get; set; }
        public Nullable<decimal> nField3 { get; set; }
        public Nullable<decimal> nField4 { get; set; }
        public Nullable<decimal> nField5 { get; set; }
        public Nullable<decimal> nField6 { get; set; }
        public Nullable<decimal> nField7 { get; set; }
        public Nullable<decimal> nField8 { get; set; }
        public Nullable<decimal> nField9 { get; set; }
        public Nullable<decimal> nField10 { get; set; }
        public Nullable<decimal> nField11 { get; set; }
        public Nullable<decimal> nField12 { get; set; }
        public Nullable<decimal> nField13 { get; set; }
        public Nullable<decimal> nField14 { get; set; }
        public Nullable<decimal> nField15 { get; set; }
        public Nullable<decimal> nField16 { get; set; }
        public Nullable<decimal> nField17 { get; set; }
        public Nullable<decimal> nField18 { get; set; }
        public Nullable<decimal> nField19 { get; set; }
        public Nullable<decimal> nField20 { get; set; }
        public Nullable<decimal> nField21 { get; set; }
        public Nullable<decimal> nField22 { get; set; }
        public Nullable<decimal> nField23 { get; set; }
        public Nullable<decimal> nField24 { get; set; }
        public Nullable<decimal> nField25 { get; set; }
        public Nullable<decimal> nField26 { get; set; }
        public Nullable<decimal> nField27 { get; set; }
        public Nullable<decimal> nField28 { get; set; }
        public Nullable<decimal> nField29 { get; set; }
        public Nullable<decimal> nField30 { get; set; }
        public Nullable<decimal> nField31 { get; set; }
        public Nullable<decimal> nField32 { get; set; }
        public Nullable<decimal> nField33 { get; set; }
        public Nullable<decimal> nField34 { get; set; }
        public Nullable<decimal> nField35 { get; set; }
        /// <summary>
        /// 10 nullable int slots, the same count as the asset view.
        /// </summary>
        public Nullable<int> lField1 { get; set; }
        public Nullable<int> lField2 { get; set; }
        public Nullable<int> lField3 { get; set; }
        public Nullable<int> lField4 { get; set; }
        public Nullable<int> lField5 { get; set; }
        public Nullable<int> lField6 { get; set; }
        public Nullable<int> lField7 { get; set; }
        public Nullable<int> lField8 { get; set; }
        public Nullable<int> lField9 { get; set; }
        public Nullable<int> lField10 { get; set; }
        /// <summary>
        /// Three m strings here against two in the asset view, so mField3 has no counterpart there.
        /// </summary>
        public string mField1 { get; set; }
        public string mField2 { get; set; }
        public string mField3 { get; set; }
        /// <summary>
        /// lCsxActive is a non-nullable int that stays 0 until assigned, unlike the nullable
        /// lExActive of the asset view.
        /// </summary>
        public int lCsxActive { get; set; }
    }
}
