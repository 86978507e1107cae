/*
 * Holds one workstation row as plain properties with no logic: a key, several identifying strings,
 * four optional timestamps and the shared record-keeping block. Its cUserName is a plain string,
 * not a Guid like the nUserUID key of the user result.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MetConnectService
{
    public class spl_Mobile_Workstations_GetAllUpdated_Result
    {
        public System.Guid nWorkstationUID { get; set; }
        public string cWorkstationName { get; set; }
        public string cWorkstationId { get; set; }
        public string cUserName { get; set; }
        /// <summary>
        /// cMobileId, cRemoteServer and cMode are unchecked strings; any value, or null, can be
        /// stored.
        /// </summary>
        public string cMobileId { get; set; }
        public string cRemoteServer { get; set; }
        public string cMode { get; set; }
        /// <summary>
        /// All four login and checkout times are nullable and may be null independently; nothing
        /// here orders them or requires tCheckoutDate to follow tLoginDate.
        /// </summary>
        public Nullable<System.DateTime> tLoginDate { get; set; }
        public Nullable<System.DateTime> tLastLogin { get; set; }
        public Nullable<System.DateTime> tMobileLoginDate { get; set; }
        public Nullable<System.DateTime> tCheckoutDate { get; set; }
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
