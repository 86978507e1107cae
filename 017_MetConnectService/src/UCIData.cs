/*
 * Stores a model, field, property and value as text with flag and audit fields, and keeps a
 * collection of linked SecurityGroupFieldLinks records. The constructor starts that collection as
 * an empty HashSet, so adding to it needs no null check.
 */
namespace MetConnectService
{
    using System;
    using System.Collections.Generic;
    
    public class UCIData
    {
        public UCIData()
        {
            this.SecurityGroupFieldLinks = new HashSet<SecurityGroupFieldLinks>();
        }
    
        public System.Guid nUCIDataUID { get; set; }
        public string cModel { get; set; }
        public string cField { get; set; }
        public string cProperty { get; set; }
        public string cValue { get; set; }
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
        /// A HashSet drops an entry equal to one it already holds, using the equality of
        /// SecurityGroupFieldLinks itself, and the public setter can still replace the set with
        /// null.
        /// </summary>
        public virtual ICollection<SecurityGroupFieldLinks> SecurityGroupFieldLinks { get; set; }
    }
}
