/*
 * Joins one security group to one UCIData record through nSecurityGroupUID and nUCIDataUID, with
 * the usual status flags and audit fields. Its SecurityGroups navigation holds a single
 * SecurityGroup, not a collection. Instances are what SecurityGroup.SecurityGroupFieldLinks holds.
 */
using System;

namespace MetConnectService {
    [System.Data.Services.Common.DataServiceKey("nSecurityGroupFieldLinkUID")]
    public class SecurityGroupFieldLinks {
        public Guid nSecurityGroupFieldLinkUID { get; set; }
        /// <summary>
        /// Both link keys are non-nullable Guids, so a link always carries a value for each side
        /// and can never hold null for either.
        /// </summary>
        public Guid nSecurityGroupUID { get; set; }
        public Guid nUCIDataUID { get; set; }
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

        public virtual SecurityGroup SecurityGroups { get; set; }
        public virtual UCIData UCIData { get; set; }
    }
}
