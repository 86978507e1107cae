/*
 * Holds a job number record: its funding authority and project links, amounts, client codes, date
 * range and notes. It also carries the int flag fields and the add/update facility, user and time
 * audit fields that Labor, License and LicenseDetail repeat. Call sheets and labors tied to the
 * job hang off it as collections.
 */
namespace MetConnectService
{
    using System;
    using System.Collections.Generic;
    
    public class JobNumber
    {
        /// <summary>
        /// Both collections start as empty HashSets, so callers can add call sheets and labors
        /// without a null check.
        /// </summary>
        public JobNumber()
        {
            this.CallSheets = new HashSet<CallSheet>();
            this.Labors = new HashSet<Labor>();
        }
    
        public System.Guid nJobNumberUID { get; set; }
        public Nullable<System.Guid> nFundingAuthorityUID { get; set; }
        public Nullable<System.Guid> nProjectUID { get; set; }
        /// <summary>
        /// The four amounts are independent nullable decimals; nothing here relates nAmount,
        /// nMinAmount, nAllocateAmount and nUsedAmount to each other.
        /// </summary>
        public Nullable<decimal> nAmount { get; set; }
        public Nullable<decimal> nMinAmount { get; set; }
        public Nullable<decimal> nAllocateAmount { get; set; }
        public Nullable<decimal> nUsedAmount { get; set; }
        public string cJobOrderNumber { get; set; }
        public string cClientAuthCode { get; set; }
        public Nullable<System.DateTime> tStartDate { get; set; }
        public Nullable<System.DateTime> tEndDate { get; set; }
        public string mNotes { get; set; }
        public Nullable<int> lLevelOfEffort { get; set; }
        /// <summary>
        /// The flags are plain ints rather than bools, so any integer can be stored; nothing here
        /// limits them to 0 or 1.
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
    
        /// <summary>
        /// Virtual, so a derived type can override these navigation properties.
        /// </summary>
        public virtual ICollection<CallSheet> CallSheets { get; set; }
        public virtual Facility Facility { get; set; }
        public virtual ICollection<Labor> Labors { get; set; }
    }
}
