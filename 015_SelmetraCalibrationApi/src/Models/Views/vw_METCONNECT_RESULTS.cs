/*
 * Maps the vw_METCONNECT_RESULTS view, one row per point keyed by PointKey and grouped under
 * ResultKey. Each quantity is a string with a companion Unit string, for example Reference with
 * ReferenceUnit, so callers parse values and pair them with units themselves. Unlike
 * vw_METCAL_DataPoints, it carries no bool or non-nullable date columns.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Selmetra.Calibration.Api.Models.Views
{
    public class vw_METCONNECT_RESULTS
    {
        /// <summary>
        /// PointKey is the entity key, so two rows with the same ResultKey remain distinct points.
        /// </summary>
        [Key]
        public Guid PointKey { get; set; }
        public Guid ResultKey { get; set; }
        /// <summary>
        /// Ordinal is a nullable int here, so sorting by it must place null entries somewhere
        /// explicitly.
        /// </summary>
        public int? Ordinal { get; set; }
        public string Description { get; set; }
        public string FSC { get; set; }
        public string Remarks { get; set; }
        public string CardinalPoint { get; set; }
        public string CardinalPointUnit { get; set; }
        public string Reference { get; set; }
        public string ReferenceUnit { get; set; }
        public string Dut { get; set; }
        public string DutUnit { get; set; }
        public string Error { get; set; }
        public string ErrorUnit { get; set; }
        public string ToleranceNegative { get; set; }
        public string ToleranceNegativeUnit { get; set; }
        public string TolerancePositive { get; set; }
        public string TolerancePositiveUnit { get; set; }
        public string GuardbandLowerLimit { get; set; }
        public string GuardbandLowerLimitUnit { get; set; }
        public string GuardbandUpperLimit { get; set; }
        public string GuardbandUpperLimitUnit { get; set; }
        public string PointPassFail { get; set; }
        public string Condition { get; set; }
        public string ExpandedUncertainty { get; set; }
        public string ExpandedUncertaintyUnit { get; set; }
        public string TestStep { get; set; }
        public string LowerLimit { get; set; }
        public string LowerLimitUnit { get; set; }
        public string UpperLimit { get; set; }
        public string UpperLimitUnit { get; set; }
        public string FixedQuantity { get; set; }
        public string FixedQuantityUnit { get; set; }
        public string VariableQuantity { get; set; }
        public string VariableQuantityUnit { get; set; }
        public string DutResolution { get; set; }
        public string DutResolutionUnit { get; set; }
        /// <summary>
        /// TUR, PointPassFail, Condition and the procedure fields have no unit companion.
        /// </summary>
        public string TUR { get; set; }
        /// <summary>
        /// ProcedureTagOrdinal is held as a string, so sorting it orders by text, where "10" comes
        /// before "9".
        /// </summary>
        public string ProcedureTagOrdinal { get; set; }
        public string ProcedureRunId { get; set; }

    }
}
