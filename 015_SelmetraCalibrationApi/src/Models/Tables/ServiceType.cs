/*
 * Maps the ServiceTypes table: a code and a name for each service type, with a recalled flag and
 * notes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Selmetra.Calibration.Api.Models.Tables
{
    [Table("ServiceTypes")]
    public class ServiceType
    {
        [Key]
        public Guid nServiceTypeUID { get; set; }
        /// <summary>
        /// Required makes data-annotation validation reject a null value, and by default an empty
        /// one, for both the code and the name.
        /// </summary>
        [Required]
        public string cServiceType { get; set; }
        [Required]
        public string cServiceName { get; set; }
        public int lRecalled { get; set; }
        public string mNotes { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
    }
}
