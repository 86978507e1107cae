/*
 * Holds a license record keyed by application and module, with its payload as raw bytes and the
 * same flag and audit fields as the other records.
 */
namespace MetConnectService
{
    using System;
    
    public class License
    {
        public System.Guid nLicenseUID { get; set; }
        public string cApplication { get; set; }
        public string cModule { get; set; }
        /// <summary>
        /// Kept as a byte array; nothing here parses or checks its contents.
        /// </summary>
        public byte[] iLicenseData { get; set; }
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
