/*
 * Maps a row of the Servers table: a numbered server with its status, export settings, processing
 * schedule, notes, product codes and contact details, plus the shared approval and audit columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Selmetra.Calibration.Api.Models.Tables
{
    [Table("Servers")]
    public class Server
    {
        [Key]
        public Guid nServerUID { get; set; }
        /// <summary>
        /// nServerNumber is decimal rather than int, so it maps to a numeric column that can hold
        /// fractional values.
        /// </summary>
        public decimal nServerNumber { get; set; }
        public string cServerName { get; set; }
        public string cStatus { get; set; }
        public string cExportAction { get; set; }
        public string cExportLocation { get; set; }
        public string cExportUserName { get; set; }
        public string cExportPassword { get; set; }
        public string cReferenceNumber { get; set; }
        /// <summary>
        /// The interval and both schedule times are nullable, so a server with no schedule leaves
        /// them unset; nothing in this class keeps tNextScheduled in step with tLastProcessed plus
        /// nInterval.
        /// </summary>
        public int? nInterval { get; set; }
        public DateTime? tLastProcessed { get; set; }
        public DateTime? tNextScheduled { get; set; }
        public string mNotes { get; set; }
        /// <summary>
        /// mNotes and mProductCodes are plain strings with no length limit declared here.
        /// </summary>
        public string mProductCodes { get; set; }
        public string cCompanyName { get; set; }
        public string cContactName { get; set; }
        public string cTelephone { get; set; }
        public string cMailingAddress { get; set; }
        public string cCountry { get; set; }
        public string cZip { get; set; }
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
