/*
 * Maps the Facilities table to its key, name, and active and deleted flags; AssetV3DTO fills both
 * Manufacturer and Customer from cFacilityName.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Selmetra.Calibration.Api.Models.Tables
{
    [Table("Facilities")]
    public class Facility
    {
        [Key]
        public Guid nFacilityUID { get; set; }
        public string cFacilityName { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
    }
}
