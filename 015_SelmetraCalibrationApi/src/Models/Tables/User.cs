/*
 * Maps the Users table: a username and password value, first and last names, initials, and active
 * and deleted flags.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Selmetra.Calibration.Api.Models.Tables
{
    [Table("Users")]
    public class User
    {
        [Key]
        public Guid nUserUID { get; set; }
        /// <summary>
        /// Required makes validation reject a null value, and by default an empty one, for each of
        /// the five string fields.
        /// </summary>
        [Required]
        public string cUsername { get; set; }
        [Required]
        public string cPassword { get; set; }
        [Required]
        public string cFirstName { get; set; }
        [Required]
        public string cLastName { get; set; }
        [Required]
        public string cInitials { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
    }
}
