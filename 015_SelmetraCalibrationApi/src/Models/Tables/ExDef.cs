/*
 * Maps a row of the ExDef table, which describes one named field by type, name, display name, mode
 * and data type.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Selmetra.Calibration.Api.Models.Tables
{
    [Table("ExDef")]
    public class ExDef
    {
        [Key]
        public Guid nExDefUID { get; set; }
        public string cExType { get; set; }
        public string cExName { get; set; }
        public string cDisplayName { get; set; }
        public string cMode { get; set; }
        public string cDataType { get; set; }
        public int? nDataType { get; set; }
        /// <summary>
        /// nOrder is a non-nullable int, so rows that never set it all sort at zero.
        /// </summary>
        public int nOrder { get; set; }
        public int lVisible { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
    }
}
