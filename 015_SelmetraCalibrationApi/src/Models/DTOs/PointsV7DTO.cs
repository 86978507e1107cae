/*
 * Holds the same point properties as PointsV4DTO in the same order, but uses the full DTO's key
 * names WorkOrderResultUID, PointUID and PointOrdinal, and PointPassFail in place of Status. Each
 * property carries a System.ComponentModel.Description attribute whose text names a table and
 * column, for example Points.nReference for Reference. The attribute is metadata only, read
 * through reflection or TypeDescriptor, and does not change how the property stores or returns
 * data. Those strings therefore have to be kept in step by hand whenever a column or property is
 * renamed.
 */
using System;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    public class PointsV7DTO
    {
        [System.ComponentModel.Description("CallSheetResults.nCallSheetResultUID")]
        public System.Guid WorkOrderResultUID { get; set; }
        [System.ComponentModel.Description("Points.nPointUID")]
        public System.Guid PointUID { get; set; }
        [System.ComponentModel.Description("Points.nPointOrdinal")]
        public Nullable<int> PointOrdinal { get; set; }
        /// <summary>
        /// This Description names a column of CallSheetResults rather than Points, unlike the full
        /// DTO's PointDescription, so its text comes from the result table named in the attribute.
        /// </summary>
        [System.ComponentModel.Description("CallSheetResults.cDescription")]
        public string Description { get; set; }
        [System.ComponentModel.Description("Points.cFunctionSelectCode")]
        public string FSC { get; set; }
        [System.ComponentModel.Description("Points.cRemarks")]
        public string Remarks { get; set; }
        [System.ComponentModel.Description("Points.cPointPassFailStatus")]
        public string PointPassFail { get; set; }
        [System.ComponentModel.Description("Points.nCardinalPoint")]
        public string CardinalPoint { get; set; }
        [System.ComponentModel.Description("Points.nCardinalPointUnitUID")]
        public string CardinalPointUnit { get; set; }
        /// <summary>
        /// Dut, DutResolution, VariableQuantity and FixedQuantity name generic numbered columns of
        /// PointExNumerics (nField027, nField028, nField029, nField010), and TestStep names
        /// PointExStrings.cField009. The attribute text is the only place in this class that
        /// records which numbered column backs which property.
        /// </summary>
        [System.ComponentModel.Description("PointExNumerics.nField027")]
        public string Dut { get; set; }
        /// <summary>
        /// Each Unit property names the matching UnitUID column yet is typed string, so it carries
        /// that identifier as text, and any lookup of a unit name happens outside this class.
        /// </summary>
        [System.ComponentModel.Description("PointExNumerics.nField027UnitUID")]
        public string DutUnit { get; set; }
        [System.ComponentModel.Description("Points.nReference")]
        public string Reference { get; set; }
        [System.ComponentModel.Description("Points.nReferenceUnitUID")]
        public string ReferenceUnit { get; set; }
        [System.ComponentModel.Description("PointExNumerics.nField010")]
        public string FixedQuantity { get; set; }
        [System.ComponentModel.Description("PointExNumerics.nField010UnitUID")]
        public string FixedQuantityUnit { get; set; }
        [System.ComponentModel.Description("PointExNumerics.nField029")]
        public string VariableQuantity { get; set; }
        [System.ComponentModel.Description("PointExNumerics.nField029UnitUID")]
        public string VariableQuantityUnit { get; set; }
        /// <summary>
        /// Error and the two tolerance pairs name PointTolerances, while the limits, guard bands,
        /// expanded uncertainty and Mod1 name PointUncertainties.
        /// </summary>
        [System.ComponentModel.Description("PointTolerances.nError")]
        public string Error { get; set; }
        [System.ComponentModel.Description("PointTolerances.nErrorUnitUID")]
        public string ErrorUnit { get; set; }
        [System.ComponentModel.Description("PointUncertainties.nUpperLimit")]
        public string UpperLimit { get; set; }
        [System.ComponentModel.Description("PointUncertainties.nUpperLimitUnitUID")]
        public string UpperLimitUnit { get; set; }
        [System.ComponentModel.Description("PointUncertainties.nLowerLimit")]
        public string LowerLimit { get; set; }
        [System.ComponentModel.Description("PointUncertainties.nLowerLimitUnitUID")]
        public string LowerLimitUnit { get; set; }
        [System.ComponentModel.Description("PointUncertainties.nGuardBandUpper")]
        public string GuardbandUpperLimit { get; set; }
        [System.ComponentModel.Description("PointUncertainties.nGuardBandUpperUnitUID")]
        public string GuardbandUpperLimitUnit { get; set; }
        [System.ComponentModel.Description("PointUncertainties.nGuardBandLower")]
        public string GuardbandLowerLimit { get; set; }
        [System.ComponentModel.Description("PointUncertainties.nGuardBandLowerUnitUID")]
        public string GuardbandLowerLimitUnit { get; set; }
        [System.ComponentModel.Description("PointUncertainties.nUncertaintyExpanded")]
        public string ExpandedUncertainty { get; set; }
        [System.ComponentModel.Description("PointUncertainties.nUncertaintyExpandedUnitUID")]
        public string ExpandedUncertaintyUnit { get; set; }
        [System.ComponentModel.Description("PointExStrings.cField009")]
        public string TestStep { get; set; }
        [System.ComponentModel.Description("PointExNumerics.nField028")]
        public string DutResolution { get; set; }
        [System.ComponentModel.Description("PointExNumerics.nField028UnitUID")]
        public string DutResolutionUnit { get; set; }
        [System.ComponentModel.Description("PointTolerances.nTolerancePositive")]
        public string TolerancePositive { get; set; }
        [System.ComponentModel.Description("PointTolerances.nTolerancePositiveUnitUID")]
        public string TolerancePositiveUnit { get; set; }
        [System.ComponentModel.Description("PointTolerances.nToleranceNegative")]
        public string ToleranceNegative { get; set; }
        [System.ComponentModel.Description("PointTolerances.nToleranceNegativeUnitUID")]
        public string ToleranceNegativeUnit { get; set; }
        /// <summary>
        /// Mod1 names PointUncertainties.nModifier1, which ties it to a modifier column even though
        /// the property name is shorter.
        /// </summary>
        [System.ComponentModel.Description("PointUncertainties.nModifier1")]
        public string Mod1 { get; set; }
        [System.ComponentModel.Description("PointUncertainties.nModifier1UnitUID")]
        public string Mod1Unit { get; set; }
    }
}
