/*
 * Holds one row of uncertainty data for a point as plain get/set properties with no logic, keyed
 * by nPointUncertaintyUID and tied to a point by nPointUID. Most numeric values are nullable
 * doubles, each with a matching pair of nullable unit and format Guids declared earlier in the
 * class. Those values are the guard bands, the uncertainty variants, the limits, ten numbered
 * uncertainty parameters, two modifiers, nS1 and nS2. Each of the ten parameters is spread over
 * five separately named properties: value, unit, format, sensitivity string and degrees-of-freedom
 * string. The row closes with the record-keeping block shared by the other result classes here.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MetConnectService
{
    /// <summary>
    /// Because the numbered parameters are separate properties rather than a collection, code that
    /// walks them has to name all ten explicitly or use reflection. Adding an eleventh means adding
    /// its value, unit, format, sensitivity and degrees-of-freedom properties together.
    /// </summary>
    public class spl_Mobile_PointUncertainties_GetAllUpdated_Result
    {
        public System.Guid nPointUncertaintyUID { get; set; }
        public System.Guid nPointUID { get; set; }
        public Nullable<System.Guid> nGuardBandLowerUnitUID { get; set; }
        public Nullable<System.Guid> nGuardBandLowerFormatUID { get; set; }
        public Nullable<System.Guid> nGuardBandUpperUnitUID { get; set; }
        public Nullable<System.Guid> nGuardBandUpperFormatUID { get; set; }
        public Nullable<System.Guid> nUncertaintyUnitUID { get; set; }
        public Nullable<System.Guid> nUncertaintyFormatUID { get; set; }
        public Nullable<System.Guid> nUncertaintyExpandedUnitUID { get; set; }
        public Nullable<System.Guid> nUncertaintyExpandedFormatUID { get; set; }
        public Nullable<System.Guid> nUncertaintyDominantUnitUID { get; set; }
        public Nullable<System.Guid> nUncertaintyDominantFormatUID { get; set; }
        public Nullable<System.Guid> nUncertaintyStandardUnitUID { get; set; }
        public Nullable<System.Guid> nUncertaintyStandardFormatUID { get; set; }
        public Nullable<System.Guid> nLowerLimitUnitUID { get; set; }
        public Nullable<System.Guid> nLowerLimitFormatUID { get; set; }
        public Nullable<System.Guid> nUpperLimitUnitUID { get; set; }
        public Nullable<System.Guid> nUpperLimitFormatUID { get; set; }
        /// <summary>
        /// The unit and format pairs for parameters 1 to 10 share their index with the values
        /// further down; for example nUncertaintyParameter3UnitUID shares index 3 with
        /// nUncertaintyParameter3, cSensitivity3 and cDegreesOfFreedom3.
        /// </summary>
        public Nullable<System.Guid> nUncertaintyParameter1UnitUID { get; set; }
        public Nullable<System.Guid> nUncertaintyParameter1FormatUID { get; set; }
        public Nullable<System.Guid> nUncertaintyParameter2UnitUID { get; set; }
        public Nullable<System.Guid> nUncertaintyParameter2FormatUID { get; set; }
        public Nullable<System.Guid> nUncertaintyParameter3UnitUID { get; set; }
        public Nullable<System.Guid> nUncertaintyParameter3FormatUID { get; set; }
        public Nullable<System.Guid> nUncertaintyParameter4UnitUID { get; set; }
        public Nullable<System.Guid> nUncertaintyParameter4FormatUID { get; set; }
        public Nullable<System.Guid> nUncertaintyParameter5UnitUID { get; set; }
        public Nullable<System.Guid> nUncertaintyParameter5FormatUID { get; set; }
        public Nullable<System.Guid> nUncertaintyParameter6UnitUID { get; set; }
        public Nullable<System.Guid> nUncertaintyParameter6FormatUID { get; set; }
        public Nullable<System.Guid> nUncertaintyParameter7UnitUID { get; set; }
        public Nullable<System.Guid> nUncertaintyParameter7FormatUID { get; set; }
        public Nullable<System.Guid> nUncertaintyParameter8UnitUID { get; set; }
        public Nullable<System.Guid> nUncertaintyParameter8FormatUID { get; set; }
        public Nullable<System.Guid> nUncertaintyParameter9UnitUID { get; set; }
        public Nullable<System.Guid> nUncertaintyParameter9FormatUID { get; set; }
        public Nullable<System.Guid> nUncertaintyParameter10UnitUID { get; set; }
        public Nullable<System.Guid> nUncertaintyParameter10FormatUID { get; set; }
        public Nullable<System.Guid> nModifier1UnitUID { get; set; }
        public Nullable<System.Guid> nModifier1FormatUID { get; set; }
        public Nullable<System.Guid> nModifier2UnitUID { get; set; }
        public Nullable<System.Guid> nModifier2FormatUID { get; set; }
        /// <summary>
        /// nS1 and nS2 get unit and format pairs just like the modifiers, so each of these four
        /// values has two Guids of its own.
        /// </summary>
        public Nullable<System.Guid> nS1UnitUID { get; set; }
        public Nullable<System.Guid> nS1FormatUID { get; set; }
        public Nullable<System.Guid> nS2UnitUID { get; set; }
        public Nullable<System.Guid> nS2FormatUID { get; set; }
        /// <summary>
        /// cGuardBandMethod and cUncertaintyMethod are free strings; nothing here restricts them to
        /// a set of values or checks them against the numbers that follow.
        /// </summary>
        public string cGuardBandMethod { get; set; }
        public Nullable<double> nGuardBandLower { get; set; }
        public Nullable<double> nGuardBandUpper { get; set; }
        public string cUncertaintyMethod { get; set; }
        public Nullable<double> nUncertainty { get; set; }
        public Nullable<double> nUncertaintyExpanded { get; set; }
        public Nullable<double> nUncertaintyDominant { get; set; }
        public Nullable<double> nUncertaintyStandard { get; set; }
        public Nullable<double> nLowerLimit { get; set; }
        public Nullable<double> nUpperLimit { get; set; }
        /// <summary>
        /// The two coverage factors and the confidence level have no unit or format Guids, unlike
        /// the values around them.
        /// </summary>
        public Nullable<double> nCoverageFactor { get; set; }
        public Nullable<double> nSystemCoverageFactor { get; set; }
        public Nullable<double> nConfidenceLevel { get; set; }
        /// <summary>
        /// cStudentsT is a string while lStudentsT further down is an int; the two are independent
        /// properties and nothing here keeps them consistent.
        /// </summary>
        public string cStudentsT { get; set; }
        public Nullable<double> nUncertaintyParameter1 { get; set; }
        public Nullable<double> nUncertaintyParameter2 { get; set; }
        public Nullable<double> nUncertaintyParameter3 { get; set; }
        public Nullable<double> nUncertaintyParameter4 { get; set; }
        public Nullable<double> nUncertaintyParameter5 { get; set; }
        public Nullable<double> nUncertaintyParameter6 { get; set; }
        public Nullable<double> nUncertaintyParameter7 { get; set; }
        public Nullable<double> nUncertaintyParameter8 { get; set; }
        public Nullable<double> nUncertaintyParameter9 { get; set; }
        public Nullable<double> nUncertaintyParameter10 { get; set; }
        /// <summary>
        /// Sensitivity and degrees-of-freedom entries are strings, not numbers, and this class does
        /// no parsing. A reader that needs numbers has to convert them and handle null for any
        /// unset index.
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
        public Nullable<double> nModifier1 { get; set; }
        public Nullable<double> nModifier2 { get; set; }
        public Nullable<double> nS1 { get; set; }
        public Nullable<double> nS2 { get; set; }
        /// <summary>
        /// cEquilibrationParameters is a single string; its contents are not split or checked here.
        /// </summary>
        public string cEquilibrationParameters { get; set; }
        /// <summary>
        /// These three int flags sit beside the shared lActive to lAdded flags and, like them,
        /// accept any int value.
        /// </summary>
        public int lStudentsT { get; set; }
        public int lDominant { get; set; }
        public int lWelchSatterthwaite { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public System.Guid nAddFacilityUID { get; set; }
        public System.Guid nAddUserUID { get; set; }
        public Nullable<System.Guid> nImportUID { get; set; }
        public System.DateTime tAddTime { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }
    }
}
