/*
 * Records one service schedule entry that links an asset (nAssetUID, Asset) to a service type
 * (nServiceTypeUID, ServiceType). It holds last and next maintenance dates, an interval and the
 * shared audit block. DataServiceKey names nAssetServiceUID as the key that WCF Data Services uses
 * to identify each entity.
 */
#pragma warning disable 1591

namespace MetConnectService
{
    using System;
    
    [System.Data.Services.Common.DataServiceKey("nAssetServiceUID")]
    public class AssetService
    {
        public System.Guid nAssetServiceUID { get; set; }
        public System.Guid nAssetUID { get; set; }
        public System.Guid nServiceTypeUID { get; set; }
        public Nullable<System.DateTime> tMaintDate { get; set; }
        public Nullable<System.DateTime> tNextMaintDate { get; set; }
        /// <summary>
        /// The interval is text with a separate unit string, and nothing here computes
        /// tNextMaintDate from it.
        /// </summary>
        public string cInterval { get; set; }
        public string cIntervalUOM { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public System.Guid nAddFacilityUID { get; set; }
        public System.Guid nAddUserUID { get; set; }
        public System.DateTime tAddTime { get; set; }
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }
        public Nullable<System.DateTime> tSystemUpdateTime { get; set; }
        public Nullable<System.Guid> nImportUID { get; set; }
    
        public virtual Asset Asset { get; set; }
        public virtual ServiceType ServiceType { get; set; }
    }
}
