/*
 * Maps one row of CallSheetResults, a single result run that belongs to a call sheet. It holds the
 * procedure, technician, facility and template links, an ordering value, descriptive status text,
 * optional start and end times, and the same add/update audit block that CallSheet uses.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Selmetra.Calibration.Api.Models.Tables
{
    [Table("CallSheetResults")]
    public class CallSheetResult
    {
        [Key]
        public Guid nCallSheetResultUID { get; set; }
        /// <summary>
        /// This is the parent call sheet's key. It is non-nullable, but no navigation or
        /// [ForeignKey] is declared, so the join is by value.
        /// </summary>
        public Guid nCallSheetUID { get; set; }
        public Guid? nProcedureUID { get; set; }
        public Guid? nTechnicianUID { get; set; }
        public Guid? nRunAtFacilityUID { get; set; }
        public Guid? nAttTemplateUID { get; set; }
        /// <summary>
        /// The ordinal is a decimal, so it can hold fractional positions, for example 1.5 between 1
        /// and 2, when results are sorted by it.
        /// </summary>
        public decimal nCallSheetResultOrdinal { get; set; }
        public string cWorkstationName { get; set; }
        public string cDescription { get; set; }
        public string cStatus { get; set; }
        public string cDataOrigin { get; set; }
        public string cCallSheetResultType { get; set; }
        public DateTime? tStartTime { get; set; }
        public DateTime? tEndTime { get; set; }
        public string mNotes { get; set; }
        /// <summary>
        /// lRun is a non-nullable int, so a new object reads 0 until it is set.
        /// </summary>
        public int lRun { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        /// <summary>
        /// The audit block mirrors CallSheet's. Non-nullable members get type defaults unless code
        /// sets them before saving.
        /// </summary>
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
