/*
 * Maps a row of the Procedures table. It holds a procedure's name, number, authority, type,
 * version and revision with their dates, free-text notes, a lock flag and the shared audit
 * columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Selmetra.Calibration.Api.Models.Tables
{
    [Table("Procedures")]
    public class Procedure
    {
        [Key]
        public Guid nProcedureUID { get; set; }
        /// <summary>
        /// The category, template, procedure file and approver links are nullable Guids, so a
        /// procedure can be saved without any of them.
        /// </summary>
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
        /// These dates are nullable, but tAddTime, tUpdateTime and tMobileTime below are not, so
        /// those must be set before saving or they keep DateTime's default.
        /// </summary>
        public DateTime? tProcedureDate { get; set; }
        public DateTime? tRevisionDate { get; set; }
        public string mNotes { get; set; }
        public int lLocked { get; set; }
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
    }
}
