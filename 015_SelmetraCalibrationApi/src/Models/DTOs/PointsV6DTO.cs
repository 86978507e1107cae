/*
 * Has the same properties, types and order as PointsV5DTO, except four renamed ones: ResultKey
 * becomes WorkOrderResultUID, PointKey becomes PointUID, Ordinal becomes PointOrdinal and Status
 * becomes PointPassFail. A mapping between the two classes only needs those four names changed;
 * every other property has the same name and type.
 */
using System;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    public class PointsV6DTO
    {
        public Guid WorkOrderResultUID { get; set; }
        public Guid PointUID { get; set; }
        public int? PointOrdinal { get; set; }
        public string Description { get; set; }
        public string FSC { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// PointPassFail is free text with no allowed values enforced here.
        /// </summary>
        public string PointPassFail { get; set; }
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
        public string UpperLimit { get; set; }
        public string UpperLimitUnit { get; set; }
        public string LowerLimit { get; set; }
        public string LowerLimitUnit { get; set; }
        /// <summary>
        /// The guardband limits sit apart from UpperLimit and LowerLimit, and each of the four has
        /// its own unit string.
        /// </summary>
        public string GuardbandUpperLimit { get; set; }
        public string GuardbandUpperLimitUnit { get; set; }
        public string GuardbandLowerLimit { get; set; }
        public string GuardbandLowerLimitUnit { get; set; }
        public string ExpandedUncertainty { get; set; }
        public string ExpandedUncertaintyUnit { get; set; }
        public string TestStep { get; set; }
        public string DutResolution { get; set; }
        public string DutResolutionUnit { get; set; }
        public string TUR { get; set; }
    }
}
