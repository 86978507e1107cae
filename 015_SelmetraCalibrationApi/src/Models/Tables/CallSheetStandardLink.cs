/*
 * Maps a row of the CallSheetStandardLink table, which ties a call sheet to an asset along with
 * its maintenance and next-maintenance dates, plus shared approval and audit columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Selmetra.Calibration.Api.Models.Tables
{
    [Table("CallSheetStandardLink")]
    public class CallSheetStandardLink
    {
        [Key]
        public Guid nCallSheetStandardLinkUID { get; set; }
        /// <summary>
        /// The call sheet and asset links are nullable, so a link row can be saved with either one
        /// unset.
        /// </summary>
        public Guid? nCallSheetUID { get; set; }
        public Guid? nAssetUID { get; set; }
        public DateTime? tMaintDate { get; set; }
        public DateTime? tMaintNextDate { get; set; }
        public Guid? nLastStandardCallSheetUID { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        /// <summary>
        /// The add, update and mobile audit columns are non-nullable, so if left unset they save as
        /// the type default rather than NULL.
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
