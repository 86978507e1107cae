/*
 * Holds every field of one measurement point as a flat set of auto-properties with no logic and no
 * attributes. Most quantities come as a value string plus a matching Unit string, so a pair such
 * as Dut and DutUnit must be read together. Numeric readings, factors and even sample counts are
 * typed as strings, yes/no markers are bool, and the point is tied to a result through ResultKey.
 * PointsV5DTO and PointsV6DTO carry a smaller subset of these fields, partly under other names.
 */
using System;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    public class PointsFullV1DTO
    {
        /// <summary>
        /// Both keys are non-nullable Guid, so an unset one reads as Guid.Empty rather than null.
        /// ResultKey shares its name with the result key on AssetResultSectionsDTO.
        /// </summary>
        public Guid ResultKey { get; set; }
        public Guid PointKey { get; set; }
        /// <summary>
        /// Ordinal is a nullable int, unlike the decimal ordinal on the section DTOs. A point
        /// without an ordinal holds null, and code that sorts points must decide where nulls go.
        /// </summary>
        public int? Ordinal { get; set; }
        /// <summary>
        /// A null PointDateTime means no timestamp was supplied for the point.
        /// </summary>
        public DateTime? PointDateTime { get; set; }
        public string PointLabel { get; set; }
        /// <summary>
        /// Status flags and pass/fail status are free strings with no enum or allowed set enforced
        /// here, so any comparison depends on the exact stored text, including case.
        /// </summary>
        public string PointStatusFlags { get; set; }
        public string PointPassFailStatus { get; set; }
        /// <summary>
        /// FSC, the description and remark strings, and the tagging strings through Claim have no
        /// Unit partner.
        /// </summary>
        public string FSC { get; set; }
        public string PointDescription { get; set; }
        public string Remarks { get; set; }
        public string OverrideRemarks { get; set; }
        public string Designation { get; set; }
        public string TagId { get; set; }
        public string SetTime { get; set; }
        public string Condition { get; set; }
        public string Claim { get; set; }
        /// <summary>
        /// These five flags are plain bool, so an instance built without them reads false, which
        /// cannot be told apart from an explicit false.
        /// </summary>
        public bool Accredited { get; set; }
        public bool Printed { get; set; }
        public bool DUTIsFixed { get; set; }
        public bool Override { get; set; }
        public bool Header { get; set; }
        /// <summary>
        /// From here on, each quantity X is normally followed by an XUnit string. Code that shows,
        /// compares or converts X needs both, because the value string alone carries no unit.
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
        /// <summary>
        /// SystemAccuracy, the amplitude, frequency, impedance and period slots all keep the same
        /// value-plus-unit layout, with numbered slots such as Ampl1 and Ampl2 as separate
        /// properties.
        /// </summary>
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
        /// TUR has no Unit partner, unlike its neighbours. sTur further down is a separate string,
        /// and nothing here keeps the two in step.
        /// </summary>
        public string TUR { get; set; }
        /// <summary>
        /// The guardband limits are separate from LowerLimit and UpperLimit further down, and each
        /// of the four has its own unit string.
        /// </summary>
        public string GuardbandLowerLimit { get; set; }
        public string GuardbandLowerLimitUnit { get; set; }
        public string GuardbandUpperLimit { get; set; }
        public string GuardbandUpperLimitUnit { get; set; }
        /// <summary>
        /// Uncertainty, ExpandedUncertainty, DominantUncertainty and StandardUncertainty are four
        /// independent pairs; none is derived from another in this class.
        /// </summary>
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
        /// There are exactly ten numbered UncertaintyParameter slots, each with its unit, so this
        /// shape holds at most ten such parameters per point.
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
        /// <summary>
        /// Modifier1/Modifier2 and S1/S2 are two-slot groups in the same value-plus-unit layout.
        /// </summary>
        public string Modifier1 { get; set; }
        public string Modifier1Unit { get; set; }
        public string Modifier2 { get; set; }
        public string Modifier2Unit { get; set; }
        public string S1 { get; set; }
        public string S1Unit { get; set; }
        public string S2 { get; set; }
        public string S2Unit { get; set; }
        /// <summary>
        /// Tolerance holds a single value, while TolerancePositive and ToleranceNegative hold the
        /// two sides separately. Both forms exist together, and nothing here derives one from the
        /// other.
        /// </summary>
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
        /// The percent-named error fields still carry a Unit string, like every other quantity in
        /// this layout.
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
        /// <summary>
        /// Minimum and maximum are kept separately for the DUT and the reference side, each with
        /// its own unit.
        /// </summary>
        public string MinimumDUT { get; set; }
        public string MinimumDUTUnit { get; set; }
        public string MaximumDUT { get; set; }
        public string MaximumDUTUnit { get; set; }
        public string MinimumReference { get; set; }
        public string MinimumReferenceUnit { get; set; }
        public string MaximumReference { get; set; }
        public string MaximumReferenceUnit { get; set; }
        /// <summary>
        /// The standard deviations come as processed and Raw forms, for the DUT and for a first and
        /// second reference (Reference2, ReferenceRaw2).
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
        /// From GuardbandMethod on, method names, coverage factors and statistical parameters have
        /// no Unit partner.
        /// </summary>
        public string GuardbandMethod { get; set; }
        public string UncertaintyMethod { get; set; }
        public string CoverageFactor { get; set; }
        public string SystemCoverageFactor { get; set; }
        public string ConfidenceLevel { get; set; }
        public string StudentsT { get; set; }
        /// <summary>
        /// Sensitivity and DegreesOfFreedom each have ten numbered string slots, the same count as
        /// the UncertaintyParameter slots, and neither has unit strings.
        /// </summary>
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
        /// These six flags are independent bools. WelchSatterthwaiteFlag and WsFlag are distinct
        /// properties, so code reading one does not see a value set only on the other.
        /// </summary>
        public bool StudentsTFlag { get; set; }
        public bool DominantFlag { get; set; }
        public bool WelchSatterthwaiteFlag { get; set; }
        public bool CorrectionFlag { get; set; }
        public bool MeasurementFlag { get; set; }
        public bool WsFlag { get; set; }
        public string ToleranceReference { get; set; }
        /// <summary>
        /// DegFree is a single string, separate from the ten DegreesOfFreedom slots above.
        /// </summary>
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
        /// The sample counts are strings, not ints. Arithmetic on them needs parsing first, and the
        /// caller must handle empty or non-numeric text.
        /// </summary>
        public string NumberOfSamplesReference { get; set; }
        public string NumberOfSamplesDUT { get; set; }
        public string NumberOfSamplesDiscarded { get; set; }
        public string ChiSquared { get; set; }
        /// <summary>
        /// Noisy and Reliable default to false when not set.
        /// </summary>
        public bool Noisy { get; set; }
        public bool Reliable { get; set; }
    }
}
