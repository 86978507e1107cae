using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Selmetra.Calibration.Api.Models.Functions
{
    /// <summary>
    /// Represents the result set from the udf_GetMETCAL_Results function
    /// </summary>
    public class udf_GetMETCAL_Results_FullData
    {
        /// <summary>
        /// Unique identifier for the point
        /// </summary>
        [Key]
        public Guid nPointUID { get; set; }

        /// <summary>
        /// Row identifier in manual template format
        /// </summary>
        public string ManualTemplateRow { get; set; }

        /// <summary>
        /// UUT (Unit Under Test) measurement value
        /// </summary>
        public string UUT { get; set; }

        /// <summary>
        /// Reference standard measurement value
        /// </summary>
        public string Reference { get; set; }

        /// <summary>
        /// Cardinal point identifier for calibration
        /// </summary>
        public string CardinalPoint { get; set; }

        /// <summary>
        /// Calculated correction value
        /// </summary>
        public string Correction { get; set; }

        /// <summary>
        /// UUT measurement range specification
        /// </summary>
        public string UUTRange { get; set; }

        /// <summary>
        /// System accuracy specification
        /// </summary>
        public string SystemAccuracy { get; set; }

        /// <summary>
        /// Point order in calibration sequence
        /// </summary>
        public int? nPointOrdinal { get; set; }

        /// <summary>
        /// Date and time when the point was recorded
        /// </summary>
        public DateTime? tPointDateTime { get; set; }

        /// <summary>
        /// Display label for the calibration point
        /// </summary>
        public string cPointLabel { get; set; }

        /// <summary>
        /// Status flags for the calibration point
        /// </summary>
        public string cPointStatusFlags { get; set; }

        /// <summary>
        /// Pass/Fail status for the calibration point
        /// </summary>
        public string cPointPassFailStatus { get; set; }

        /// <summary>
        /// Function selection code for the calibration
        /// </summary>
        public string cFunctionSelectCode { get; set; }

        /// <summary>
        /// Detailed description of the calibration point
        /// </summary>
        public string cPointDescription { get; set; }

        /// <summary>
        /// Calibration technician remarks
        /// </summary>
        public string cRemarks { get; set; }

        /// <summary>
        /// Override remarks when values are changed
        /// </summary>
        public string cOverrideRemarks { get; set; }

        /// <summary>
        /// Unit designation for reporting
        /// </summary>
        public string cDesignation { get; set; }

        /// <summary>
        /// Tag identifier for the unit under test
        /// </summary>
        public string cTagId { get; set; }

        /// <summary>
        /// Equipment settling or stabilization time
        /// </summary>
        public double? nSetTime { get; set; }

        /// <summary>
        /// Measurement condition(s) for the calibration point
        /// </summary>
        public string cCondition { get; set; }

        /// <summary>
        /// Claim value for the calibration point
        /// </summary>
        public decimal? nClaim { get; set; }

        /// <summary>
        /// Flag indicating if the point meets accreditation requirements
        /// </summary>
        public int lAccredited { get; set; }

        /// <summary>
        /// Flag indicating if results have been printed
        /// </summary>
        public int lPrinted { get; set; }

        /// <summary>
        /// Flag indicating if UUT value is fixed
        /// </summary>
        public int lUUTIsFixed { get; set; }

        /// <summary>
        /// Flag indicating if calibration point has manual overrides
        /// </summary>
        public int lOverride { get; set; }

        /// <summary>
        /// Flag indicating heading/descriptive header row
        /// </summary>
        public int lHeader { get; set; }

        // Extended Data Fields (001-060)

        public string Field001 { get; set; }
        /// <summary>
        /// Field001 through Field060 form a fixed block of sixty text columns. Each one lines up by
        /// number with lField001–lField060 and cField001–cField060 below. Adding or removing one
        /// means changing the query's column list to match, because rows map to properties by
        /// column name.
        /// </summary>
        public string Field002 { get; set; }
        /// <summary>
        /// Every value is text, so numeric consumers must parse it and handle null and empty
        /// strings themselves.
        /// </summary>
        public string Field003 { get; set; }
        public string Field004 { get; set; }
        public string Field005 { get; set; }
        public string Field006 { get; set; }
        public string Field007 { get; set; }
        public string Field008 { get; set; }
        public string Field009 { get; set; }
        public string Field010 { get; set; }
        public string Field011 { get; set; }
        public string Field012 { get; set; }
        public string Field013 { get; set; }
        public string Field014 { get; set; }
        public string Field015 { get; set; }
        public string Field016 { get; set; }
        public string Field017 { get; set; }
        public string Field018 { get; set; }
        public string Field019 { get; set; }
        public string Field020 { get; set; }
        public string Field021 { get; set; }
        public string Field022 { get; set; }
        public string Field023 { get; set; }
        public string Field024 { get; set; }
        public string Field025 { get; set; }
        public string Field026 { get; set; }
        public string Field027 { get; set; }
        public string Field028 { get; set; }
        public string Field029 { get; set; }
        public string Field030 { get; set; }
        public string Field031 { get; set; }
        public string Field032 { get; set; }
        public string Field033 { get; set; }
        public string Field034 { get; set; }
        public string Field035 { get; set; }
        public string Field036 { get; set; }
        public string Field037 { get; set; }
        public string Field038 { get; set; }
        public string Field039 { get; set; }
        public string Field040 { get; set; }
        public string Field041 { get; set; }
        public string Field042 { get; set; }
        public string Field043 { get; set; }
        public string Field044 { get; set; }
        public string Field045 { get; set; }
        public string Field046 { get; set; }
        public string Field047 { get; set; }
        public string Field048 { get; set; }
        public string Field049 { get; set; }
        public string Field050 { get; set; }
        public string Field051 { get; set; }
        public string Field052 { get; set; }
        public string Field053 { get; set; }
        public string Field054 { get; set; }
        public string Field055 { get; set; }
        public string Field056 { get; set; }
        public string Field057 { get; set; }
        public string Field058 { get; set; }
        public string Field059 { get; set; }
        /// <summary>
        /// The last of the sixty. A sixty-first column from the query would have no property to
        /// land in and would not be mapped.
        /// </summary>
        public string Field060 { get; set; }

        // Uncertainty Calculation Fields

        /// <summary>
        /// Lower guard band limit
        /// </summary>
        public string GuardBandLower { get; set; }

        /// <summary>
        /// Upper guard band limit
        /// </summary>
        public string GuardBandUpper { get; set; }

        /// <summary>
        /// Calculated uncertainty value
        /// </summary>
        public string Uncertainty { get; set; }

        /// <summary>
        /// Expanded uncertainty
        /// </summary>
        public string UncertaintyExpanded { get; set; }

        /// <summary>
        /// Dominant uncertainty contributor
        /// </summary>
        public string UncertaintyDominant { get; set; }

        /// <summary>
        /// Standard uncertainty
        /// </summary>
        public string UncertaintyStandard { get; set; }

        /// <summary>
        /// Lower limit
        /// </summary>
        public string LOWER_LIMIT { get; set; }

        /// <summary>
        /// Upper limit
        /// </summary>
        public string UPPER_LIMIT { get; set; }

        // Uncertainty Parameters

        public string UncertaintyParameter1 { get; set; }
        /// <summary>
        /// UncertaintyParameter1 through UncertaintyParameter10 are ten text columns. The index
        /// here matches the index of cSensitivity1–10 and cDegreesOfFreedom1–10 further down.
        /// </summary>
        public string UncertaintyParameter2 { get; set; }
        /// <summary>
        /// Like the other result values, these arrive as strings, so a parse failure surfaces in
        /// the consumer, not in this model.
        /// </summary>
        public string UncertaintyParameter3 { get; set; }
        public string UncertaintyParameter4 { get; set; }
        public string UncertaintyParameter5 { get; set; }
        public string UncertaintyParameter6 { get; set; }
        public string UncertaintyParameter7 { get; set; }
        public string UncertaintyParameter8 { get; set; }
        public string UncertaintyParameter9 { get; set; }
        /// <summary>
        /// The tenth and last parameter. The sensitivity and degrees-of-freedom blocks stop at ten
        /// too, so the three sets must grow together.
        /// </summary>
        public string UncertaintyParameter10 { get; set; }

        /// <summary>
        /// First modifier for uncertainty calculation
        /// </summary>
        public string Modifier1 { get; set; }

        /// <summary>
        /// Second modifier for uncertainty calculation
        /// </summary>
        public string Modifier2 { get; set; }

        /// <summary>
        /// First uncertainty variable
        /// </summary>
        public string S1 { get; set; }

        /// <summary>
        /// Second uncertainty variable
        /// </summary>
        public string S2 { get; set; }

        /// <summary>
        /// Guard band calculation method
        /// </summary>
        public string cGuardBandMethod { get; set; }

        /// <summary>
        /// Uncertainty analysis method
        /// </summary>
        public string cUncertaintyMethod { get; set; }

        /// <summary>
        /// Coverage factor
        /// </summary>
        public double? nCoverageFactor { get; set; }

        /// <summary>
        /// System's defined coverage factor
        /// </summary>
        public double? nSystemCoverageFactor { get; set; }

        /// <summary>
        /// Statistical confidence level percentage
        /// </summary>
        public double? nConfidenceLevel { get; set; }

        /// <summary>
        /// Student's t-distribution result
        /// </summary>
        public string cStudentsT { get; set; }

        // Sensitivity Coefficients

        public string cSensitivity1 { get; set; }
        /// <summary>
        /// cSensitivity1 through cSensitivity10 hold one coefficient per uncertainty parameter of
        /// the same index, stored as text.
        /// </summary>
        public string cSensitivity2 { get; set; }
        /// <summary>
        /// A null here means no value came back for that index. It is not the same as zero.
        /// </summary>
        public string cSensitivity3 { get; set; }
        public string cSensitivity4 { get; set; }
        public string cSensitivity5 { get; set; }
        public string cSensitivity6 { get; set; }
        public string cSensitivity7 { get; set; }
        public string cSensitivity8 { get; set; }
        public string cSensitivity9 { get; set; }
        /// <summary>
        /// The tenth coefficient pairs with UncertaintyParameter10.
        /// </summary>
        public string cSensitivity10 { get; set; }

        // Degrees of Freedom

        public string cDegreesOfFreedom1 { get; set; }
        /// <summary>
        /// cDegreesOfFreedom1 through cDegreesOfFreedom10 are text values indexed to match the
        /// parameters and sensitivities.
        /// </summary>
        public string cDegreesOfFreedom2 { get; set; }
        /// <summary>
        /// Infinite or unbounded degrees of freedom may come through as text, so parse these with
        /// care rather than assuming an integer.
        /// </summary>
        public string cDegreesOfFreedom3 { get; set; }
        public string cDegreesOfFreedom4 { get; set; }
        public string cDegreesOfFreedom5 { get; set; }
        public string cDegreesOfFreedom6 { get; set; }
        public string cDegreesOfFreedom7 { get; set; }
        public string cDegreesOfFreedom8 { get; set; }
        public string cDegreesOfFreedom9 { get; set; }
        /// <summary>
        /// The tenth entry pairs with UncertaintyParameter10 and cSensitivity10.
        /// </summary>
        public string cDegreesOfFreedom10 { get; set; }

        /// <summary>
        /// Equilibration parameters
        /// </summary>
        public string cEquilibrationParameters { get; set; }

        /// <summary>
        /// Flag indicating Student's t-distribution is used
        /// </summary>
        public int? lStudentsT { get; set; }

        /// <summary>
        /// Flag indicating dominant uncertainty analysis
        /// </summary>
        public int? lDominant { get; set; }

        /// <summary>
        /// Flag indicating Welch-Satterthwaite approximation is applied
        /// </summary>
        public int? lWelchSatterthwaite { get; set; }

        // System Flag Fields

        public int? lField001 { get; set; }
        /// <summary>
        /// lField001 through lField060 are nullable int flags matched by number to
        /// Field001–Field060. Null means the query gave no value, which differs from 0.
        /// </summary>
        public int? lField002 { get; set; }
        /// <summary>
        /// Because they are int? rather than bool, test against a number and decide how null should
        /// count.
        /// </summary>
        public int? lField003 { get; set; }
        public int? lField004 { get; set; }
        public int? lField005 { get; set; }
        public int? lField006 { get; set; }
        public int? lField007 { get; set; }
        public int? lField008 { get; set; }
        public int? lField009 { get; set; }
        public int? lField010 { get; set; }
        public int? lField011 { get; set; }
        public int? lField012 { get; set; }
        public int? lField013 { get; set; }
        public int? lField014 { get; set; }
        public int? lField015 { get; set; }
        public int? lField016 { get; set; }
        public int? lField017 { get; set; }
        public int? lField018 { get; set; }
        public int? lField019 { get; set; }
        public int? lField020 { get; set; }
        public int? lField021 { get; set; }
        public int? lField022 { get; set; }
        public int? lField023 { get; set; }
        public int? lField024 { get; set; }
        public int? lField025 { get; set; }
        public int? lField026 { get; set; }
        public int? lField027 { get; set; }
        public int? lField028 { get; set; }
        public int? lField029 { get; set; }
        public int? lField030 { get; set; }
        public int? lField031 { get; set; }
        public int? lField032 { get; set; }
        public int? lField033 { get; set; }
        public int? lField034 { get; set; }
        public int? lField035 { get; set; }
        public int? lField036 { get; set; }
        public int? lField037 { get; set; }
        public int? lField038 { get; set; }
        public int? lField039 { get; set; }
        public int? lField040 { get; set; }
        public int? lField041 { get; set; }
        public int? lField042 { get; set; }
        public int? lField043 { get; set; }
        public int? lField044 { get; set; }
        public int? lField045 { get; set; }
        public int? lField046 { get; set; }
        public int? lField047 { get; set; }
        public int? lField048 { get; set; }
        public int? lField049 { get; set; }
        public int? lField050 { get; set; }
        public int? lField051 { get; set; }
        public int? lField052 { get; set; }
        public int? lField053 { get; set; }
        public int? lField054 { get; set; }
        public int? lField055 { get; set; }
        public int? lField056 { get; set; }
        public int? lField057 { get; set; }
        public int? lField058 { get; set; }
        public int? lField059 { get; set; }
        /// <summary>
        /// The last flag. It pairs with Field060 and cField060.
        /// </summary>
        public int? lField060 { get; set; }

        /// <summary>
        /// Tolerance value for the test point
        /// </summary>
        public string Tolerance { get; set; }

        /// <summary>
        /// Positive tolerance bounds
        /// </summary>
        public string TolerancePositive { get; set; }

        /// <summary>
        /// Negative tolerance bounds
        /// </summary>
        public string ToleranceNegative { get; set; }

        /// <summary>
        /// Reference tolerance value
        /// </summary>
        public string ReferenceTolerance { get; set; }

        /// <summary>
        /// Error value between UUT and Reference
        /// </summary>
        public string Error { get; set; }

        /// <summary>
        /// Tolerance error comparison value
        /// </summary>
        public string ToleranceError { get; set; }

        /// <summary>
        /// Reading error expressed as a percentage
        /// </summary>
        public string ReadingErrorPercent { get; set; }

        /// <summary>
        /// Reference reading error expressed as a percentage
        /// </summary>
        public string ReadingErrorReferencePercent { get; set; }

        /// <summary>
        /// Full scale error expressed as a percentage
        /// </summary>
        public string FullScaleErrorPercent { get; set; }

        /// <summary>
        /// Reference full scale error expressed as a percentage
        /// </summary>
        public string FullScaleErrorReferencePercent { get; set; }

        /// <summary>
        /// Point error expressed as a percentage of set value
        /// </summary>
        public string SetErrorPercent { get; set; }

        /// <summary>
        /// Point error expressed as a percentage of set point full scale
        /// </summary>
        public string SetFullScaleErrorPercent { get; set; }

        /// <summary>
        /// Tolerance error expressed as a percentage
        /// </summary>
        public string ToleranceErrorPercent { get; set; }

        /// <summary>
        /// Tolerance reference
        /// </summary>
        public string cToleranceReference { get; set; }

        // Character Field Results

        public string cField001 { get; set; }
        /// <summary>
        /// cField001 through cField060 are a third set of sixty text columns, again numbered to
        /// match Field001–Field060.
        /// </summary>
        public string cField002 { get; set; }
        /// <summary>
        /// The mapping is by name, so renaming one of these breaks the match with the query's
        /// output column.
        /// </summary>
        public string cField003 { get; set; }
        public string cField004 { get; set; }
        public string cField005 { get; set; }
        public string cField006 { get; set; }
        public string cField007 { get; set; }
        public string cField008 { get; set; }
        public string cField009 { get; set; }
        public string cField010 { get; set; }
        public string cField011 { get; set; }
        public string cField012 { get; set; }
        public string cField013 { get; set; }
        public string cField014 { get; set; }
        public string cField015 { get; set; }
        public string cField016 { get; set; }
        public string cField017 { get; set; }
        public string cField018 { get; set; }
        public string cField019 { get; set; }
        public string cField020 { get; set; }
        public string cField021 { get; set; }
        public string cField022 { get; set; }
        public string cField023 { get; set; }
        public string cField024 { get; set; }
        public string cField025 { get; set; }
        public string cField026 { get; set; }
        public string cField027 { get; set; }
        public string cField028 { get; set; }
        public string cField029 { get; set; }
        public string cField030 { get; set; }
        public string cField031 { get; set; }
        public string cField032 { get; set; }
        public string cField033 { get; set; }
        public string cField034 { get; set; }
        public string cField035 { get; set; }
        public string cField036 { get; set; }
        public string cField037 { get; set; }
        public string cField038 { get; set; }
        public string cField039 { get; set; }
        public string cField040 { get; set; }
        public string cField041 { get; set; }
        public string cField042 { get; set; }
        public string cField043 { get; set; }
        public string cField044 { get; set; }
        public string cField045 { get; set; }
        public string cField046 { get; set; }
        public string cField047 { get; set; }
        public string cField048 { get; set; }
        public string cField049 { get; set; }
        public string cField050 { get; set; }
        public string cField051 { get; set; }
        public string cField052 { get; set; }
        public string cField053 { get; set; }
        public string cField054 { get; set; }
        public string cField055 { get; set; }
        public string cField056 { get; set; }
        public string cField057 { get; set; }
        public string cField058 { get; set; }
        public string cField059 { get; set; }
        /// <summary>
        /// The last character field. Its block size must stay equal to the other two sixty-column
        /// blocks.
        /// </summary>
        public string cField060 { get; set; }

        // Statistical Data

        /// <summary>
        /// Minimum UUT value recorded during test point
        /// </summary>
        public string MinimumUUT { get; set; }

        /// <summary>
        /// Maximum UUT value recorded during test point
        /// </summary>
        public string MaximumUUT { get; set; }

        /// <summary>
        /// Minimum Reference value recorded during test point
        /// </summary>
        public string MinimumReference { get; set; }

        /// <summary>
        /// Maximum Reference value recorded during test point
        /// </summary>
        public string MaximumReference { get; set; }

        /// <summary>
        /// Standard deviation of UUT samples
        /// </summary>
        public string UUTStandardDeviation { get; set; }

        /// <summary>
        /// Raw UUT standard deviation
        /// </summary>
        public string UUTRawStandardDeviation { get; set; }

        /// <summary>
        /// Reference measurement standard deviation
        /// </summary>
        public string ReferenceStandardDeviation { get; set; }

        /// <summary>
        /// Second reference measurement standard deviation
        /// </summary>
        public string Reference2StandardDeviation { get; set; }

        /// <summary>
        /// Raw reference standard deviation
        /// </summary>
        public string ReferenceRawStandardDeviation { get; set; }

        /// <summary>
        /// Second raw reference standard deviation
        /// </summary>
        public string ReferenceRaw2StandardDeviation { get; set; }

        /// <summary>
        /// Sample rate
        /// </summary>
        public string SampleRate { get; set; }

        /// <summary>
        /// Number of reference samples measured
        /// </summary>
        public int? nNumberOfSamplesReference { get; set; }

        /// <summary>
        /// Number of UUT samples measured
        /// </summary>
        public int? nNumberOfSamplesUUT { get; set; }

        /// <summary>
        /// Number of samples discarded
        /// </summary>
        public int? nNumberOfSamplesDiscarded { get; set; }

        /// <summary>
        /// Statistical chi-squared test result
        /// </summary>
        public double? nChiSquared { get; set; }

        /// <summary>
        /// Flag indicating noisy data
        /// </summary>
        public int? lNoisy { get; set; }

        /// <summary>
        /// Flag indicating a reliable measurement
        /// </summary>
        public int? lReliable { get; set; }
    }
}
