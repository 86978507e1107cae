/*
 * Represents one work order with its open, closed, service and due dates, status, technician,
 * initial condition and outcome text. It carries its result sections and standards as two child
 * lists. The scalar properties carry Table.Column strings in Description attributes; the two lists
 * have none.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    public class CallSheetDTO
    {
        [Description("CallSheets.nCallSheetUID")]
        public Guid Id { get; set; }
        [Description("Assets.cBarcode")]
        public string Barcode { get; set; }
        [Description("CallSheets.cCallSheetNumber")]
        public string WorkOrderNumber { get; set; }
        [Description("CallSheets.tOpenDate")]
        public DateTime? OpenDate { get; set; }
        [Description("CallSheets.tClosedDate")]
        public DateTime? ClosedDate { get; set; }
        [Description("CallSheets.tMaintDate")]
        public DateTime? ServiceDate { get; set; }
        [Description("CallSheets.tMaintNextDate")]
        public DateTime? DueDate { get; set; }
        [Description("CallSheets.cCallSheetStatus")]
        public string WorkOrderStatus { get; set; }
        /// <summary>
        /// TechnicianKey is nullable, so a work order without a technician key holds null here, not
        /// Guid.Empty.
        /// </summary>
        [Description("CallSheets.nTechnicianUID")]
        public Guid? TechnicianKey { get; set; }
        [Description("Users.cFirstName + ' ' + Users.cLastName")]
        public string TechnicianName { get; set; }
        [Description("CallSheets.cInitialCondition")]
        public string InitialCondition { get; set; }
        [Description("CallSheets.cWorkOrderResults")]
        public string WorkOrderResult { get; set; }
        /// <summary>
        /// Both lists start empty rather than null, so code can Add to a fresh instance or
        /// enumerate it without a null check. Assigning null through a setter removes that
        /// guarantee.
        /// </summary>
        public List<CallSheetResultSectionsDTO> Results { get; set; } = new List<CallSheetResultSectionsDTO>();
        public List<CallSheetStandardsDTO> Standards { get; set; } = new List<CallSheetStandardsDTO>();
    }
}
