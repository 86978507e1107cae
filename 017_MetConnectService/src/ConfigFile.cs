/*
 * Stores a file's raw bytes together with a cMd5 string, a file type, a file name, computer and
 * workstation names, notes, and the shared flag and audit columns. The class is keyed for WCF Data
 * Services by nConfigFileUID.
 */
using System;

namespace MetConnectService
{
    [System.Data.Services.Common.DataServiceKey("nConfigFileUID")]
    public class ConfigFile
    {
        public System.Guid nConfigFileUID { get; set; }
        public byte[] iFile { get; set; }
        /// <summary>
        /// cMd5 is set independently of iFile, and this class never recomputes it. Replacing the
        /// bytes leaves cMd5 unchanged until the caller sets it again.
        /// </summary>
        public string cMd5 { get; set; }
        public string cFileType { get; set; }
        public string cFileName { get; set; }
        public string cComputerName { get; set; }
        public string cWorkstationName { get; set; }
        public string mNotes { get; set; }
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
