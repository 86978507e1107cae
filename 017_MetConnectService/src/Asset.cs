#pragma warning disable 1591

namespace MetConnectService
{
    using System;
    using System.Collections.Generic;
    
    public class Asset
    {
        public Asset()
        {
            // An empty set lets callers Add or iterate without a null check, until someone assigns
            // null. These classes don't override Equals, so HashSet compares by reference. Adding
            // the same AssetEx instance twice leaves Count at 1, while two distinct instances with
            // equal fields both stay.
            this.AssetExes = new HashSet<AssetEx>();
            // Assets1 holds objects of this same type, and Asset1 is its single-valued
            // counterpart, so one asset can reference other assets.
            this.Assets1 = new HashSet<Asset>();
            this.AssetServices = new HashSet<AssetService>();
            this.CallSheets = new HashSet<CallSheet>();
            this.CallSheetStandardLinks = new HashSet<CallSheetStandardLink>();
            this.PointReadings = new HashSet<PointReading>();
        }
    
        /// <summary>
        /// Non-nullable Guids such as nAssetUID, nFacilityUID and nTypeUID always hold a value,
        /// which is default(Guid) when unset. The Nullable&lt;Guid&gt; fields below can be null.
        /// </summary>
        public System.Guid nAssetUID { get; set; }
        public System.Guid nFacilityUID { get; set; }
        public Nullable<System.Guid> nDepartmentUID { get; set; }
        public System.Guid nTypeUID { get; set; }
        public Nullable<System.Guid> nManufacturerUID { get; set; }
        public Nullable<System.Guid> nCategoryUID { get; set; }
        public Nullable<System.Guid> nSubCategoryUID { get; set; }
        public Nullable<System.Guid> nInventoryByUID { get; set; }
        public Nullable<System.Guid> nParentUID { get; set; }
        public Nullable<System.Guid> nMaintenanceFacUID { get; set; }
        public Nullable<System.Guid> nAssignedFacUID { get; set; }
        public Nullable<System.Guid> nAuthorizedFacUID { get; set; }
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
        /// Weight and dimension are strings with the unit in a separate string, so no numeric check
        /// or unit conversion happens here.
        /// </summary>
        public string cWeight { get; set; }
        public string cDimension { get; set; }
        /// <summary>
        /// Costs are nullable decimals, so null stays distinct from 0.
        /// </summary>
        public Nullable<decimal> nReplacementCost { get; set; }
        public Nullable<decimal> nItemCost { get; set; }
        public Nullable<System.DateTime> tInventoryDate { get; set; }
        public Nullable<System.DateTime> tInServiceDate { get; set; }
        public Nullable<System.DateTime> tStatusDate { get; set; }
        public Nullable<System.DateTime> tPurchaseDate { get; set; }
        public Nullable<System.DateTime> tAssignedGroupDate { get; set; }
        public Nullable<System.DateTime> tWarrantyDate { get; set; }
        public string mWarrantyInfo { get; set; }
        public string mAccuracy { get; set; }
        public string mUncertaintyNotes { get; set; }
        public string mNotes { get; set; }
        /// <summary>
        /// Flag-like fields are ints, not bools, so any integer is accepted and no range is
        /// enforced.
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
        /// This lActive through nImportUID block recurs unchanged in every entity class in this
        /// set. Non-nullable DateTime fields such as tAddTime hold DateTime.MinValue if never
        /// assigned.
        /// </summary>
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
        public string cAssignedContact { get; set; }
        public string cOptional1 { get; set; }
        public int lOptional { get; set; }
    
        /// <summary>
        /// Navigation properties are virtual so a subclass can override their accessors. Nothing
        /// here checks their contents against the Guid fields above.
        /// </summary>
        public virtual ICollection<AssetEx> AssetExes { get; set; }
        public virtual ICollection<Asset> Assets1 { get; set; }
        public virtual Asset Asset1 { get; set; }
        public virtual Category Category { get; set; }
        public virtual Facility Facility { get; set; }
        /// <summary>
        /// Facility through Facility5 are six references of one type, as many as the facility Guid
        /// fields above, but the suffixes don't show which field each one follows.
        /// </summary>
        public virtual Facility Facility1 { get; set; }
        public virtual Facility Facility2 { get; set; }
        public virtual Facility Facility3 { get; set; }
        public virtual Facility Facility4 { get; set; }
        public virtual Facility Facility5 { get; set; }
        public virtual User User { get; set; }
        public virtual ICollection<AssetService> AssetServices { get; set; }
        public virtual ICollection<CallSheet> CallSheets { get; set; }
        public virtual ICollection<CallSheetStandardLink> CallSheetStandardLinks { get; set; }
        public virtual ICollection<PointReading> PointReadings { get; set; }
    }
}
