/*
 * Maps the Types table of model numbers and descriptions; AssetV3DTO takes its Description from
 * cDescription.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Selmetra.Calibration.Api.Models.Tables
{
    /// <summary>
    /// The name matches System.Type, so code that imports both namespaces must qualify it.
    /// </summary>
    [Table("Types")]
    public class Type
    {
        [Key]
        public Guid nTypeUID { get; set; }
        public string cModelNumber { get; set; }
        public string cDescription { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
    }
}
