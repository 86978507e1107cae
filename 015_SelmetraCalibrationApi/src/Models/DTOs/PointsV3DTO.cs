/*
 * Built like PointsV2DTO with ResultKey, PointKey and Ordinal, but it drops the positive and
 * negative tolerance pairs. It adds pairs for fixed and variable quantity, upper and lower limit,
 * and resolution. Every value stays a string next to its Unit string, and nothing here parses,
 * validates or links a value to its unit.
 */
using System;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    public class PointsV3DTO
    {
        public Guid ResultKey { get; set; }
        public Guid PointKey { get; set; }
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
        public string FixedQuantity { get; set; }
        public string FixedQuantityUnit { get; set; }
        public string VariableQuantity { get; set; }
        public string VariableQuantityUnit { get; set; }
        public string Error { get; set; }
        public string ErrorUnit { get; set; }
        /// <summary>
        /// UpperLimit and LowerLimit are separate pairs beside the guard-band limits, and nothing
        /// in the class requires the lower value to be below the upper one.
        /// </summary>
        public string UpperLimit { get; set; }
        public string UpperLimitUnit { get; set; }
        public string LowerLimit { get; set; }
        public string LowerLimitUnit { get; set; }
        public string GuardbandUpperLimit { get; set; }
        public string GuardbandUpperLimitUnit { get; set; }
        public string GuardbandLowerLimit { get; set; }
        public string GuardbandLowerLimitUnit { get; set; }
        public string ExpandedUncertainty { get; set; }
        public string ExpandedUncertaintyUnit { get; set; }
        public string TestStep { get; set; }
        public string DutResolution { get; set; }
        public string DutResolutionUnit { get; set; }
    }
}
