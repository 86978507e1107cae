/*
 * Records the uncertainty budget of one point. This covers guard band limits, four uncertainty
 * figures, lower and upper limits, coverage and confidence values, and up to ten numbered
 * uncertainty parameters. Each parameter has a sensitivity string and a degrees-of-freedom string
 * that share its number. Every numeric quantity that has units has a nullable unit key and format
 * key, twenty-two pairs in all. Format through Format21 and Unit through Unit21 match these pairs
 * in count. The class only carries data: the method strings, the flags and the parameter groups
 * are not interpreted by anything in it.
 */
using System;

namespace MetConnectService {

    public class PointUncertainty {
        public Guid nPointUncertaintyUID { get; set; }
        public Guid nPointUID { get; set; }
        /// <summary>
        /// The unit and format pairs start with the guard band lower and upper pairs. The four
        /// uncertainty figures and the two limits follow, making eight before the numbered
        /// parameters.
        /// </summary>
        public Guid? nGuardBandLowerUnitUID { get; set; }
        public Guid? nGuardBandLowerFormatUID { get; set; }
        public Guid? nGuardBandUpperUnitUID { get; set; }
        public Guid? nGuardBandUpperFormatUID { get; set; }
        public Guid? nUncertaintyUnitUID { get; set; }
        public Guid? nUncertaintyFormatUID { get; set; }
        public Guid? nUncertaintyExpandedUnitUID { get; set; }
        public Guid? nUncertaintyExpandedFormatUID { get; set; }
        public Guid? nUncertaintyDominantUnitUID { get; set; }
        public Guid? nUncertaintyDominantFormatUID { get; set; }
        public Guid? nUncertaintyStandardUnitUID { get; set; }
        public Guid? nUncertaintyStandardFormatUID { get; set; }
        public Guid? nLowerLimitUnitUID { get; set; }
        public Guid? nLowerLimitFormatUID { get; set; }
        public Guid? nUpperLimitUnitUID { get; set; }
        public Guid? nUpperLimitFormatUID { get; set; }
        /// <summary>
        /// Parameter pairs run from 1 to 10 and line up by number with nUncertaintyParameter1..10,
        /// cSensitivity1..10 and cDegreesOfFreedom1..10. Keeping these groups the same length keeps
        /// them aligned.
        /// </summary>
        public Guid? nUncertaintyParameter1UnitUID { get; set; }
        public Guid? nUncertaintyParameter1FormatUID { get; set; }
        public Guid? nUncertaintyParameter2UnitUID { get; set; }
        public Guid? nUncertaintyParameter2FormatUID { get; set; }
        public Guid? nUncertaintyParameter3UnitUID { get; set; }
        public Guid? nUncertaintyParameter3FormatUID { get; set; }
        public Guid? nUncertaintyParameter4UnitUID { get; set; }
        public Guid? nUncertaintyParameter4FormatUID { get; set; }
        public Guid? nUncertaintyParameter5UnitUID { get; set; }
        public Guid? nUncertaintyParameter5FormatUID { get; set; }
        public Guid? nUncertaintyParameter6UnitUID { get; set; }
        public Guid? nUncertaintyParameter6FormatUID { get; set; }
        public Guid? nUncertaintyParameter7UnitUID { get; set; }
        public Guid? nUncertaintyParameter7FormatUID { get; set; }
        public Guid? nUncertaintyParameter8UnitUID { get; set; }
        public Guid? nUncertaintyParameter8FormatUID { get; set; }
        public Guid? nUncertaintyParameter9UnitUID { get; set; }
        public Guid? nUncertaintyParameter9FormatUID { get; set; }
        public Guid? nUncertaintyParameter10UnitUID { get; set; }
        public Guid? nUncertaintyParameter10FormatUID { get; set; }
        /// <summary>
        /// The modifier and S pairs bring the total to twenty-two. By name they qualify nModifier1,
        /// nModifier2, nS1 and nS2.
        /// </summary>
        public Guid? nModifier1UnitUID{ get; set; }
        public Guid? nModifier1FormatUID{ get; set; }
        public Guid? nModifier2UnitUID{ get; set; }
        public Guid? nModifier2FormatUID{ get; set; }
        public Guid? nS1UnitUID{ get; set; }
        public Guid? nS1FormatUID{ get; set; }
        public Guid? nS2UnitUID{ get; set; }
        public Guid? nS2FormatUID{ get; set; }
        /// <summary>
        /// cGuardBandMethod and cUncertaintyMethod are plain strings; the class enforces no set of
        /// allowed values.
        /// </summary>
        public string cGuardBandMethod { get; set; }
        public double? nGuardBandLower { get; set; }
        public double? nGuardBandUpper { get; set; }
        public string cUncertaintyMethod { get; set; }
        public double? nUncertainty { get; set; }
        public double? nUncertaintyExpanded { get; set; }
        public double? nUncertaintyDominant { get; set; }
        public double? nUncertaintyStandard { get; set; }
        public double? nLowerLimit { get; set; }
        public double? nUpperLimit { get; set; }
        /// <summary>
        /// nCoverageFactor, nSystemCoverageFactor and nConfidenceLevel have no unit or format pair,
        /// so they are stored as bare numbers.
        /// </summary>
        public double? nCoverageFactor { get; set; }
        public double? nSystemCoverageFactor { get; set; }
        public double? nConfidenceLevel { get; set; }
        /// <summary>
        /// cStudentsT is a string, while lStudentsT further down is an int flag. The two sit side
        /// by side and the class keeps nothing in step between them.
        /// </summary>
        public string cStudentsT { get; set; }
        public double? nUncertaintyParameter1 { get; set; }
        public double? nUncertaintyParameter2 { get; set; }
        public double? nUncertaintyParameter3 { get; set; }
        public double? nUncertaintyParameter4 { get; set; }
        public double? nUncertaintyParameter5 { get; set; }
        public double? nUncertaintyParameter6 { get; set; }
        public double? nUncertaintyParameter7 { get; set; }
        public double? nUncertaintyParameter8 { get; set; }
        public double? nUncertaintyParameter9 { get; set; }
        public double? nUncertaintyParameter10 { get; set; }
        /// <summary>
        /// Sensitivities are held as strings, not doubles. Any numeric use must parse them and must
        /// handle a null or non-numeric value.
        /// </summary>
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
        /// Degrees of freedom are strings too, numbered to match the parameters. For example,
        /// parameter 3 uses nUncertaintyParameter3, cSensitivity3, cDegreesOfFreedom3 and the
        /// parameter 3 unit and format keys.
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
        public double? nModifier1 { get; set; }
        public double? nModifier2 { get; set; }
        public double? nS1 { get; set; }
        public double? nS2 { get; set; }
        /// <summary>
        /// cEquilibrationParameters is a single free-text field; the class gives it no structure.
        /// </summary>
        public string cEquilibrationParameters { get; set; }
        /// <summary>
        /// lStudentsT, lDominant and lWelchSatterthwaite are int flags alongside the shared status
        /// flags. Because they are non-nullable, they read as 0 when never set.
        /// </summary>
        public int lStudentsT { get; set; }
        public int lDominant { get; set; }
        public int lWelchSatterthwaite { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public Guid nAddFacilityUID { get; set; }
        public Guid nAddUserUID { get; set; }
        public DateTime tAddTime { get; set; }
        public Guid nUpdateFacilityUID { get; set; }
        public Guid nUpdateUserUID { get; set; }
        public DateTime tUpdateTime { get; set; }
        public DateTime tMobileTime { get; set; }
        public DateTime? tSystemUpdateTime { get; set; }
        public Guid? nImportUID { get; set; }
        /// <summary>
        /// There are twenty-two navigations of each of Format and Unit, one per key pair. The
        /// declaration order is not shown to follow the key order, so do not match them by
        /// position.
        /// </summary>
        public virtual Format Format { get; set; }
        public virtual Format Format1 { get; set; }
        public virtual Format Format2 { get; set; }
        public virtual Format Format3 { get; set; }
        public virtual Format Format4 { get; set; }
        public virtual Format Format5 { get; set; }
        public virtual Format Format6 { get; set; }
        public virtual Format Format7 { get; set; }
        public virtual Format Format8 { get; set; }
        public virtual Format Format9 { get; set; }
        public virtual Format Format10 { get; set; }
        public virtual Format Format11 { get; set; }
        public virtual Format Format12 { get; set; }
        public virtual Format Format13 { get; set; }
        public virtual Format Format14 { get; set; }
        public virtual Format Format15 { get; set; }
        public virtual Format Format16 { get; set; }
        public virtual Format Format17 { get; set; }
        public virtual Format Format18 { get; set; }
        public virtual Format Format19 { get; set; }
        public virtual Format Format20 { get; set; }
        public virtual Format Format21 { get; set; }
        public virtual Point Point { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual Unit Unit1 { get; set; }
        public virtual Unit Unit2 { get; set; }
        public virtual Unit Unit3 { get; set; }
        public virtual Unit Unit4 { get; set; }
        public virtual Unit Unit5 { get; set; }
        public virtual Unit Unit6 { get; set; }
        public virtual Unit Unit7 { get; set; }
        public virtual Unit Unit8 { get; set; }
        public virtual Unit Unit9 { get; set; }
        public virtual Unit Unit10 { get; set; }
        public virtual Unit Unit11 { get; set; }
        public virtual Unit Unit12 { get; set; }
        public virtual Unit Unit13 { get; set; }
        public virtual Unit Unit14 { get; set; }
        public virtual Unit Unit15 { get; set; }
        public virtual Unit Unit16 { get; set; }
        public virtual Unit Unit17 { get; set; }
        public virtual Unit Unit18 { get; set; }
        public virtual Unit Unit19 { get; set; }
        public virtual Unit Unit20 { get; set; }
        public virtual Unit Unit21 { get; set; }

    }
}
