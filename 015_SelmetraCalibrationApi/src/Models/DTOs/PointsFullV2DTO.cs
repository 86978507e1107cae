/*
 * Holds one calibration point as a flat bag of public properties with no logic. It has two Guid
 * keys, a nullable ordinal and time, boolean flags, and every measured or computed quantity as a
 * string rather than a number. Most quantities come as a pair: a value property followed by one of
 * the same name ending in Unit. Code that fills or reads one side of a pair has to handle the
 * other to keep them in step. Nothing here checks, parses or converts a value, so an instance
 * holds exactly what the filling code assigns.
 */
using System;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    /// <summary>
    /// There are no initializers or constructor, so a new instance starts with null strings, null
    /// nullable members and false booleans until the filling code assigns them.
    /// </summary>
    public class PointsFullV2DTO
    {

        /// <summary>
        /// Like PointUID below, this is a non-nullable Guid, so a missing key never shows up as
        /// null; any test for an absent key has to compare against a value instead.
        /// </summary>
        public System.Guid WorkOrderResultUID { get; set; }

        public System.Guid PointUID { get; set; }

        /// <summary>
        /// Nullable, so a point with no stored position stays null instead of reading as 0;
        /// ordering by this property with the default comparer puts null before 1, 2 and 3.
        /// </summary>
        public Nullable<int> PointOrdinal { get; set; }

        /// <summary>
        /// Nullable, so a point without a recorded time stays null rather than taking
        /// DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> PointDateTime { get; set; }

        public string PointLabel { get; set; }

        /// <summary>
        /// Status flags and pass/fail are free strings, not enums or booleans, so any test against
        /// them is a plain string comparison and its case and spelling rules are left to the
        /// caller.
        /// </summary>
        public string PointStatusFlags { get; set; }

        public string PointPassFail { get; set; }

        public string FSC { get; set; }

        public string PointDescription { get; set; }

        public string Remarks { get; set; }

        /// <summary>
        /// OverrideRemarks and the Override flag below are separate members: assigning one leaves
        /// the other at its default unless it is set too.
        /// </summary>
        public string OverrideRemarks { get; set; }

        public string Designation { get; set; }

        public string TagId { get; set; }

        public string SetTime { get; set; }

        public string Condition { get; set; }

        public string Claim { get; set; }

        /// <summary>
        /// These five flags have no third state, so a value that was never assigned reads false,
        /// exactly like an explicit false.
        /// </summary>
        public bool Accredited { get; set; }

        public bool Printed { get; set; }

        public bool DUTIsFixed { get; set; }

        public bool Override { get; set; }

        public bool Header { get; set; }



        /// <summary>
        /// From here most quantities are string pairs, value then Unit. A reading of 10.02 lands as
        /// the text "10.02" in Dut, while DutUnit holds whatever unit string the source supplied,
        /// and no numeric type or check ties the two together.
        /// </summary>
        public string Dut { get; set; }


        public string DutUnit { get; set; }

        public string Reference { get; set; }

        public string ReferenceUnit { get; set; }

        public string CardinalPoint { get; set; }

        public string CardinalPointUnit { get; set; }

        public string Correction { get; set; }

        public string CorrectionUnit { get; set; }

        public string DUTRange { get; set; }

        public string DUTRangeUnit { get; set; }

        public string SystemAccuracy { get; set; }

        public string SystemAccuracyUnit { get; set; }

        public string AmDepth { get; set; }

        public string AmDepthUnit { get; set; }

        public string Ampl1 { get; set; }

        public string Ampl1Unit { get; set; }

        public string Ampl2 { get; set; }

        public string Ampl2Unit { get; set; }

        public string CorrectionUncertainty { get; set; }

        public string CorrectionUncertaintyUnit { get; set; }

        public string DcOffset { get; set; }

        public string DcOffsetUnit { get; set; }

        public string Deviation { get; set; }

        public string DeviationUnit { get; set; }

        public string DutyCycle { get; set; }

        public string DutyCycleUnit { get; set; }

        public string ExpectedValue { get; set; }

        public string ExpectedValueUnit { get; set; }

        public string Fall { get; set; }

        public string FallUnit { get; set; }

        public string FixedQuantity { get; set; }

        public string FixedQuantityUnit { get; set; }

        public string FmDev { get; set; }

        public string FmDevUnit { get; set; }

        public string Freq1 { get; set; }

        public string Freq1Unit { get; set; }

        public string Freq2 { get; set; }

        public string Freq2Unit { get; set; }

        public string IImped { get; set; }

        public string IImpedUnit { get; set; }

        public string Nominal { get; set; }

        public string NominalUnit { get; set; }

        public string OImped1 { get; set; }

        public string OImped1Unit { get; set; }

        public string OImped2 { get; set; }

        public string OImped2Unit { get; set; }

        public string Per1 { get; set; }

        public string Per1Unit { get; set; }

        public string Per2 { get; set; }

        public string Per2Unit { get; set; }

        public string Phase { get; set; }

        public string PhaseUnit { get; set; }

        public string PhaseDev { get; set; }

        public string PhaseDevUnit { get; set; }

        public string Power { get; set; }

        public string PowerUnit { get; set; }

        public string PulseWidth { get; set; }

        public string PulseWidthUnit { get; set; }

        public string Rise { get; set; }

        public string RiseUnit { get; set; }

        public string RtdNomRes { get; set; }

        public string RtdNomResUnit { get; set; }

        public string TriggerSkew { get; set; }

        public string TriggerSkewUnit { get; set; }

        public string DUTInd { get; set; }

        public string DUTIndUnit { get; set; }

        public string DutResolution { get; set; }

        public string DutResolutionUnit { get; set; }

        public string VariableQuantity { get; set; }

        public string VariableQuantityUnit { get; set; }

        /// <summary>
        /// TUR has no Unit partner, and a separate sTur string appears further down; they are
        /// independent properties and nothing keeps them equal.
        /// </summary>
        public string TUR { get; set; }

        public string GuardbandLowerLimit { get; set; }

        public string GuardbandLowerLimitUnit { get; set; }

        public string GuardbandUpperLimit { get; set; }

        public string GuardbandUpperLimitUnit { get; set; }

        public string Uncertainty { get; set; }

        public string UncertaintyUnit { get; set; }

        public string ExpandedUncertainty { get; set; }

        public string ExpandedUncertaintyUnit { get; set; }

        public string DominantUncertainty { get; set; }

        public string DominantUncertaintyUnit { get; set; }

        public string StandardUncertainty { get; set; }

        public string StandardUncertaintyUnit { get; set; }

        public string LowerLimit { get; set; }

        public string LowerLimitUnit { get; set; }

        public string UpperLimit { get; set; }

        public string UpperLimitUnit { get; set; }

        /// <summary>
        /// Ten numbered UncertaintyParameter pairs, matched in count by Sensitivity1 to
        /// Sensitivity10 and DegreesOfFreedom1 to DegreesOfFreedom10 below. The class does not link
        /// index 3 of one group to index 3 of another, so that pairing lives in the code that fills
        /// them.
        /// </summary>
        public string UncertaintyParameter1 { get; set; }

        public string UncertaintyParameter1Unit { get; set; }

        public string UncertaintyParameter2 { get; set; }

        public string UncertaintyParameter2Unit { get; set; }

        public string UncertaintyParameter3 { get; set; }

        public string UncertaintyParameter3Unit { get; set; }

        public string UncertaintyParameter4 { get; set; }

        public string UncertaintyParameter4Unit { get; set; }

        public string UncertaintyParameter5 { get; set; }

        public string UncertaintyParameter5Unit { get; set; }

        public string UncertaintyParameter6 { get; set; }

        public string UncertaintyParameter6Unit { get; set; }

        public string UncertaintyParameter7 { get; set; }

        public string UncertaintyParameter7Unit { get; set; }

        public string UncertaintyParameter8 { get; set; }

        public string UncertaintyParameter8Unit { get; set; }

        public string UncertaintyParameter9 { get; set; }

        public string UncertaintyParameter9Unit { get; set; }

        public string UncertaintyParameter10 { get; set; }

        public string UncertaintyParameter10Unit { get; set; }

        public string Modifier1 { get; set; }

        public string Modifier1Unit { get; set; }

        public string Modifier2 { get; set; }

        public string Modifier2Unit { get; set; }

        public string S1 { get; set; }

        public string S1Unit { get; set; }

        public string S2 { get; set; }

        public string S2Unit { get; set; }

        public string Tolerance { get; set; }

        public string ToleranceUnit { get; set; }

        public string TolerancePositive { get; set; }

        public string TolerancePositiveUnit { get; set; }

        public string ToleranceNegative { get; set; }

        public string ToleranceNegativeUnit { get; set; }

        public string ReferenceTolerance { get; set; }

        public string ReferenceToleranceUnit { get; set; }

        public string Error { get; set; }

        public string ErrorUnit { get; set; }

        public string ToleranceError { get; set; }

        public string ToleranceErrorUnit { get; set; }

        /// <summary>
        /// The percent-error fields still carry their own Unit partners, so the unit of
        /// ReadingErrorPercent is whatever ReadingErrorPercentUnit holds, not something implied by
        /// the name.
        /// </summary>
        public string ReadingErrorPercent { get; set; }

        public string ReadingErrorPercentUnit { get; set; }

        public string ReadingErrorReferencePercent { get; set; }

        public string ReadingErrorReferencePercentUnit { get; set; }

        public string FullScaleErrorPercent { get; set; }

        public string FullScaleErrorPercentUnit { get; set; }

        public string FullScaleErrorReferencePercent { get; set; }

        public string FullScaleErrorReferencePercentUnit { get; set; }

        public string SetErrorPercent { get; set; }

        public string SetErrorPercentUnit { get; set; }

        public string SetFullScaleErrorPercent { get; set; }

        public string SetFullScaleErrorPercentUnit { get; set; }

        public string ToleranceErrorPercent { get; set; }

        public string ToleranceErrorPercentUnit { get; set; }

        public string MinimumDUT { get; set; }

        public string MinimumDUTUnit { get; set; }

        public string MaximumDUT { get; set; }

        public string MaximumDUTUnit { get; set; }

        public string MinimumReference { get; set; }

        public string MinimumReferenceUnit { get; set; }

        public string MaximumReference { get; set; }

        public string MaximumReferenceUnit { get; set; }

        /// <summary>
        /// Raw and non-raw standard deviations are separate pairs; nothing here derives one from
        /// the other, so each must be assigned on its own where it is needed.
        /// </summary>
        public string DUTStandardDeviation { get; set; }

        public string DUTStandardDeviationUnit { get; set; }

        public string DUTRawStandardDeviation { get; set; }

        public string DUTRawStandardDeviationUnit { get; set; }

        public string ReferenceStandardDeviation { get; set; }

        public string ReferenceStandardDeviationUnit { get; set; }

        public string Reference2StandardDeviation { get; set; }

        public string Reference2StandardDeviationUnit { get; set; }

        public string ReferenceRawStandardDeviation { get; set; }

        public string ReferenceRawStandardDeviationUnit { get; set; }

        public string ReferenceRaw2StandardDeviation { get; set; }

        public string ReferenceRaw2StandardDeviationUnit { get; set; }

        public string SampleRate { get; set; }

        public string SampleRateUnit { get; set; }

        /// <summary>
        /// From GuardbandMethod on, most entries are single strings with no Unit partner, such as
        /// methods, factors, sensitivities and counts.
        /// </summary>
        public string GuardbandMethod { get; set; }

        public string UncertaintyMethod { get; set; }

        public string CoverageFactor { get; set; }

        public string SystemCoverageFactor { get; set; }

        public string ConfidenceLevel { get; set; }

        public string StudentsT { get; set; }

        public string Sensitivity1 { get; set; }

        public string Sensitivity2 { get; set; }

        public string Sensitivity3 { get; set; }

        public string Sensitivity4 { get; set; }

        public string Sensitivity5 { get; set; }

        public string Sensitivity6 { get; set; }

        public string Sensitivity7 { get; set; }

        public string Sensitivity8 { get; set; }

        public string Sensitivity9 { get; set; }

        public string Sensitivity10 { get; set; }

        /// <summary>
        /// DegreesOfFreedom1 to DegreesOfFreedom10 sit alongside a single DegFree string further
        /// down, and the class keeps no relation between them.
        /// </summary>
        public string DegreesOfFreedom1 { get; set; }

        public string DegreesOfFreedom2 { get; set; }

        public string DegreesOfFreedom3 { get; set; }

        public string DegreesOfFreedom4 { get; set; }

        public string DegreesOfFreedom5 { get; set; }

        public string DegreesOfFreedom6 { get; set; }

        public string DegreesOfFreedom7 { get; set; }

        public string DegreesOfFreedom8 { get; set; }

        public string DegreesOfFreedom9 { get; set; }

        public string DegreesOfFreedom10 { get; set; }

        public string EquilibrationParameters { get; set; }

        /// <summary>
        /// Six flags with no partner strings; WsFlag and WelchSatterthwaiteFlag are two independent
        /// properties, so setting one leaves the other unchanged.
        /// </summary>
        public bool StudentsTFlag { get; set; }

        public bool DominantFlag { get; set; }

        public bool WelchSatterthwaiteFlag { get; set; }

        public bool CorrectionFlag { get; set; }

        public bool MeasurementFlag { get; set; }

        public bool WsFlag { get; set; }

        public string ToleranceReference { get; set; }

        public string DegFree { get; set; }

        public string Dpf { get; set; }

        public string DpfPolarity { get; set; }

        public string ModSource { get; set; }

        public string Polarity { get; set; }

        public string RtdType { get; set; }

        public string Sense { get; set; }

        public string TcType { get; set; }

        public string TestStep { get; set; }

        public string TestStep2 { get; set; }

        public string sTur { get; set; }

        public string Video { get; set; }

        public string Wave1 { get; set; }

        public string Wave2 { get; set; }

        /// <summary>
        /// Sample counts are strings, so "12" and "012" compare as different values here, and any
        /// arithmetic on them needs a parse in the caller.
        /// </summary>
        public string NumberOfSamplesReference { get; set; }

        public string NumberOfSamplesDUT { get; set; }

        public string NumberOfSamplesDiscarded { get; set; }

        public string ChiSquared { get; set; }

        /// <summary>
        /// Noisy and Reliable default to false like the other flags, so an instance never given
        /// them reports a point that is neither noisy nor reliable.
        /// </summary>
        public bool Noisy { get; set; }

        public bool Reliable { get; set; }
    }
}
