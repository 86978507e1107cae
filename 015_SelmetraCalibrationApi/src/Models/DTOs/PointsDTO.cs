/*
 * One calibration point within a result, identified by ResultKey and PointKey. Each measured
 * quantity is held as two strings, the number in one property and its unit in the matching Unit
 * property. These pairs have the same shape as the value and unit parts that UnitHelper separates.
 */
using System;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    public class PointsDTO
    {
        public Guid ResultKey { get; set; }
        public Guid PointKey { get; set; }
        /// <summary>
        /// Nullable, so a point may have no position.
        /// </summary>
        public int? Ordinal { get; set; }
        public string Description { get; set; }
        public string FSC { get; set; }
        public string Remarks { get; set; }
        public string Status { get; set; }
        public string CardinalPoint { get; set; }
        public string CardinalPointUnit { get; set; }
        public string Dut { get; set; }
        public string DutUnit { get; set; }
        public string Reference { get; set; }
        public string ReferenceUnit { get; set; }
        public string Error { get; set; }
        public string ErrorUnit { get; set; }
        public string TolerancePositive { get; set; }
        public string TolerancePositiveUnit { get; set; }
        public string ToleranceNegative { get; set; }
        public string ToleranceNegativeUnit { get; set; }
        public string GuardbandUpperLimit { get; set; }
        public string GuardbandUpperLimitUnit { get; set; }
        public string GuardbandLowerLimit { get; set; }
        public string GuardbandLowerLimitUnit { get; set; }
        public string ExpandedUncertainty { get; set; }
        public string ExpandedUncertaintyUnit { get; set; }
    }
}
