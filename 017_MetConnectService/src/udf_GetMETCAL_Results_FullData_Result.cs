/*
 * Carries one wide record of point results: identifiers and labels, reading and reference values,
 * uncertainty and guard-band terms, tolerance and error figures, and sample statistics, all as
 * settable properties without logic. Most measured quantities are typed as string, so any
 * arithmetic needs parsing first and the text is kept exactly as given. The type fixes blocks of
 * numbered slots: sixty string Field entries, sixty nullable int lField entries, sixty string
 * cField entries, and ten each of uncertainty parameters, sensitivities and degrees of freedom.
 * Every value-type member is nullable, so a missing value reads null rather than zero.
 */
namespace MetConnectService
{
    using System;
    
    public class udf_GetMETCAL_Results_FullData_Result
    {
        /// <summary>
        /// Even the point id is nullable, so a record with no id can be represented, and code that
        /// keys on it must handle null first.
        /// </summary>
        public Nullable<System.Guid> nPointUID { get; set; }
        /// <summary>
        /// UUT, Reference, Correction and the range and accuracy members below are strings, so a
        /// value such as 10.002 has to be parsed before any numeric comparison, and
        /// culture-sensitive parsing can read a comma or a point differently.
        /// </summary>
        public string ManualTemplateRow { get; set; }
        public string UUT { get; set; }
        public string Reference { get; set; }
        public string CardinalPoint { get; set; }
        public string Correction { get; set; }
        public string UUTRange { get; set; }
        public string SystemAccuracy { get; set; }
        /// <summary>
        /// The ordinal is int?, so ordering by it puts null entries where the comparer sets them;
        /// for example, LINQ OrderBy with the default comparer places null before every number.
        /// </summary>
        public Nullable<int> nPointOrdinal { get; set; }
        public Nullable<System.DateTime> tPointDateTime { get; set; }
        public string cPointLabel { get; set; }
        /// <summary>
        /// Status and pass/fail values arrive as free text, and nothing here limits them to a fixed
        /// set of codes.
        /// </summary>
        public string cPointStatusFlags { get; set; }
        public string cPointPassFailStatus { get; set; }
        public string cFunctionSelectCode { get; set; }
        public string cPointDescription { get; set; }
        public string cRemarks { get; set; }
        public string cOverrideRemarks { get; set; }
        public string cDesignation { get; set; }
        public string cTagId { get; set; }
        /// <summary>
        /// nSetTime is a double while nClaim below is a decimal, so using both in one expression
        /// needs an explicit cast.
        /// </summary>
        public Nullable<double> nSetTime { get; set; }
        public string cCondition { get; set; }
        public Nullable<decimal> nClaim { get; set; }
        /// <summary>
        /// These l-prefixed flags are int?, which gives three states (null, zero and nonzero)
        /// rather than the two of bool, so code that tests them has to decide what null means.
        /// </summary>
        public Nullable<int> lAccredited { get; set; }
        public Nullable<int> lPrinted { get; set; }
        public Nullable<int> lUUTIsFixed { get; set; }
        public Nullable<int> lOverride { get; set; }
        public Nullable<int> lHeader { get; set; }
        /// <summary>
        /// Sixty string slots, Field001 to Field060, numbered with three zero-padded digits; this
        /// type does not fix their meaning, so code that maps them must use the exact property
        /// name, for example Field007 and not Field7.
        /// </summary>
        public string Field001 { get; set; }
        public string Field002 { get; set; }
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
        public string Field060 { get; set; }
        /// <summary>
        /// Guard-band and limit values are strings too, so comparing a reading against UPPER_LIMIT
        /// needs both parsed to numbers; comparing the raw text ordinally sorts "9" after "10".
        /// </summary>
        public string GuardBandLower { get; set; }
        public string GuardBandUpper { get; set; }
        public string Uncertainty { get; set; }
        public string UncertaintyExpanded { get; set; }
        public string UncertaintyDominant { get; set; }
        public string UncertaintyStandard { get; set; }
        public string LOWER_LIMIT { get; set; }
        public string UPPER_LIMIT { get; set; }
        /// <summary>
        /// Ten numbered uncertainty parameter slots; the sensitivity and degrees-of-freedom groups
        /// below also hold ten each, so a loop over indexes 1 to 10 finds a member with the same
        /// number in every group.
        /// </summary>
        public string UncertaintyParameter1 { get; set; }
        public string UncertaintyParameter2 { get; set; }
        public string UncertaintyParameter3 { get; set; }
        public string UncertaintyParameter4 { get; set; }
        public string UncertaintyParameter5 { get; set; }
        public string UncertaintyParameter6 { get; set; }
        public string UncertaintyParameter7 { get; set; }
        public string UncertaintyParameter8 { get; set; }
        public string UncertaintyParameter9 { get; set; }
        public string UncertaintyParameter10 { get; set; }
        public string Modifier1 { get; set; }
        public string Modifier2 { get; set; }
        public string S1 { get; set; }
        public string S2 { get; set; }
        public string cGuardBandMethod { get; set; }
        public string cUncertaintyMethod { get; set; }
        /// <summary>
        /// Coverage factor and confidence level are double?, so null is distinct from 0, and
        /// multiplying a null nullable double gives null rather than throwing.
        /// </summary>
        public Nullable<double> nCoverageFactor { get; set; }
        public Nullable<double> nSystemCoverageFactor { get; set; }
        public Nullable<double> nConfidenceLevel { get; set; }
        /// <summary>
        /// cStudentsT holds text while lStudentsT further down is an int? flag; the two are
        /// separate members, and nothing here keeps them consistent.
        /// </summary>
        public string cStudentsT { get; set; }
        public string cSensitivity1 { get; set; }
        public string cSensitivity2 { get; set; }
        public string cSensitivity3 { get; set; }
        public string cSensitivity4 { get; set; }
        public string cSensitivity5 { get; set; }
        public string cSensitivity6 { get; set; }
        public string cSensitivity7 { get; set; }
        public string cSensitivity8 { get; set; }
        public string cSensitivity9 { get; set; }
        public string cSensitivity10 { get; set; }
        /// <summary>
        /// Degrees of freedom are strings, so a non-numeric entry is carried without error and has
        /// to be parsed before use.
        /// </summary>
        public string cDegreesOfFreedom1 { get; set; }
        public string cDegreesOfFreedom2 { get; set; }
        public string cDegreesOfFreedom3 { get; set; }
        public string cDegreesOfFreedom4 { get; set; }
        public string cDegreesOfFreedom5 { get; set; }
        public string cDegreesOfFreedom6 { get; set; }
        public string cDegreesOfFreedom7 { get; set; }
        public string cDegreesOfFreedom8 { get; set; }
        public string cDegreesOfFreedom9 { get; set; }
        public string cDegreesOfFreedom10 { get; set; }
        public string cEquilibrationParameters { get; set; }
        /// <summary>
        /// Three int? switches with the same null, zero and nonzero reading as the other l-prefixed
        /// members.
        /// </summary>
        public Nullable<int> lStudentsT { get; set; }
        public Nullable<int> lDominant { get; set; }
        public Nullable<int> lWelchSatterthwaite { get; set; }
        /// <summary>
        /// Sixty nullable int slots, lField001 to lField060, matching Field001 to Field060 above
        /// and cField001 to cField060 below in count and numbering, although nothing in this type
        /// ties slot n of one group to slot n of another.
        /// </summary>
        public Nullable<int> lField001 { get; set; }
        public Nullable<int> lField002 { get; set; }
        public Nullable<int> lField003 { get; set; }
        public Nullable<int> lField004 { get; set; }
        public Nullable<int> lField005 { get; set; }
        public Nullable<int> lField006 { get; set; }
        public Nullable<int> lField007 { get; set; }
        public Nullable<int> lField008 { get; set; }
        public Nullable<int> lField009 { get; set; }
        public Nullable<int> lField010 { get; set; }
        public Nullable<int> lField011 { get; set; }
        public Nullable<int> lField012 { get; set; }
        public Nullable<int> lField013 { get; set; }
        public Nullable<int> lField014 { get; set; }
        public Nullable<int> lField015 { get; set; }
        public Nullable<int> lField016 { get; set; }
        public Nullable<int> lField017 { get; set; }
        public Nullable<int> lField018 { get; set; }
        public Nullable<int> lField019 { get; set; }
        public Nullable<int> lField020 { get; set; }
        public Nullable<int> lField021 { get; set; }
        public Nullable<int> lField022 { get; set; }
        public Nullable<int> lField023 { get; set; }
        public Nullable<int> lField024 { get; set; }
        public Nullable<int> lField025 { get; set; }
        public Nullable<int> lField026 { get; set; }
        public Nullable<int> lField027 { get; set; }
        public Nullable<int> lField028 { get; set; }
        public Nullable<int> lField029 { get; set; }
        public Nullable<int> lField030 { get; set; }
        public Nullable<int> lField031 { get; set; }
        public Nullable<int> lField032 { get; set; }
        public Nullable<int> lField033 { get; set; }
        public Nullable<int> lField034 { get; set; }
        public Nullable<int> lField035 { get; set; }
        public Nullable<int> lField036 { get; set; }
        public Nullable<int> lField037 { get; set; }
        public Nullable<int> lField038 { get; set; }
        public Nullable<int> lField039 { get; set; }
        public Nullable<int> lField040 { get; set; }
        public Nullable<int> lField041 { get; set; }
        public Nullable<int> lField042 { get; set; }
        public Nullable<int> lField043 { get; set; }
        public Nullable<int> lField044 { get; set; }
        public Nullable<int> lField045 { get; set; }
        public Nullable<int> lField046 { get; set; }
        public Nullable<int> lField047 { get; set; }
        public Nullable<int> lField048 { get; set; }
        public Nullable<int> lField049 { get; set; }
        public Nullable<int> lField050 { get; set; }
        public Nullable<int> lField051 { get; set; }
        public Nullable<int> lField052 { get; set; }
        public Nullable<int> lField053 { get; set; }
        public Nullable<int> lField054 { get; set; }
        public Nullable<int> lField055 { get; set; }
        public Nullable<int> lField056 { get; set; }
        public Nullable<int> lField057 { get; set; }
        public Nullable<int> lField058 { get; set; }
        public Nullable<int> lField059 { get; set; }
        public Nullable<int> lField060 { get; set; }
        /// <summary>
        /// Tolerance and error values, including the percent forms, are strings, and this type
        /// applies no rounding or scaling to them.
        /// </summary>
        public string Tolerance { get; set; }
        public string TolerancePositive { get; set; }
        public string ToleranceNegative { get; set; }
        public string ReferenceTolerance { get; set; }
        public string Error { get; set; }
        public string ToleranceError { get; set; }
        public string ReadingErrorPercent { get; set; }
        public string ReadingErrorReferencePercent { get; set; }
        public string FullScaleErrorPercent { get; set; }
        public string FullScaleErrorReferencePercent { get; set; }
        public string SetErrorPercent { get; set; }
        public string SetFullScaleErrorPercent { get; set; }
        public string ToleranceErrorPercent { get; set; }
        public string cToleranceReference { get; set; }
        /// <summary>
        /// The third block of sixty string slots, cField001 to cField060, so the three blocks
        /// together hold 180 numbered members.
        /// </summary>
        public string cField001 { get; set; }
        public string cField002 { get; set; }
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
        public string cField060 { get; set; }
        /// <summary>
        /// Minimum, maximum and standard-deviation values are strings like the readings, so
        /// computing a span such as MaximumUUT minus MinimumUUT needs both parsed first.
        /// </summary>
        public string MinimumUUT { get; set; }
        public string MaximumUUT { get; set; }
        public string MinimumReference { get; set; }
        public string MaximumReference { get; set; }
        public string UUTStandardDeviation { get; set; }
        public string UUTRawStandardDeviation { get; set; }
        public string ReferenceStandardDeviation { get; set; }
        public string Reference2StandardDeviation { get; set; }
        public string ReferenceRawStandardDeviation { get; set; }
        public string ReferenceRaw2StandardDeviation { get; set; }
        /// <summary>
        /// SampleRate is text, while the sample counts below are int?.
        /// </summary>
        public string SampleRate { get; set; }
        /// <summary>
        /// Sample counts are int?, so adding reference and UUT counts gives null if either one is
        /// null, because lifted addition carries null through; for example, 5 + null gives null.
        /// </summary>
        public Nullable<int> nNumberOfSamplesReference { get; set; }
        public Nullable<int> nNumberOfSamplesUUT { get; set; }
        public Nullable<int> nNumberOfSamplesDiscarded { get; set; }
        /// <summary>
        /// nChiSquared is the only double? among these statistics, while lNoisy and lReliable
        /// follow the int? flag pattern.
        /// </summary>
        public Nullable<double> nChiSquared { get; set; }
        public Nullable<int> lNoisy { get; set; }
        public Nullable<int> lReliable { get; set; }
    }
}
