/*
 * Defines a stored file record as a plain data class. It holds metadata strings, the raw content
 * as a byte array, integer flags and audit stamps. Navigation sets link the record to call sheet
 * files, procedures, type procedure defaults and call sheet results. The constructor only prepares
 * those sets.
 */
namespace MetConnectService
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The WCF Data Services DataServiceKey attribute names nFileUID as the key property that
    /// identifies an entity of this class.
    /// </summary>
    [System.Data.Services.Common.DataServiceKey("nFileUID")]
    public class File
    {
        /// <summary>
        /// Every navigation collection starts as an empty HashSet, so items can be added to a new
        /// File straight away; because the setters are public, this holds only until a caller
        /// reassigns a set.
        /// </summary>
        public File()
        {
            this.CallSheetFiles = new HashSet<CallSheetFile>();
            this.Procedures = new HashSet<Procedure>();
            this.Procedures1 = new HashSet<Procedure>();
            this.TypeProcedureDefaults = new HashSet<TypeProcedureDefault>();
            this.CallSheetResults = new HashSet<CallSheetResult>();
        }

        public System.Guid nFileUID { get; set; }
        public Nullable<System.Guid> nManualTemplateUID { get; set; }
        public string cFileType { get; set; }
        public string cFileName { get; set; }
        public string cFilePath { get; set; }
        public string cMd5 { get; set; }
        public string cAuthority { get; set; }
        /// <summary>
        /// As a byte, the access level can only range from 0 to 255.
        /// </summary>
        public byte nAccessLevel { get; set; }
        /// <summary>
        /// The whole content sits in this array and is null until assigned, so an instance grows
        /// with the size of the file it carries.
        /// </summary>
        public byte[] iFile { get; set; }
        public string mNotes { get; set; }
        public int lCheckedOut { get; set; }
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
        public Nullable<System.Guid> nCallSheetAttributeUID { get; set; }
        public int lUrl { get; set; }

        public virtual ICollection<CallSheetFile> CallSheetFiles { get; set; }
        /// <summary>
        /// Procedures and Procedures1 are two separate sets of the same element type, and nothing
        /// in this class distinguishes them.
        /// </summary>
        public virtual ICollection<Procedure> Procedures { get; set; }
        public virtual ICollection<Procedure> Procedures1 { get; set; }
        public virtual ICollection<TypeProcedureDefault> TypeProcedureDefaults { get; set; }
        public virtual ICollection<CallSheetResult> CallSheetResults { get; set; }
    }
}
