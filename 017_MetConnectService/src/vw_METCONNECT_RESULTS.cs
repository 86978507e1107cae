/*
 * Describes one flat row of measurement results with two Guid keys, ResultKey and PointKey. Each
 * value sits in a string next to its own unit string, for example Reference with ReferenceUnit. It
 * has only auto-properties, with no key attribute and none of the status or audit fields that the
 * other classes carry.
 */
namespace MetConnectService
{
    using System;
    
    public class vw_METCONNECT_RESULTS
    {
        public System.Guid ResultKey { get; set; }
        public System.Guid PointKey { get; set; }
        /// <summary>
        /// Ordinal is the only nullable number here, so a missing value reads as null, not zero.
        /// </summary>
        public Nullable<int> Ordinal { get; set; }
        public string Description { get; set; }
        public string FSC { get; set; }
        public string Remarks { get; set; }
        public string CardinalPoint { get; set; }
        public string CardinalPointUnit { get; set; }
        public string Reference { get; set; }
        public string ReferenceUnit { get; set; }
        public string Dut { get; set; }
        public string DutUnit { get; set; }
        /// <summary>
        /// Error, the tolerances and the limits are all strings, so any numeric work on them, such
        /// as comparing two of them, needs parsing and a match of the paired unit strings first.
        /// </summary>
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
        public string TUR { get; set; }
        /// <summary>
        /// ProcedureTagOrdinal is a string, unlike the nullable int Ordinal above.
        /// </summary>
        public string ProcedureTagOrdinal { get; set; }
        public string ProcedureRunId { get; set; }
    }
}
