/*
 * Maps a row of the SystemDefaults table: a property and value under an authority, with an order,
 * action, graphic and notes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Selmetra.Calibration.Api.Models.Tables
{
    [Table("SystemDefaults")]
    public class SystemDefault
    {
        [Key]
        public Guid nSystemDefaultUID { get; set; }
        public string cAuthority { get; set; }
        public string cProperty { get; set; }
        public string cValue { get; set; }
        public int nOrder { get; set; }
        public string cAction { get; set; }
        public string cGraphic { get; set; }
        public string mNotes { get; set; }
        /// <summary>
        /// lLocal, lSystemic and lWarehouse are separate int flags, so nothing here stops a row
        /// from setting more than one.
        /// </summary>
        public int lLocal { get; set; }
        public int lSystemic { get; set; }
        public int lWarehouse { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
    }
}
