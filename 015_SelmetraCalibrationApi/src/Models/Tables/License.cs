/*
 * Maps a row of the Licenses table: an application and module name, the license content as raw
 * bytes, and the shared approval, add and update audit columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Selmetra.Calibration.Api.Models.Tables
{
    [Table("Licenses")]
    public class License
    {
        [Key]
        public Guid nLicenseUID { get; set; }
        public string cApplication { get; set; }
        public string cModule { get; set; }
        /// <summary>
        /// Held as a byte array, so the content maps to a binary column with no text conversion
        /// here.
        /// </summary>
        public byte[] iLicenseData { get; set; }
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
