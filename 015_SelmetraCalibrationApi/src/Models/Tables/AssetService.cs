/*
 * Maps one row of AssetServices, the service schedule for an asset. It holds optional last and
 * next dates, an interval kept as text with its unit, and a required link to a ServiceType row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Selmetra.Calibration.Api.Models.Tables
{
    [Table("AssetServices")]
    public class AssetService
    {
        [Key]
        public Guid nAssetServiceUID { get; set; }
        public DateTime? tMaintDate { get; set; }
        public DateTime? tNextMaintDate { get; set; }
        public string cInterval { get; set; }
        public string cIntervalUOM { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        /// <summary>
        /// No [ForeignKey] or navigation is declared for this column, so it joins to an asset by
        /// value only.
        /// </summary>
        public Guid nAssetUID { get; set; }
        [ForeignKey("ServiceType")]
        public Guid nServiceTypeUID { get; set; }
        public ServiceType ServiceType { get; set; }
    }
}
