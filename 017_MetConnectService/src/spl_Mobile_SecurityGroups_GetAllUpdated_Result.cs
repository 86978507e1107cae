/*
 * Holds one security group row keyed by nSecurityGroupUID, the same property name the member and
 * field-link result classes use for their group side; it has no logic of its own.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MetConnectService
{
    public class spl_Mobile_SecurityGroups_GetAllUpdated_Result
    {
        public System.Guid nSecurityGroupUID { get; set; }
        public string cGroupName { get; set; }
        /// <summary>
        /// lSystemGroup is an int like the shared l-prefixed flags, so any int value fits and
        /// nothing here limits it to 0 or 1.
        /// </summary>
        public int lSystemGroup { get; set; }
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
