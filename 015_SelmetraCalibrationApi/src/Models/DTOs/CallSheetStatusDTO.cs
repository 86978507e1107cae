/*
 * A trimmed view of a work order: its key, number, nullable closed date and status string, using
 * the same Description column strings as CallSheetDTO.
 */
using System;
using System.ComponentModel;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    public class CallSheetStatusDTO
    {
        [Description("CallSheets.nCallSheetUID")]
        public Guid Id { get; set; }
        [Description("CallSheets.cCallSheetNumber")]
        public string WorkOrderNumber { get; set; }
        [Description("CallSheets.tClosedDate")]
        public DateTime? ClosedDate { get; set; }
        [Description("CallSheets.cCallSheetStatus")]
        public string WorkOrderStatus { get; set; }
    }
}
