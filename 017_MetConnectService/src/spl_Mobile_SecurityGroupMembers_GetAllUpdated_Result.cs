/*
 * Holds one row linking a user, by nUserUID, to a security group, by nSecurityGroupUID, as plain
 * properties with no logic, followed by the record-keeping block shared with the other result
 * classes.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MetConnectService
{
    public class spl_Mobile_SecurityGroupMembers_GetAllUpdated_Result
    {
        public System.Guid nSecurityGroupMemberUID { get; set; }
        /// <summary>
        /// Neither key is nullable, so every membership row carries two Guids, with Guid.Empty
        /// where none was set; duplicate pairs are not prevented here.
        /// </summary>
        public System.Guid nSecurityGroupUID { get; set; }
        public System.Guid nUserUID { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public System.Guid nAddFacilityUID { get; set; }
        public System.Guid nAddUserUID { get; set; }
        public Nullable<System.Guid> nImportUID { get; set; }
        public System.DateTime tAddTime { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }
    }
}
