using System;
using System.ComponentModel;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    /// <summary>
    /// Light status view of a work order with only its key, number, closed date and status.
    /// </summary>
    public class CallSheetStatusV2DTO
    {
        [Description("CallSheets.nCallSheetUID")]
        public Guid WorkOrderUID { get; set; } // default shown in the user interface

        [Description("CallSheets.cCallSheetNumber")]
        public string WorkOrderNumber { get; set; } // default shown in the user interface

        [Description("CallSheets.tClosedDate")]
        public DateTime? ClosedDate { get; set; } // default shown in the user interface

        /// <summary>
        /// Same status column as CallSheetV3DTO.WorkOrderStatus, so values should match between the
        /// two.
        /// </summary>
        [Description("CallSheets.cCallSheetStatus")]
        public string WorkOrderStatus { get; set; } // default shown in the user interface
    }
}
