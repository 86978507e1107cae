using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    /// <summary>
    /// Flat asset record built from several joined tables. Each Description attribute names the
    /// source column, so a rename on either side has to be matched here.
    /// </summary>
    public class AssetV2DTO
    {
        [Description("Assets.nAssetUID")]
        public Guid Id { get; set; } // Primary Key

        [Description("Assets.cID")]
        public string AssetId { get; set; } // exists in legacy api, no longer in the user interface

        [Description("Assets.cBarcode")]
        public string Barcode { get; set; } // default shown in the user interface

        /// <summary>
        /// Manufacturer carries the same source column as Owner, so both properties hold the
        /// facility name and can come out equal.
        /// </summary>
        [Description("Facilities.cFacilityName")]
        public string Manufacturer { get; set; } // exists in legacy api, no longer in the user interface

        [Description("Assets.cModelNumber")]
        public string Model { get; set; } // exists in legacy api, no longer in the user interface

        [Description("Types.cDescription")]
        public string Description { get; set; } // default shown in the user interface

        [Description("Assets.cSerialNumber")]
        public string SerialNumber { get; set; } // exists in legacy api, no longer in the user interface

        [Description("Facilities.cFacilityName")]
        public string Owner { get; set; } // matches user interface

        [Description("AssetServices.tMaintDate")]
        public DateTime? CalDate { get; set; } // matches user interface

        [Description("AssetServices.tNextMaintDate")]
        public DateTime? DueDate { get; set; } // matches user interface

        /// <summary>
        /// The l-prefixed columns come through as int, not bool, so JSON clients receive numbers
        /// such as 0 or 1 rather than true or false.
        /// </summary>
        [Description("Assets.lActive")]
        public int Active { get; set; } // exists in legacy api, no longer in the user interface

        /// <summary>
        /// RecalledAsset is read from the recall maintenance type column, which is an int like the
        /// other l-prefixed flags.
        /// </summary>
        [Description("Assets.lRecallMaintenanceType")]
        public int RecalledAsset { get; set; }

        [Description("Assets.lOnSite")]
        public int OnSite { get; set; } // default shown in the user interface

        [Description("Assets.lStandard")]
        public int Standard { get; set; } // exists in legacy api, no longer in the user interface

        [Description("Assets.lNotTracked")]
        public int NotTracked { get; set; } // exists in legacy api, no longer in the user interface

        [Description("Assets.cDisposition")]
        public string Disposition { get; set; } // exists in legacy api, no longer in the user interface

        /// <summary>
        /// ExtendedData has no initializer here, unlike the work order DTOs, so it stays null until
        /// the mapper assigns it.
        /// </summary>
        public List<ExtendedDataDTO> ExtendedData { get; set; }
    }

    /// <summary>
    /// One row per result section of a work order for an asset. Id and ProcedureTagOrdinal come
    /// from the extension table rather than CallSheetResults.
    /// </summary>
    public class AssetResultSectionsV2DTO
    {
        [Description("CallSheetResultEx.cField050")]
        public string Id { get; set; }

        /// <summary>
        /// Ordinal is decimal, so callers that sort sections should compare it numerically and not
        /// as text.
        /// </summary>
        [Description("CallSheetResults.nCallSheetResultOrdinal")]
        public decimal Ordinal { get; set; }

        [Description("Assets.nAssetUID")]
        public Guid AssetKey { get; set; }

        [Description("Assets.cBarcode")]
        public string DutAssetId { get; set; }

        [Description("CallSheets.nCallSheetUID")]
        public Guid WorkOrderKey { get; set; }

        [Description("CallSheets.cCallSheetNumber")]
        public string WorkOrder { get; set; }

        [Description("CallSheetResults.tStartTime")]
        public DateTime? TimeStamp { get; set; }

        /// <summary>
        /// UserKey is a non-nullable Guid here, while the same technician column is Guid? in the
        /// work order result DTOs. A null source value therefore needs Guid.Empty or a failed
        /// mapping.
        /// </summary>
        [Description("CallSheetResults.nTechnicianUID")]
        public Guid UserKey { get; set; }

        [Description("Users.cFirstName + ' ' + Users.cLastName")]
        public string TechnicianName { get; set; }

        [Description("CallSheetResults.nProcedureUID")]
        public Guid? ProcedureKey { get; set; }

        [Description("Procedures.cProcedureName")]
        public string ProcedureName { get; set; }

        [Description("CallSheetResults.nCallSheetResultUID")]
        public Guid ResultKey { get; set; }

        [Description("CallSheetResults.cDescription")]
        public string ResultSection { get; set; }

        [Description("CallSheetResults.cStatus")]
        public string Status { get; set; }

        [Description("CallSheetResultEx.cField049")]
        public string ProcedureTagOrdinal { get; set; }
    }
    /// <summary>
    /// Same keys as AssetResultsSectionsV2DTO without the section fields, plus the raw prompt data
    /// for each result.
    /// </summary>
    public class AssetResultsV2DTO
    {
        [Description("CallSheetResultEx.cField050")]
        public string Id { get; set; }

        [Description("Assets.nAssetUID")]
        public Guid AssetKey { get; set; }

        [Description("Assets.cBarcode")]
        public string DutAssetId { get; set; }

        [Description("CallSheets.nCallSheetUID")]
        public Guid WorkOrderKey { get; set; }

        [Description("CallSheets.cCallSheetNumber")]
        public string WorkOrder { get; set; }

        [Description("CallSheetResults.tStartTime")]
        public DateTime? TimeStamp { get; set; }

        [Description("CallSheetResults.nTechnicianUID")]
        public Guid UserKey { get; set; }

        [Description("Users.cFirstName + ' ' + Users.cLastName")]
        public string TechnicianName { get; set; }

        [Description("CallSheetResults.nProcedureUID")]
        public Guid? ProcedureKey { get; set; }

        [Description("Procedures.cProcedureName")]
        public string ProcedureName { get; set; }

        /// <summary>
        /// PromptData comes from an m-prefixed column, unlike the c-prefixed text fields, and is
        /// passed through as a plain string.
        /// </summary>
        [Description("CallSheetResultEx.mField001")]
        public string PromptData { get; set; }

        [Description("CallSheetResultEx.cField049")]
        public string ProcedureTagOrdinal { get; set; }
    }
}
