/*
 * Records one workstation's name and id, user name, mobile and remote-server values, mode, and a
 * set of login and checkout dates, plus the status and audit fields also found on User and
 * Version. Unlike User, it declares no DataServiceKey attribute and no collections.
 */
namespace MetConnectService
{
    using System;
    
    public class Workstations
    {
        public System.Guid nWorkstationUID { get; set; }
        public string cWorkstationName { get; set; }
        public string cWorkstationId { get; set; }
        public string cUserName { get; set; }
        public string cMobileId { get; set; }
        public string cRemoteServer { get; set; }
        public string cMode { get; set; }
        /// <summary>
        /// All four dates here are nullable, so a workstation with no login, mobile login or
        /// checkout keeps null rather than DateTime.MinValue.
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
        public System.DateTime tAddTime { get; set; }
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }
        public Nullable<System.DateTime> tSystemUpdateTime { get; set; }
        public Nullable<System.Guid> nImportUID { get; set; }
    }
}
