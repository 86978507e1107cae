/*
 * Flattens one asset into a response shape drawn from several tables. Each Description attribute
 * names its source as table and column, and ExtendedData carries further values as a list. The
 * attributes are metadata only and change nothing unless some code reads them.
 */
using Selmetra.Calibration.Api.Models.Tables;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    /// <summary>
    /// Data transfer object for Asset version 3 with all fields including extended data
    /// </summary>
    public class AssetV3DTO
    {
        [Description("Assets.nAssetUID")]
        public Guid AssetUID { get; set; }

        [Description("Assets.cID")]
        public string AssetId { get; set; }

        [Description("Assets.cBarcode")]
        public string Barcode { get; set; }

        /// <summary>
        /// Manufacturer and Customer both name Facilities.cFacilityName, so filling both takes two
        /// separate lookups of that table, because one facility row can supply only one of them.
        /// </summary>
        [Description("Facilities.cFacilityName")]
        public string Manufacturer { get; set; }

        [Description("Assets.cModelNumber")]
        public string ModelNumber { get; set; }

        [Description("Types.cDescription")]
        public string Description { get; set; }

        [Description("Assets.cSerialNumber")]
        public string SerialNumber { get; set; }

        [Description("Facilities.cFacilityName")]
        public string Customer { get; set; }

        /// <summary>
        /// Both service dates are nullable, so they can hold no value instead of a default date.
        /// </summary>
        [Description("AssetServices.tMaintDate")]
        public DateTime? ServiceDate { get; set; }

        [Description("AssetServices.tNextMaintDate")]
        public DateTime? DueDate { get; set; }

        /// <summary>
        /// These flags are int rather than bool, matching the source columns, so callers compare
        /// numbers.
        /// </summary>
        [Description("Assets.lActive")]
        public int IsActive { get; set; }

        [Description("Assets.lRecallMaintenanceType")]
        public int IsRecalledAsset { get; set; }

        [Description("Assets.lOnSite")]
        public int IsOnSite { get; set; }

        [Description("Assets.lStandard")]
        public int IsStandard { get; set; }

        [Description("Assets.lNotTracked")]
        public int IsNotTracked { get; set; }

        [Description("Assets.cDisposition")]
        public string Disposition { get; set; }

        /// <summary>
        /// Not initialised, so it stays null until assigned.
        /// </summary>
        public List<ExtendedDataDTO> ExtendedData { get; set; }
    }
}
