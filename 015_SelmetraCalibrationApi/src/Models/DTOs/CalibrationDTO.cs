/*
 * Holds a result UID, work order number, section text and nullable calibration date, plus lActive
 * and lDeleted as plain ints, with no Description attributes.
 */
using System;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    public class CalibrationDTO
    {
        public Guid nCallSheetResultUID { get; set; }
        public string WorkOrderNumber { get; set; }
        public string Section { get; set; }
        public DateTime? CalDate { get; set; }

        public int lActive { get; set; }
        public int lDeleted { get; set; }
    }
}
