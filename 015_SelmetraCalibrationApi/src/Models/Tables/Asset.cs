/*
 * Maps one row of the Assets table: a Guid key, a required barcode, several descriptive strings,
 * two int status columns, and three links. Each link is a Guid column paired with a navigation
 * property: two point at Facility rows (Customer and Manufacturer) and one at a Type row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Selmetra.Calibration.Api.Models.Tables
{
    [Table("Assets")]
    public class Asset
    {
        [Key]
        public Guid nAssetUID { get; set; }

        /// <summary>
        /// [Required] makes the column non-nullable, and DataAnnotations validation rejects a null
        /// or empty barcode.
        /// </summary>
        [Required]
        public string cBarcode { get; set; }
        public string cAssetId { get; set; }
        public string cID { get; set; }
        public string cDescription { get; set; }
        public string cModelNumber { get; set; }
        public string cSerialNumber { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        /// <summary>
        /// Both Customer and Manufacturer are of type Facility, so these [ForeignKey] names are the
        /// only thing tying each Guid to the right navigation. The Guids are non-nullable, so every
        /// asset must reference all three rows.
        /// </summary>
        [ForeignKey("Customer")]
        public Guid nFacilityUID { get; set; }
        public Facility Customer { get; set; }
        [ForeignKey("Manufacturer")]
        public Guid nManufacturerUID { get; set; }
        public Facility Manufacturer { get; set; }
        [ForeignKey("AssetType")]
        public Guid nTypeUID { get; set; }
        public Type AssetType { get; set; }
    }
}
