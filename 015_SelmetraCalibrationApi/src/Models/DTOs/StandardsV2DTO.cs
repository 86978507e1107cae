/*
 * Identifies a standard asset by its Guid key and barcode string only.
 */
using System;
using System.ComponentModel;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    public class StandardsV2DTO
    {
        [Description("Assets.nAssetUID")]
        public Guid AssetUID { get; set; }
        [Description("Assets.cBarcode")]
        public string Barcode { get; set; }
    }
}
