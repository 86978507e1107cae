/*
 * Holds one row of values as public settable properties, with no logic beyond the constructor; the
 * class is partial, so other declarations can add members. The constructor is the only behaviour:
 * it gives AssetServices an empty set, so a newly built instance can be enumerated or added to
 * without a null check.
 */
namespace MetConnectService
{
    using System;
    using System.Collections.Generic;
    
    public partial class ServiceType
    {
        public ServiceType()
        {
            // A HashSet ignores an Add whose item equals one it already holds, judged by
            // AssetService's Equals and GetHashCode. The public setter can still replace the set
            // with null or with another collection.
            this.AssetServices = new HashSet<AssetService>();
        }
    
        public System.Guid nServiceTypeUID { get; set; }
        public string cServiceName { get; set; }
        public string cServiceType { get; set; }
        public int lRecalled { get; set; }
        public string mNotes { get; set; }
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
        public Nullable<int> nOrder { get; set; }
    
        public virtual ICollection<AssetService> AssetServices { get; set; }
    }
}
