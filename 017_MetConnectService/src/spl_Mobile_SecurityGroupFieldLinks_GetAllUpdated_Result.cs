/*
 * Holds one row linking nSecurityGroupUID to nUCIDataUID, with no logic, followed by the
 * record-keeping properties shared with the other result classes.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MetConnectService
{
    public class spl_Mobile_SecurityGroupFieldLinks_GetAllUpdated_Result
    {
        public System.Guid nSecurityGroupFieldLinkUID { get; set; }
        /// <summary>
        /// Both link keys are non-nullable Guids, so an unset side reads as Guid.Empty rather than
        /// null; nothing here prevents the same pair appearing in two rows.
        /// </summary>
        public System.Guid nSecurityGroupUID { get; set; }
        public System.Guid nUCIDataUID { get; set; }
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
