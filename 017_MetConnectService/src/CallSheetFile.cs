/*
 * Links a call sheet to a stored file through nCallSheetUID/CallSheet and nFileUID/File. It also
 * holds integer flags for that attachment and the shared audit block.
 */
#pragma warning disable 1591

namespace MetConnectService
{
    using System;
    
    public class CallSheetFile
    {
        /// <summary>
        /// Nothing in this class stops the same nFileUID from being linked to several call sheets.
        /// </summary>
        public System.Guid nCallSheetFileUID { get; set; }
        public System.Guid nCallSheetUID { get; set; }
        public System.Guid nFileUID { get; set; }
        /// <summary>
        /// These flags are plain ints, so any integer is stored and no combination of them is
        /// checked here.
        /// </summary>
        public int lPrivate { get; set; }
        public int lCert { get; set; }
        public int lCertCurrent { get; set; }
        public int lCertExport { get; set; }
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
    
        public virtual CallSheet CallSheet { get; set; }
        public virtual File File { get; set; }
    }
}
