/*
 * Has the same asset, work order, technician and procedure fields as AssetResultSectionsDTO, with
 * the same Description strings. It drops the ordinal, result key, section text and status, and
 * adds a PromptData string in their place.
 */
using System;
using System.ComponentModel;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    public class AssetResultsDTO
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
        /// <summary>
        /// A nullable ProcedureKey lets a result carry no procedure, while the other keys fall back
        /// to Guid.Empty.
        /// </summary>
        [Description("CallSheetResults.nProcedureUID")]
        public Guid? ProcedureKey { get; set; }
        [Description("Procedures.cProcedureName")]
        public string ProcedureName { get; set; }
        /// <summary>
        /// PromptData is a single string tied to CallSheetResultEx.mField001; nothing in this class
        /// splits or parses it.
        /// </summary>
        [Description("CallSheetResultEx.mField001")]
        public string PromptData { get; set; }
    }
}
