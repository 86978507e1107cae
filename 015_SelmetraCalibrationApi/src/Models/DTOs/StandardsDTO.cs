/*
 * Pairs a standard's asset key with its barcode, each mapped by Description to Assets columns.
 */
using System;
using System.ComponentModel;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    public class StandardsDTO
    {
        [Description("Assets.nAssetUID")]
        public Guid AssetKey { get; set; }
        [Description("Assets.cBarcode")]
        public string StandardAssetId { get; set; }
    }
}
