/*
 * Holds one license checkout: the user and workstation holding a license for an application and
 * module, its login time, status and use count. LicenseCleanup deletes rows whose tUpdateTime is
 * older than its clamped age unless cStatus is LICENSE_RESERVED.
 */
namespace MetConnectService
{
    using System;
    
    public class LicenseDetail
    {
        public System.Guid nLicenseDetailUID { get; set; }
        public System.Guid nUserUID { get; set; }
        public string cWorkstation { get; set; }
        public string cApplication { get; set; }
        public string cModule { get; set; }
        public System.DateTime tLoginTime { get; set; }
        /// <summary>
        /// Cleanup compares this with the exact text LICENSE_RESERVED, so spelling and case matter.
        /// </summary>
        public string cStatus { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public System.Guid nAddFacilityUID { get; set; }
        public System.Guid nAddUserUID { get; set; }
        public System.DateTime tAddTime { get; set; }
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        /// <summary>
        /// Cleanup compares this with DateTime.UtcNow minus the allowed age, so its value is read
        /// as UTC.
        /// </summary>
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }
        public Nullable<System.DateTime> tSystemUpdateTime { get; set; }
        public Nullable<System.Guid> nImportUID { get; set; }
        public int nUseCount { get; set; }
    }
}
