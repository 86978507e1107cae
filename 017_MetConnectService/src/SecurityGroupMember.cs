/*
 * Joins one user to one security group, keyed by nSecurityGroupMemberUID for the data service.
 * Instances are what SecurityGroup.SecurityGroupMembers holds. The SecurityGroup and User
 * navigations expose the two linked records.
 */
using System;

namespace MetConnectService {
    [System.Data.Services.Common.DataServiceKey("nSecurityGroupMemberUID")]
    public class SecurityGroupMember {
        public Guid nSecurityGroupMemberUID { get; set; }
        /// <summary>
        /// nSecurityGroupUID and nUserUID are value-type Guids, so they are never null, even on a
        /// member built without setting them.
        /// </summary>
        public Guid nSecurityGroupUID { get; set; }
        public Guid nUserUID { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public Guid nAddFacilityUID { get; set; }
        public Guid nAddUserUID { get; set; }
        public DateTime tAddTime { get; set; }
        public Guid nUpdateFacilityUID { get; set; }
        public Guid nUpdateUserUID { get; set; }
        public DateTime tUpdateTime { get; set; }
        public DateTime tMobileTime { get; set; }
        public DateTime? tSystemUpdateTime { get; set; }
        public Guid? nImportUID { get; set; }

        public virtual SecurityGroup SecurityGroup { get; set; }
        public virtual User User { get; set; }
    }
}
