/*
 * Carries one result section with its asset, work order, technician, procedure, ordinals and
 * pass/fail text, plus the standards used in it. Its fields match AssetResultSectionsDTO under
 * longer names: AssetKey becomes AssetUID, DutAssetId becomes AssetNumber and Status becomes
 * WorkOrderResultPassFail. It adds ProcedureSectionOrdinal and the standards list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    public class ResultSectionsV1DTO
    {
        [Description("CallSheetResultEx.cField050")]
        public string ResultGroupId { get; set; }   // A standard token to group sections/results/points in the same group.
        /// <summary>
        /// WorkOrderResultOrdinal is decimal, while ProcedureSectionOrdinal below is a string.
        /// Ordering by the string is textual, so "10" sorts before "9".
        /// </summary>
        [Description("CallSheetResults.nCallSheetResultOrdinal")]
        public decimal WorkOrderResultOrdinal { get; set; }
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
        [Description("CallSheetResults.nCallSheetResultUID")]
        public Guid WorkOrderResultUID { get; set; }
        [Description("CallSheetResults.cDescription")]
        public string WorkOrderResultSection { get; set; }
        [Description("CallSheetResults.cStatus")]
        public string WorkOrderResultPassFail { get; set; }
        [Description("CallSheetResultEx.cField049")]
        public string ProcedureSectionOrdinal { get; set; }
        /// <summary>
        /// Unlike the lists in CallSheetDTO, this one has no initializer and is null until
        /// assigned. Its Description text is a label, not a Table.Column string.
        /// </summary>
        [Description("Workorder Result Standards")]
        public List<string> WorkOrderResultStandardList { get; set; } // Standards used during the section result
    }
}
