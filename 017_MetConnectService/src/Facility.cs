/*
 * Defines a facility record as a plain data class. Scalar properties hold identifiers, rates,
 * descriptive text, integer flags and add/update audit stamps. Virtual navigation properties link
 * a facility to assets, call sheets, call sheet results, job numbers, a category and other
 * facilities. The constructor is the only code with behaviour, and it only prepares the
 * collections; reading, checking and saving the values is left to the code that uses the class.
 */
namespace MetConnectService
{
    using System;
    using System.Collections.Generic;

    public class Facility
    {
        /// <summary>
        /// Each collection navigation property starts as an empty HashSet, so code working on a
        /// freshly built instance can enumerate or Add without a null check. The public setters
        /// still let a caller swap in null or another collection. Category and Facility1 are single
        /// references and stay null until assigned.
        /// </summary>
        public Facility()
        {
            this.Assets = new HashSet<Asset>();
            this.Assets1 = new HashSet<Asset>();
            this.Assets2 = new HashSet<Asset>();
            this.Assets3 = new HashSet<Asset>();
            this.Assets4 = new HashSet<Asset>();
            this.Assets5 = new HashSet<Asset>();
            this.CallSheetResults = new HashSet<CallSheetResult>();
            this.CallSheets = new HashSet<CallSheet>();
            this.CallSheets1 = new HashSet<CallSheet>();
            this.CallSheets2 = new HashSet<CallSheet>();
            this.CallSheets3 = new HashSet<CallSheet>();
            this.CallSheets4 = new HashSet<CallSheet>();
            this.Facilities1 = new HashSet<Facility>();
            this.JobNumbers = new HashSet<JobNumber>();
        }

        /// <summary>
        /// Apart from the audit fields further down, this is the only non-nullable Guid on the
        /// class; the category, subcategory, parent and import identifiers are Nullable and may be
        /// absent.
        /// </summary>
        public System.Guid nFacilityUID { get; set; }
        public Nullable<System.Guid> nCategoryUID { get; set; }
        public Nullable<System.Guid> nSubCategoryUID { get; set; }
        public Nullable<System.Guid> nParentFacilityUID { get; set; }
        /// <summary>
        /// Rates are Nullable&lt;decimal&gt;, so an unset rate is null rather than zero, and
        /// arithmetic with one yields null under C# lifted operators, e.g. nRate1 * 2 stays null
        /// when nRate1 is unset.
        /// </summary>
        public Nullable<decimal> nRate1 { get; set; }
        public Nullable<decimal> nRate2 { get; set; }
        public Nullable<decimal> nRate3 { get; set; }
        public Nullable<decimal> nTaxRate { get; set; }
        public string cFacilityName { get; set; }
        public string cFacilityType { get; set; }
        public string cFacilityNumber { get; set; }
        public string cFacilityWebSite { get; set; }
        public string cTaxNumber { get; set; }
        public string cIndustryCode { get; set; }
        public string cCompanyCode { get; set; }
        public string cDivision { get; set; }
        public string cDistrict { get; set; }
        public string cAccountNumber { get; set; }
        public string cFedNumber { get; set; }
        /// <summary>
        /// These flags are Nullable&lt;int&gt; rather than bool, so null, zero and every other
        /// integer are distinct values; the four status flags from lActive to lAdded are plain int
        /// and start at zero.
        /// </summary>
        public Nullable<int> lManufacturer { get; set; }
        public Nullable<int> lCustomer { get; set; }
        public Nullable<int> lSubContractor { get; set; }
        public Nullable<int> lLab { get; set; }
        public Nullable<int> lHandHeldUse { get; set; }
        public Nullable<int> lNoRecall { get; set; }
        public Nullable<int> lNoTax { get; set; }
        public Nullable<int> lInspectionRate { get; set; }
        public string mNotes { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        /// <summary>
        /// The add and update audit fields are non-nullable, so a new instance carries default Guid
        /// and DateTime values until something assigns them.
        /// </summary>
        public System.Guid nAddFacilityUID { get; set; }
        public System.Guid nAddUserUID { get; set; }
        public System.DateTime tAddTime { get; set; }
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }
        /// <summary>
        /// Unlike the other timestamps, this one is nullable and may stay unset.
        /// </summary>
        public Nullable<System.DateTime> tSystemUpdateTime { get; set; }
        public Nullable<System.Guid> nImportUID { get; set; }

        /// <summary>
        /// Six Asset sets here and five CallSheet sets below sit side by side with the same element
        /// type, and nothing in this class tells them apart, so renaming or reordering them changes
        /// which set a caller reaches.
        /// </summary>
        public virtual ICollection<Asset> Assets { get; set; }
        public virtual ICollection<Asset> Assets1 { get; set; }
        public virtual ICollection<Asset> Assets2 { get; set; }
        public virtual ICollection<Asset> Assets3 { get; set; }
        public virtual ICollection<Asset> Assets4 { get; set; }
        public virtual ICollection<Asset> Assets5 { get; set; }
        public virtual ICollection<CallSheetResult> CallSheetResults { get; set; }
        public virtual ICollection<CallSheet> CallSheets { get; set; }
        public virtual ICollection<CallSheet> CallSheets1 { get; set; }
        public virtual ICollection<CallSheet> CallSheets2 { get; set; }
        public virtual ICollection<CallSheet> CallSheets3 { get; set; }
        public virtual ICollection<CallSheet> CallSheets4 { get; set; }
        public virtual Category Category { get; set; }
        /// <summary>
        /// Facilities1 and Facility1 make the class refer to its own type, a set of Facility
        /// objects plus a single one, so object graphs can contain cycles and any walk across them
        /// should guard against revisiting.
        /// </summary>
        public virtual ICollection<Facility> Facilities1 { get; set; }
        public virtual Facility Facility1 { get; set; }
        public virtual ICollection<JobNumber> JobNumbers { get; set; }
    }
}
