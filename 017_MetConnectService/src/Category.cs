/*
 * Holds a category with a code, a description, a type string and an optional number. It reaches
 * related assets, call sheets, facilities, labor entries and procedures through five collections
 * that the constructor creates empty.
 */
using System;
using System.Collections.Generic;

namespace MetConnectService
{
    public class Category
    {
        public Category()
        {
            // Filling every collection up front lets callers add to or enumerate them without a
            // null check. A later setter can still replace any of them with null.
            this.Assets = new HashSet<Asset>();
            this.CallSheets = new HashSet<CallSheet>();
            this.Facilities = new HashSet<Facility>();
            this.Labors = new HashSet<Labor>();
            this.Procedures = new HashSet<Procedure>();
        }

        public System.Guid nCategoryUID { get; set; }
        public string cDescription { get; set; }
        public string cCode { get; set; }
        /// <summary>
        /// cType is a plain string with no fixed set of values here, so comparisons on it are exact
        /// unless the caller chooses otherwise.
        /// </summary>
        public string cType { get; set; }
        /// <summary>
        /// This is a nullable decimal, so a category can have no number at all, which is different
        /// from 0.
        /// </summary>
        public Nullable<decimal> nNumber { get; set; }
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

        public virtual ICollection<Asset> Assets { get; set; }
        public virtual ICollection<CallSheet> CallSheets { get; set; }
        public virtual ICollection<Facility> Facilities { get; set; }
        public virtual ICollection<Labor> Labors { get; set; }
        public virtual ICollection<Procedure> Procedures { get; set; }
    }
}
