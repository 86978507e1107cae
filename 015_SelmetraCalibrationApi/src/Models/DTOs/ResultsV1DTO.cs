/*
 * Carries one result's asset, work order, technician, procedure and grouping data, plus prompt
 * data and the work order's standards. It matches AssetResultsDTO under longer names and adds
 * ProcedureSectionOrdinal.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    public class ResultsV1DTO
    {
        [Description("CallSheetResultEx.cField050")]
        public string ResultGroupId { get; set; }   // A standard token to group sections/results/points in the same group.
        [Description("Assets.nAssetUID")]
        public Guid AssetUID { get; set; }
        [Description("Assets.cBarcode")]
        public string AssetNumber { get; set; }
        [Description("CallSheets.nCallSheetUID")]
        public Guid WorkOrderUID { get; set; }
        [Description("CallSheets.cCallSheetNumber")]
        public string WorkOrderNumber { get; set; }
        [Description("CallSheetResults.tStartTime")]
        public DateTime? WorkOrderResultDateTime { get; set; }
        [Description("CallSheetResults.nTechnicianUID")]
        public Guid TechnicianUID { get; set; }
        [Description("Users.cFirstName + ' ' + Users.cLastName")]
        public string TechnicianName { get; set; }
        [Description("CallSheetResults.nProcedureUID")]
        public Guid? ProcedureUID { get; set; }
        [Description("Procedures.cProcedureName")]
        public string ProcedureName { get; set; }
        /// <summary>
        /// The Newtonsoft JsonIgnore attribute keeps DBPromptData out of JSON written or read by
        /// that serializer, so JSON output exposes only PromptData.
        /// </summary>
        [Description("CallSheetResultEx.mField001")]
        [JsonIgnore]
        public string DBPromptData { get; set; }
        /// <summary>
        /// PromptData is a list of untyped objects with no Description. This class fixes no shape
        /// for its items.
        /// </summary>
        public List<object> PromptData { get; set; }
        [Description("CallSheetResultEx.cField049")]
        public string ProcedureSectionOrdinal { get; set; }
        /// <summary>
        /// Neither list has an initializer, so both PromptData and WorkOrderStandardList are null
        /// until assigned.
        /// </summary>
        [Description("Workorder Standards")]
        public List<string> WorkOrderStandardList { get; set; }
    }
}
