/*
 * Describes one result section recorded against an asset on a work order: which technician ran it,
 * under which procedure, its ordinal, section text and status. Each property's Description
 * attribute gives a Table.Column string. TechnicianName is the exception: its text is an
 * expression joining first name, a space and last name.
 */
using System;
using System.ComponentModel;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    public class AssetResultSectionsDTO
    {
        [Description("CallSheetResultEx.cField050")]
        public string Id { get; set; }   // A Standard Token to group sections/results/points in the same group.
        /// <summary>
        /// Ordinal is decimal, not int, so fractional values such as 2.5 keep their fraction.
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
        [Description("CallSheetResults.nTechnicianUID")]
        public Guid UserKey { get; set; }
        [Description("Users.cFirstName + ' ' + Users.cLastName")]
        public string TechnicianName { get; set; }
        /// <summary>
        /// ProcedureKey is the only nullable key here. AssetKey, WorkOrderKey, UserKey and
        /// ResultKey read as Guid.Empty when unset.
        /// </summary>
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
    }
}
