/*
 * Describes one scheduled service on an asset: its service type and mode, nullable service and due
 * dates, and its interval as a value string plus a unit string.
 */
using System;
using System.ComponentModel;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    public class ScheduledServiceV2DTO
    {
        [Description("AssetServices.nAssetServiceUID")]
        public Guid AssetServiceUID { get; set; }
        /// <summary>
        /// ServiceType maps to cServiceName and ServiceMode maps to cServiceType, so the property
        /// names do not line up with the column names.
        /// </summary>
        [Description("ServiceTypes.cServiceName")]
        public string ServiceType { get; set; }
        [Description("ServiceTypes.cServiceType")]
        public string ServiceMode { get; set; }
        [Description("AssetServices.tMaintDate")]
        public DateTime? ServiceDate { get; set; }
        [Description("AssetServices.tNextMaintDate")]
        public DateTime? DueDate { get; set; }
        [Description("AssetServices.cInterval")]
        public string Interval { get; set; }
        [Description("AssetServices.cIntervalUOM")]
        public string IntervalUOM { get; set; }
    }
}
