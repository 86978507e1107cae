/*
 * Holds one row of asset data as a flat set of get/set properties with no logic. References are
 * Guids, text is strings, amounts are decimals, dates are DateTime and integer columns are ints,
 * and Nullable wrappers mark which values may be absent. The Key attribute names nAssetUID as the
 * identity, and every other member keeps whatever is assigned to it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Selmetra.Calibration.Api.Models.Views
{
    public class vw_AssetsWithEx
    {
        /// <summary>
        /// KeyAttribute from data annotations marks this as the property that identifies a row, for
        /// tools that read annotations.
        /// </summary>
        [Key]
        public Guid nAssetUID { get; set; }
        /// <summary>
        /// The facility and type references are non-nullable, while the references that follow may
        /// be null, so code reading those must check HasValue before using Value.
        /// </summary>
        public Guid nFacilityUID { get; set; }
        public Nullable<Guid> nDepartmentUID { get; set; }
        public Guid nTypeUID { get; set; }
        public Nullable<Guid> nManufacturerUID { get; set; }
        public Nullable<Guid> nCategoryUID { get; set; }
        public Nullable<Guid> nSubCategoryUID { get; set; }
        public Nullable<Guid> nInventoryByUID { get; set; }
        public Nullable<Guid> nParentUID { get; set; }
        public Nullable<Guid> nMaintenanceFacUID { get; set; }
        public Nullable<Guid> nAssignedFacUID { get; set; }
        public Nullable<Guid> nAuthorizedFacUID { get; set; }
        /// <summary>
        /// No length or format rules are declared on these strings, so any value, including null,
        /// is kept as assigned.
        /// </summary>
        public string cBarcode { get; set; }
        public string cID { get; set; }
        public string cSerialNumber { get; set; }
        public string cModelNumber { get; set; }
        public string cPartNumber { get; set; }
        public string cStockNumber { get; set; }
        public string cStatus { get; set; }
        public string cDisposition { get; set; }
        public string cAssignedGroup { get; set; }
        public string cClass { get; set; }
        public string cGroup { get; set; }
        public string cFamily { get; set; }
        public string cStandardType { get; set; }
        public string cDescription { get; set; }
        public string cPhysicalLocation { get; set; }
        public string cWeightUOM { get; set; }
        /// <summary>
        /// Weight, dimension and interval are held as text, so sorting them as strings is lexical:
        /// "10" sorts before "9" under ordinal comparison, and arithmetic needs parsing first.
        /// </summary>
        public string cWeight { get; set; }
        public string cDimension { get; set; }
        public string cNextMaintType { get; set; }
        public string cInterval { get; set; }
        public string cIntervalUOM { get; set; }
        /// <summary>
        /// Nullable decimals keep a missing cost distinct from a cost of zero, and LINQ Sum over
        /// them skips the nulls.
        /// </summary>
        public Nullable<decimal> nReplacementCost { get; set; }
        public Nullable<decimal> nItemCost { get; set; }
        /// <summary>
        /// DateTime stores no UTC offset, so these hold only the date and time assigned; any
        /// time-zone meaning comes from outside this class.
        /// </summary>
        public Nullable<DateTime> tInventoryDate { get; set; }
        public Nullable<DateTime> tInServiceDate { get; set; }
        public Nullable<DateTime> tStatusDate { get; set; }
        public Nullable<DateTime> tPurchaseDate { get; set; }
        public Nullable<DateTime> tMaintDate { get; set; }
        public Nullable<DateTime> tNextMaintDate { get; set; }
        public Nullable<DateTime> tAssignedGroupDate { get; set; }
        public Nullable<DateTime> tWarrantyDate { get; set; }
        /// <summary>
        /// The m-prefixed members are unbounded strings. The similarly named members ending in Text
        /// further down are separate properties, and nothing here keeps the two in step.
        /// </summary>
        public string mWarrantyInfo { get; set; }
        public string mAccuracy { get; set; }
        public string mUncertaintyNotes { get; set; }
        public string mNotes { get; set; }
        /// <summary>
        /// Nullable ints keep null distinct from 0, so a check such as lInAbeyance == 1 is false
        /// for both null and 0.
        /// </summary>
        public Nullable<int> lStandard { get; set; }
        public Nullable<int> lRecallMaintenanceType { get; set; }
        public Nullable<int> lInAbeyance { get; set; }
        public Nullable<int> nAbeyanceInterval { get; set; }
        public Nullable<int> nUseCount { get; set; }
        public Nullable<int> nQuantity { get; set; }
        public Nullable<int> lOnSite { get; set; }
        public Nullable<int> lNonTracked { get; set; }
        /// <summary>
        /// These four ints are not nullable, so a newly constructed object starts with each at 0.
        /// </summary>
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        /// <summary>
        /// The Add and Update groups each pair a facility, a user and a time, all value types, so
        /// none of them can hold null.
        /// </summary>
        public Guid nAddFacilityUID { get; set; }
        public Guid nAddUserUID { get; set; }
        public System.DateTime tAddTime { get; set; }
        public Guid nUpdateFacilityUID { get; set; }
        public Guid nUpdateUserUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }
        /// <summary>
        /// Among the time stamps in this group, only this one is nullable.
        /// </summary>
        public Nullable<DateTime> tSystemUpdateTime { get; set; }
        public string cShipmentStatus { get; set; }
        /// <summary>
        /// Names and numbers beside the references above are separate strings; nothing here ties
        /// cFacilityName to nFacilityUID, so setting one does not change the other.
        /// </summary>
        public string cFacilityName { get; set; }
        public string cFacilityNumber { get; set; }
        public string cDepartment { get; set; }
        public string cDepartmentNumber { get; set; }
        public string cManufacturer { get; set; }
        public string cCategory { get; set; }
        public string cSubCategory { get; set; }
        public string cInventoryBy { get; set; }
        public string cParentBarcode { get; set; }
        public string cParentID { get; set; }
        public string cMaintenanceFacName { get; set; }
        public string cMaintenanceFacNumber { get; set; }
        public string cAssignedFacName { get; set; }
        public string cAssignedFacNumber { get; set; }
        public string cAuthorizedFacName { get; set; }
        public string cAuthorizedFacNumber { get; set; }
        public string mWarrantyInfoText { get; set; }
        public string mAccuracyText { get; set; }
        public string mUncertaintyNotesText { get; set; }
        public string mNotesText { get; set; }
        /// <summary>
        /// The Ty-prefixed group repeats the shape of several asset members, such as nTyItemCost
        /// beside nItemCost. Both are kept, and callers choose which one to read.
        /// </summary>
        public Nullable<decimal> nTyItemCost { get; set; }
        public Nullable<decimal> nTyReplacementCost { get; set; }
        public string cTyModelNumber { get; set; }
        public string cTyDescription { get; set; }
        public string cTyPartNumber { get; set; }
        public string cTyStockNumber { get; set; }
        public string cTyAuthority { get; set; }
        public string cTyClass { get; set; }
        public string cTyFamily { get; set; }
        public string cTyWeight { get; set; }
        public string cTyWeightUOM { get; set; }
        public string cTyDimension { get; set; }
        public string cTyArea { get; set; }
        public string mTyAccuracy { get; set; }
        public string mTyUncertaintyNotes { get; set; }
        public string mTyReceivingNotes { get; set; }
        public string mTyNotes { get; set; }
        /// <summary>
        /// Unlike lActive and lDeleted, these two are nullable.
        /// </summary>
        public Nullable<int> lTyActive { get; set; }
        public Nullable<int> lTyDeleted { get; set; }
        /// <summary>
        /// Numbered slots follow: 35 strings, then 10 each of DateTime, decimal and int, then 2 m
        /// strings, all nullable or reference types.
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
        public string cField27 { get; set; }
        public string cField28 { get; set; }
        public string cField29 { get; set; }
        public string cField30 { get; set; }
        public string cField31 { get; set; }
        public string cField32 { get; set; }
        public string cField33 { get; set; }
        public string cField34 { get; set; }
        public string cField35 { get; set; }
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
        /// Only two m-prefixed slots exist here, against three in vw_WorkOrdersWithEx.
        /// </summary>
        public string mField1 { get; set; }
        public string mField2 { get; set; }
        /// <summary>
        /// lExActive and lExDeleted are nullable, so null must be handled separately from 0.
        /// </summary>
        public Nullable<int> lExActive { get; set; }
        public Nullable<int> lExDeleted { get; set; }
        public string cAssignedContact { get; set; }
        public string cOptional1 { get; set; }
        /// <summary>
        /// lOptional is a non-nullable int even though cOptional1 beside it is a string.
        /// </summary>
        public int lOptional { get; set; }
        /// <summary>
        /// cTyManufacturer sits apart from the other Ty members and is an ordinary string with no
        /// link to cManufacturer.
        /// </summary>
        public string cTyManufacturer { get; set; }
    }
}
