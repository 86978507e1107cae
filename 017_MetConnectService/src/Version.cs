/*
 * Carries one version entry: a version string, an optional install date and note text. It also has
 * the same active, deleted, approved, added and add/update audit fields that User and Workstations
 * carry.
 */
namespace MetConnectService
{
    using System;
    using Newtonsoft.Json;
    
    public class Version
    {
        public System.Guid nVersionUID { get; set; }
        public string cVersion { get; set; }
        /// <summary>
        /// tInstallDate is nullable, so an entry may lack it, while tAddTime and tUpdateTime always
        /// hold a value.
        /// </summary>
        public Nullable<System.DateTime> tInstallDate { get; set; }
        public string mNote { get; set; }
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
