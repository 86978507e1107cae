/*
 * Holds one labor entry: the user who did it, optional links to a call sheet, job number and
 * category/subcategory, its cost, rate, duration and start/end times, and the same flag and audit
 * fields as JobNumber.
 */
namespace MetConnectService
{
    using System;
    
    public class Labor
    {
        public System.Guid nLaborUID { get; set; }
        public Nullable<System.Guid> nCallSheetUID { get; set; }
        public System.Guid nUserUID { get; set; }
        public Nullable<System.Guid> nJobNumberUID { get; set; }
        /// <summary>
        /// Cost, rate and duration are stored separately; nothing here computes cost from rate and
        /// duration, so each one must be set by the caller.
        /// </summary>
        public Nullable<decimal> nCost { get; set; }
        public Nullable<decimal> nRate { get; set; }
        public Nullable<System.Guid> nCategoryUID { get; set; }
        public Nullable<System.Guid> nSubCategoryUID { get; set; }
        public string cLaborAccount { get; set; }
        public Nullable<decimal> nDuration { get; set; }
        public Nullable<System.DateTime> tStartTime { get; set; }
        public Nullable<System.DateTime> tEndTime { get; set; }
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
        /// These navigation properties sit beside the matching UID fields above; nSubCategoryUID
        /// has no navigation property of its own.
        /// </summary>
        public virtual CallSheet CallSheet { get; set; }
        public virtual Category Category { get; set; }
        public virtual JobNumber JobNumber { get; set; }
        public virtual User User { get; set; }
    }
}
