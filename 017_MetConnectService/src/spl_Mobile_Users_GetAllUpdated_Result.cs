/*
 * Holds one user row keyed by nUserUID, with name, initials and login strings, an optional
 * last-login time and the shared record-keeping properties; it has no logic.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MetConnectService
{
    public class spl_Mobile_Users_GetAllUpdated_Result
    {
        public System.Guid nUserUID { get; set; }
        public string cFirstName { get; set; }
        public string cLastName { get; set; }
        public string cInitials { get; set; }
        public string cUsername { get; set; }
        public string cPassword { get; set; }
        /// <summary>
        /// tLastLogin is nullable, so a user with no recorded login reads as null rather than
        /// DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> tLastLogin { get; set; }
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
