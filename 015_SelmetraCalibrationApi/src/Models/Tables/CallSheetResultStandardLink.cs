/*
 * Maps one row of CallSheetResultStandardLink, a link table in which each row joins one
 * CallSheetResult to one row identified by nCallSheetStandardLinkUID. It also carries the status
 * ints and audit block used by the other call sheet tables.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Selmetra.Calibration.Api.Models.Tables
{
    [Table("CallSheetResultStandardLink")]
    public class CallSheetResultStandardLink
    {
        [Key]
        public Guid nCallSheetResultStandardLinkUID { get; set; }
        /// <summary>
        /// Both link Guids are required. Only the row's own UID is keyed, so the model does not
        /// stop a second row with the same pair.
        /// </summary>
        public Guid nCallSheetResultUID { get; set; }
        public Guid nCallSheetStandardLinkUID { get; set; }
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
