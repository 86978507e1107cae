/*
 * One scheduled service of an asset; each property's Description attribute names its source as
 * Table.column.
 */
using System;
using System.ComponentModel;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    public class ScheduledServiceDTO
    {
        [Description("AssetServices.nAssetServiceUID")]
        public Guid Id { get; set; }            
        [Description("ServiceTypes.cServiceName")]
        public string ServiceType { get; set; }
        [Description("ServiceTypes.cServiceType")]
        public string ServiceMode { get; set; }
        [Description("AssetServices.tMaintDate")]
        public DateTime? ServiceDate { get; set; }       
        /// <summary>
        /// DueDate comes from the next-maintenance column, not the one ServiceDate uses.
        /// </summary>
        [Description("AssetServices.tNextMaintDate")]
        public DateTime? DueDate { get; set; }     
        [Description("AssetServices.cInterval")]
        public string Interval { get; set; }
        [Description("AssetServices.cIntervalUOM")]
        public string IntervalUOM { get; set; }
    }
}
