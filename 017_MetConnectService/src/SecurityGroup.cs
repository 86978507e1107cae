/*
 * Represents a named security group, keyed by nSecurityGroupUID for the data service. It owns
 * collections of member links and field links. The constructor starts both collections as empty
 * HashSet instances. Neither SecurityGroupMember nor SecurityGroupFieldLinks overrides Equals or
 * GetHashCode, so a set only ignores the same instance added twice. Two distinct objects with
 * equal UIDs are both kept.
 */
using System;
using System.Collections.Generic;

namespace MetConnectService {
    [System.Data.Services.Common.DataServiceKey("nSecurityGroupUID")]
    public class SecurityGroup {
        public SecurityGroup() {
            SecurityGroupMembers = new HashSet<SecurityGroupMember>();
            this.SecurityGroupFieldLinks = new HashSet<SecurityGroupFieldLinks>();
        }

        public Guid nSecurityGroupUID { get; set; }
        public string cGroupName { get; set; }
        /// <summary>
        /// lSystemGroup is an int flag separate from the shared status flags; the class attaches no
        /// behaviour to it.
        /// </summary>
        public int lSystemGroup { get; set; }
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

        public virtual ICollection<SecurityGroupMember> SecurityGroupMembers { get; set; }
        public virtual ICollection<SecurityGroupFieldLinks> SecurityGroupFieldLinks { get; set; }
    }
}
