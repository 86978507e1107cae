/*
 * Holds one asset's identifiers, model, serial number, owner and two service dates as plain
 * settable properties with no logic. Each property carries a Description attribute whose text is a
 * Table.Column string.
 */
using System;
using System.ComponentModel;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    public class AssetDTO
    {
        [Description("Assets.nAssetUID")]
        public Guid Id { get; set; }
        [Description("Assets.cID")]
        public string AssetId { get; set; }
        [Description("Assets.cBarcode")]
        public string Barcode { get; set; }
        /// <summary>
        /// Manufacturer and Owner carry identical Description text, so that text alone does not
        /// tell the two properties apart.
        /// </summary>
        [Description("Facilities.cFacilityName")]
        public string Manufacturer { get; set; }
        [Description("Assets.cModelNumber")]
        public string Model { get; set; }
        [Description("Types.cDescription")]
        public string Description { get; set; }
        [Description("Assets.cSerialNumber")]
        public string SerialNumber { get; set; }
        [Description("Facilities.cFacilityName")]
        public string Owner { get; set; }
        /// <summary>
        /// CalDate and DueDate are nullable, so a missing date holds null instead of
        /// DateTime.MinValue.
        /// </summary>
        [Description("AssetServices.tMaintDate")]
        public DateTime? CalDate { get; set; }
        [Description("AssetServices.tNextMaintDate")]
        public DateTime? DueDate { get; set; }
    }
}
