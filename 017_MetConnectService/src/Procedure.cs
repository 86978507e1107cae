/*
 * Describes one procedure record, exposed to the data service with nProcedureUID as its key. It
 * links to a category, two files, a user and three collections. The constructor fills
 * CallSheetResults, CallSheets and TypeProcedureDefaults with empty HashSet instances. Code can
 * therefore add to a new instance's collections without a null check, as long as nothing later
 * assigns null to them.
 */
using System;
using System.Collections.Generic;

namespace MetConnectService {
    /// <summary>
    /// DataServiceKey names the key property as a string. Renaming nProcedureUID without changing
    /// this argument breaks the key.
    /// </summary>
    [System.Data.Services.Common.DataServiceKey("nProcedureUID")]
    public class Procedure {
        public Procedure () {
            CallSheetResults = new HashSet<CallSheetResult>();
            CallSheets = new HashSet<CallSheet>();
            TypeProcedureDefaults = new HashSet<TypeProcedureDefault>();
        }

        public Guid nProcedureUID { get; set; }
        public Guid? nCategoryUID { get; set; }
        public Guid? nAttTemplateUID { get; set; }
        public Guid? nProcedureFileUID { get; set; }
        public Guid? nApprovedByUID { get; set; }
        public string cProcedureName { get; set; }
        public string cProcedureNumber { get; set; }
        public string cAuthority { get; set; }
        public string cProcedureType { get; set; }
        public string cVersion { get; set; }
        public string cRevision { get; set; }
        /// <summary>
        /// The procedure and revision dates are nullable, unlike the audit timestamps below, which
        /// always hold a value.
        /// </summary>
        public DateTime? tProcedureDate { get; set; }
        public DateTime? tRevisionDate { get; set; }
        public string mNotes { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public Guid nAddFacilityUID { get; set; }
        public Guid nAddUserUID { get; set; }
        public DateTime tAddTime { get; set; }
        public Guid nUpdateFacilityUID { get; set; }
        public Guid nUpdateUserUID { get; set; }
        public DateTime tUpdateTime { get; set; }
        public DateTime tMobileTime { get; set; }
        public DateTime? tSystemUpdateTime { get; set; }
        public Guid? nImportUID { get; set; }
        /// <summary>
        /// lLocked is an int flag that appears on no other record here, in addition to the shared
        /// lActive, lDeleted, lApproved and lAdded.
        /// </summary>
        public int lLocked { get; set; }

        public virtual ICollection<CallSheetResult> CallSheetResults { get; set; }
        public virtual ICollection<CallSheet> CallSheets { get; set; }
        public virtual Category Category { get; set; }
        /// <summary>
        /// File and File1 are both File navigations. This class does not say which of the nullable
        /// file-related keys above each one follows.
        /// </summary>
        public virtual File File { get; set; }
        public virtual File File1 { get; set; }
        public virtual User User { get; set; }
        public virtual ICollection<TypeProcedureDefault> TypeProcedureDefaults { get; set; }
    }
}
