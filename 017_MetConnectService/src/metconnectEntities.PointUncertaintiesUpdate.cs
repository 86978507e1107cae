/*
 * Wraps the database stored procedure spl_Mobile_PointUncertainties_Update as a method on the
 * Entity Framework 6 context, so callers pass typed C# values instead of building a command by
 * hand. The method turns each of its 109 nullable arguments into a named ObjectParameter. Each one
 * is either a parameter carrying the value or a typed null. It then hands the whole list to the
 * underlying ObjectContext in a single ExecuteFunction call. No state is kept between calls and no
 * parameter is read back afterwards, so the returned integer is the only output. Because the class
 * is partial, the connection and model come from its other parts, and the function import name
 * used here must exist in that model.
 */
namespace MetConnectService
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;

    public partial class metconnectEntities : DbContext
    {
        /// <summary>
        /// Sends every argument to the stored procedure unchanged and returns the integer that
        /// ExecuteFunction reports, which for a function import with no result set is the
        /// affected-row count from the store command. Nothing is validated or defaulted here, so a
        /// null key, a negative limit or an empty string all go through as given. The call runs at
        /// once on the context's connection and is not deferred until SaveChanges. Marking it
        /// virtual lets a derived context or a test double replace the database round trip.
        /// </summary>
        public virtual int spl_Mobile_PointUncertainties_Update(Nullable<System.Guid> nPointUncertaintyUID, Nullable<System.Guid> nPointUID, Nullable<System.Guid> nGuardBandLowerUnitUID, Nullable<System.Guid> nGuardBandLowerFormatUID, Nullable<System.Guid> nGuardBandUpperUnitUID, Nullable<System.Guid> nGuardBandUpperFormatUID, Nullable<System.Guid> nUncertaintyUnitUID, Nullable<System.Guid> nUncertaintyFormatUID, Nullable<System.Guid> nUncertaintyExpandedUnitUID, Nullable<System.Guid> nUncertaintyExpandedFormatUID, Nullable<System.Guid> nUncertaintyDominantUnitUID, Nullable<System.Guid> nUncertaintyDominantFormatUID, Nullable<System.Guid> nUncertaintyStandardUnitUID, Nullable<System.Guid> nUncertaintyStandardFormatUID, Nullable<System.Guid> nLowerLimitUnitUID, Nullable<System.Guid> nLowerLimitFormatUID, Nullable<System.Guid> nUpperLimitUnitUID, Nullable<System.Guid> nUpperLimitFormatUID, Nullable<System.Guid> nUncertaintyParameter1UnitUID, Nullable<System.Guid> nUncertaintyParameter1FormatUID, Nullable<System.Guid> nUncertaintyParameter2UnitUID, Nullable<System.Guid> nUncertaintyParameter2FormatUID, Nullable<System.Guid> nUncertaintyParameter3UnitUID, Nullable<System.Guid> nUncertaintyParameter3FormatUID, Nullable<System.Guid> nUncertaintyParameter4UnitUID, Nullable<System.Guid> nUncertaintyParameter4FormatUID, Nullable<System.Guid> nUncertaintyParameter5UnitUID, Nullable<System.Guid> nUncertaintyParameter5FormatUID, Nullable<System.Guid> nUncertaintyParameter6UnitUID, Nullable<System.Guid> nUncertaintyParameter6FormatUID, Nullable<System.Guid> nUncertaintyParameter7UnitUID, Nullable<System.Guid> nUncertaintyParameter7FormatUID, Nullable<System.Guid> nUncertaintyParameter8UnitUID, Nullable<System.Guid> nUncertaintyParameter8FormatUID, Nullable<System.Guid> nUncertaintyParameter9UnitUID, Nullable<System.Guid> nUncertaintyParameter9FormatUID, Nullable<System.Guid> nUncertaintyParameter10UnitUID, Nullable<System.Guid> nUncertaintyParameter10FormatUID, Nullable<System.Guid> nModifier1UnitUID, Nullable<System.Guid> nModifier1FormatUID, Nullable<System.Guid> nModifier2UnitUID, Nullable<System.Guid> nModifier2FormatUID, Nullable<System.Guid> nS1UnitUID, Nullable<System.Guid> nS1FormatUID, Nullable<System.Guid> nS2UnitUID, Nullable<System.Guid> nS2FormatUID, string cGuardBandMethod, Nullable<double> nGuardBandLower, Nullable<double> nGuardBandUpper, string cUncertaintyMethod, Nullable<double> nUncertainty, Nullable<double> nUncertaintyExpanded, Nullable<double> nUncertaintyDominant, Nullable<double> nUncertaintyStandard, Nullable<double> nLowerLimit, Nullable<double> nUpperLimit, Nullable<double> nCoverageFactor, Nullable<double> nSystemCoverageFactor, Nullable<double> nConfidenceLevel, string cStudentsT, Nullable<double> nUncertaintyParameter1, Nullable<double> nUncertaintyParameter2, Nullable<double> nUncertaintyParameter3, Nullable<double> nUncertaintyParameter4, Nullable<double> nUncertaintyParameter5, Nullable<double> nUncertaintyParameter6, Nullable<double> nUncertaintyParameter7, Nullable<double> nUncertaintyParameter8, Nullable<double> nUncertaintyParameter9, Nullable<double> nUncertaintyParameter10, string cSensitivity1, string cSensitivity2, string cSensitivity3, string cSensitivity4, string cSensitivity5, string cSensitivity6, string cSensitivity7, string cSensitivity8, string cSensitivity9, string cSensitivity10, string cDegreesOfFreedom1, string cDegreesOfFreedom2, string cDegreesOfFreedom3, string cDegreesOfFreedom4, string cDegreesOfFreedom5, string cDegreesOfFreedom6, string cDegreesOfFreedom7, string cDegreesOfFreedom8, string cDegreesOfFreedom9, string cDegreesOfFreedom10, Nullable<double> nModifier1, Nullable<double> nModifier2, Nullable<double> nS1, Nullable<double> nS2, string cEquilibrationParameters, Nullable<int> lStudentsT, Nullable<int> lDominant, Nullable<int> lWelchSatterthwaite, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // The same pattern repeats for every argument. When a value is present, the
            // two-argument constructor boxes the underlying Guid, so ParameterType is inferred as
            // Guid. When it is absent, the typed constructor creates a parameter with a null Value
            // but a known Guid type, which EF needs to map the null to the right store type. The
            // string literal, not the C# argument name, is what EF matches against the function
            // import, so renaming the argument alone changes nothing in the call.
            var nPointUncertaintyUIDParameter = nPointUncertaintyUID.HasValue ?
                new ObjectParameter("nPointUncertaintyUID", nPointUncertaintyUID) :
                new ObjectParameter("nPointUncertaintyUID", typeof(System.Guid));
    
            // Forwarded separately from the uncertainty key above. No check here ties the two
            // together or requires either one, so a null for both still reaches the procedure as
            // two typed nulls.
            var nPointUIDParameter = nPointUID.HasValue ?
                new ObjectParameter("nPointUID", nPointUID) :
                new ObjectParameter("nPointUID", typeof(System.Guid));
    
            // Unit and format GUIDs come as 22 pairs, one pair for each measured quantity further
            // down the list. The code never links a pair to its quantity, so supplying
            // nGuardBandLower without this unit GUID, or the reverse, is passed on without
            // complaint. For example, a null unit yields a Guid-typed null parameter alongside a
            // double parameter holding the value.
            var nGuardBandLowerUnitUIDParameter = nGuardBandLowerUnitUID.HasValue ?
                new ObjectParameter("nGuardBandLowerUnitUID", nGuardBandLowerUnitUID) :
                new ObjectParameter("nGuardBandLowerUnitUID", typeof(System.Guid));
    
            var nGuardBandLowerFormatUIDParameter = nGuardBandLowerFormatUID.HasValue ?
                new ObjectParameter("nGuardBandLowerFormatUID", nGuardBandLowerFormatUID) :
                new ObjectParameter("nGuardBandLowerFormatUID", typeof(System.Guid));
    
            // The upper guard band's unit and format follow the same handling as the lower pair.
            // Each of the four guard-band GUIDs becomes its own parameter, so any subset can be
            // null.
            var nGuardBandUpperUnitUIDParameter = nGuardBandUpperUnitUID.HasValue ?
                new ObjectParameter("nGuardBandUpperUnitUID", nGuardBandUpperUnitUID) :
                new ObjectParameter("nGuardBandUpperUnitUID", typeof(System.Guid));
    
            var nGuardBandUpperFormatUIDParameter = nGuardBandUpperFormatUID.HasValue ?
                new ObjectParameter("nGuardBandUpperFormatUID", nGuardBandUpperFormatUID) :
                new ObjectParameter("nGuardBandUpperFormatUID", typeof(System.Guid));
    
            // Unit and format identifiers for the plain uncertainty value start here. The
            // expanded, dominant and standard uncertainty pairs that follow are built the same
            // way.
            var nUncertaintyUnitUIDParameter = nUncertaintyUnitUID.HasValue ?
                new ObjectParameter("nUncertaintyUnitUID", nUncertaintyUnitUID) :
                new ObjectParameter("nUncertaintyUnitUID", typeof(System.Guid));
    
            var nUncertaintyFormatUIDParameter = nUncertaintyFormatUID.HasValue ?
                new ObjectParameter("nUncertaintyFormatUID", nUncertaintyFormatUID) :
                new ObjectParameter("nUncertaintyFormatUID", typeof(System.Guid));
    
            // Each of the expanded, dominant and standard variants carries its own unit and format
            // pair. Setting one variant's unit therefore has no effect on another's parameter.
            var nUncertaintyExpandedUnitUIDParameter = nUncertaintyExpandedUnitUID.HasValue ?
                new ObjectParameter("nUncertaintyExpandedUnitUID", nUncertaintyExpandedUnitUID) :
                new ObjectParameter("nUncertaintyExpandedUnitUID", typeof(System.Guid));
    
            var nUncertaintyExpandedFormatUIDParameter = nUncertaintyExpandedFormatUID.HasValue ?
                new ObjectParameter("nUncertaintyExpandedFormatUID", nUncertaintyExpandedFormatUID) :
                new ObjectParameter("nUncertaintyExpandedFormatUID", typeof(System.Guid));
    
            var nUncertaintyDominantUnitUIDParameter = nUncertaintyDominantUnitUID.HasValue ?
                new ObjectParameter("nUncertaintyDominantUnitUID", nUncertaintyDominantUnitUID) :
                new ObjectParameter("nUncertaintyDominantUnitUID", typeof(System.Guid));
    
            var nUncertaintyDominantFormatUIDParameter = nUncertaintyDominantFormatUID.HasValue ?
                new ObjectParameter("nUncertaintyDominantFormatUID", nUncertaintyDominantFormatUID) :
                new ObjectParameter("nUncertaintyDominantFormatUID", typeof(System.Guid));
    
            var nUncertaintyStandardUnitUIDParameter = nUncertaintyStandardUnitUID.HasValue ?
                new ObjectParameter("nUncertaintyStandardUnitUID", nUncertaintyStandardUnitUID) :
                new ObjectParameter("nUncertaintyStandardUnitUID", typeof(System.Guid));
    
            var nUncertaintyStandardFormatUIDParameter = nUncertaintyStandardFormatUID.HasValue ?
                new ObjectParameter("nUncertaintyStandardFormatUID", nUncertaintyStandardFormatUID) :
                new ObjectParameter("nUncertaintyStandardFormatUID", typeof(System.Guid));
    
            // The lower and upper limit unit and format GUIDs are independent of the limit values
            // and of each other. Nothing compares the two units, so mismatched units for the two
            // ends go through unchanged.
            var nLowerLimitUnitUIDParameter = nLowerLimitUnitUID.HasValue ?
                new ObjectParameter("nLowerLimitUnitUID", nLowerLimitUnitUID) :
                new ObjectParameter("nLowerLimitUnitUID", typeof(System.Guid));
    
            var nLowerLimitFormatUIDParameter = nLowerLimitFormatUID.HasValue ?
                new ObjectParameter("nLowerLimitFormatUID", nLowerLimitFormatUID) :
                new ObjectParameter("nLowerLimitFormatUID", typeof(System.Guid));
    
            var nUpperLimitUnitUIDParameter = nUpperLimitUnitUID.HasValue ?
                new ObjectParameter("nUpperLimitUnitUID", nUpperLimitUnitUID) :
                new ObjectParameter("nUpperLimitUnitUID", typeof(System.Guid));
    
            var nUpperLimitFormatUIDParameter = nUpperLimitFormatUID.HasValue ?
                new ObjectParameter("nUpperLimitFormatUID", nUpperLimitFormatUID) :
                new ObjectParameter("nUpperLimitFormatUID", typeof(System.Guid));
    
            // Ten numbered unit and format pairs begin here, running from 1 through 10 in
            // ascending order. A maintainer adding an eleventh must add its parameter here, a
            // matching argument in the signature, and a matching entry in the ExecuteFunction
            // list, or it will not reach the procedure.
            var nUncertaintyParameter1UnitUIDParameter = nUncertaintyParameter1UnitUID.HasValue ?
                new ObjectParameter("nUncertaintyParameter1UnitUID", nUncertaintyParameter1UnitUID) :
                new ObjectParameter("nUncertaintyParameter1UnitUID", typeof(System.Guid));
    
            var nUncertaintyParameter1FormatUIDParameter = nUncertaintyParameter1FormatUID.HasValue ?
                new ObjectParameter("nUncertaintyParameter1FormatUID", nUncertaintyParameter1FormatUID) :
                new ObjectParameter("nUncertaintyParameter1FormatUID", typeof(System.Guid));
    
            var nUncertaintyParameter2UnitUIDParameter = nUncertaintyParameter2UnitUID.HasValue ?
                new ObjectParameter("nUncertaintyParameter2UnitUID", nUncertaintyParameter2UnitUID) :
                new ObjectParameter("nUncertaintyParameter2UnitUID", typeof(System.Guid));
    
            var nUncertaintyParameter2FormatUIDParameter = nUncertaintyParameter2FormatUID.HasValue ?
                new ObjectParameter("nUncertaintyParameter2FormatUID", nUncertaintyParameter2FormatUID) :
                new ObjectParameter("nUncertaintyParameter2FormatUID", typeof(System.Guid));
    
            var nUncertaintyParameter3UnitUIDParameter = nUncertaintyParameter3UnitUID.HasValue ?
                new ObjectParameter("nUncertaintyParameter3UnitUID", nUncertaintyParameter3UnitUID) :
                new ObjectParameter("nUncertaintyParameter3UnitUID", typeof(System.Guid));
    
            var nUncertaintyParameter3FormatUIDParameter = nUncertaintyParameter3FormatUID.HasValue ?
                new ObjectParameter("nUncertaintyParameter3FormatUID", nUncertaintyParameter3FormatUID) :
                new ObjectParameter("nUncertaintyParameter3FormatUID", typeof(System.Guid));
    
            var nUncertaintyParameter4UnitUIDParameter = nUncertaintyParameter4UnitUID.HasValue ?
                new ObjectParameter("nUncertaintyParameter4UnitUID", nUncertaintyParameter4UnitUID) :
                new ObjectParameter("nUncertaintyParameter4UnitUID", typeof(System.Guid));
    
            var nUncertaintyParameter4FormatUIDParameter = nUncertaintyParameter4FormatUID.HasValue ?
                new ObjectParameter("nUncertaintyParameter4FormatUID", nUncertaintyParameter4FormatUID) :
                new ObjectParameter("nUncertaintyParameter4FormatUID", typeof(System.Guid));
    
            var nUncertaintyParameter5UnitUIDParameter = nUncertaintyParameter5UnitUID.HasValue ?
                new ObjectParameter("nUncertaintyParameter5UnitUID", nUncertaintyParameter5UnitUID) :
                new ObjectParameter("nUncertaintyParameter5UnitUID", typeof(System.Guid));
    
            var nUncertaintyParameter5FormatUIDParameter = nUncertaintyParameter5FormatUID.HasValue ?
                new ObjectParameter("nUncertaintyParameter5FormatUID", nUncertaintyParameter5FormatUID) :
                new ObjectParameter("nUncertaintyParameter5FormatUID", typeof(System.Guid));
    
            var nUncertaintyParameter6UnitUIDParameter = nUncertaintyParameter6UnitUID.HasValue ?
                new ObjectParameter("nUncertaintyParameter6UnitUID", nUncertaintyParameter6UnitUID) :
                new ObjectParameter("nUncertaintyParameter6UnitUID", typeof(System.Guid));
    
            var nUncertaintyParameter6FormatUIDParameter = nUncertaintyParameter6FormatUID.HasValue ?
                new ObjectParameter("nUncertaintyParameter6FormatUID", nUncertaintyParameter6FormatUID) :
                new ObjectParameter("nUncertaintyParameter6FormatUID", typeof(System.Guid));
    
            var nUncertaintyParameter7UnitUIDParameter = nUncertaintyParameter7UnitUID.HasValue ?
                new ObjectParameter("nUncertaintyParameter7UnitUID", nUncertaintyParameter7UnitUID) :
                new ObjectParameter("nUncertaintyParameter7UnitUID", typeof(System.Guid));
    
            var nUncertaintyParameter7FormatUIDParameter = nUncertaintyParameter7FormatUID.HasValue ?
                new ObjectParameter("nUncertaintyParameter7FormatUID", nUncertaintyParameter7FormatUID) :
                new ObjectParameter("nUncertaintyParameter7FormatUID", typeof(System.Guid));
    
            var nUncertaintyParameter8UnitUIDParameter = nUncertaintyParameter8UnitUID.HasValue ?
                new ObjectParameter("nUncertaintyParameter8UnitUID", nUncertaintyParameter8UnitUID) :
                new ObjectParameter("nUncertaintyParameter8UnitUID", typeof(System.Guid));
    
            var nUncertaintyParameter8FormatUIDParameter = nUncertaintyParameter8FormatUID.HasValue ?
                new ObjectParameter("nUncertaintyParameter8FormatUID", nUncertaintyParameter8FormatUID) :
                new ObjectParameter("nUncertaintyParameter8FormatUID", typeof(System.Guid));
    
            var nUncertaintyParameter9UnitUIDParameter = nUncertaintyParameter9UnitUID.HasValue ?
                new ObjectParameter("nUncertaintyParameter9UnitUID", nUncertaintyParameter9UnitUID) :
                new ObjectParameter("nUncertaintyParameter9UnitUID", typeof(System.Guid));
    
            var nUncertaintyParameter9FormatUIDParameter = nUncertaintyParameter9FormatUID.HasValue ?
                new ObjectParameter("nUncertaintyParameter9FormatUID", nUncertaintyParameter9FormatUID) :
                new ObjectParameter("nUncertaintyParameter9FormatUID", typeof(System.Guid));
    
            // This is the last numbered pair. Its name literals contain "10", so a search for
            // "Parameter1" also matches these lines.
            var nUncertaintyParameter10UnitUIDParameter = nUncertaintyParameter10UnitUID.HasValue ?
                new ObjectParameter("nUncertaintyParameter10UnitUID", nUncertaintyParameter10UnitUID) :
                new ObjectParameter("nUncertaintyParameter10UnitUID", typeof(System.Guid));
    
            var nUncertaintyParameter10FormatUIDParameter = nUncertaintyParameter10FormatUID.HasValue ?
                new ObjectParameter("nUncertaintyParameter10FormatUID", nUncertaintyParameter10FormatUID) :
                new ObjectParameter("nUncertaintyParameter10FormatUID", typeof(System.Guid));
    
            // Two modifier unit and format pairs start here, forwarded like the other Guid pairs.
            // Their numeric values are sent further down the list.
            var nModifier1UnitUIDParameter = nModifier1UnitUID.HasValue ?
                new ObjectParameter("nModifier1UnitUID", nModifier1UnitUID) :
                new ObjectParameter("nModifier1UnitUID", typeof(System.Guid));
    
            var nModifier1FormatUIDParameter = nModifier1FormatUID.HasValue ?
                new ObjectParameter("nModifier1FormatUID", nModifier1FormatUID) :
                new ObjectParameter("nModifier1FormatUID", typeof(System.Guid));
    
            var nModifier2UnitUIDParameter = nModifier2UnitUID.HasValue ?
                new ObjectParameter("nModifier2UnitUID", nModifier2UnitUID) :
                new ObjectParameter("nModifier2UnitUID", typeof(System.Guid));
    
            var nModifier2FormatUIDParameter = nModifier2FormatUID.HasValue ?
                new ObjectParameter("nModifier2FormatUID", nModifier2FormatUID) :
                new ObjectParameter("nModifier2FormatUID", typeof(System.Guid));
    
            // These pairs are named by the two-letter forms S1 and S2, which are used as they
            // stand. They are the last of the Guid pairs before the scalar values begin.
            var nS1UnitUIDParameter = nS1UnitUID.HasValue ?
                new ObjectParameter("nS1UnitUID", nS1UnitUID) :
                new ObjectParameter("nS1UnitUID", typeof(System.Guid));
    
            var nS1FormatUIDParameter = nS1FormatUID.HasValue ?
                new ObjectParameter("nS1FormatUID", nS1FormatUID) :
                new ObjectParameter("nS1FormatUID", typeof(System.Guid));
    
            var nS2UnitUIDParameter = nS2UnitUID.HasValue ?
                new ObjectParameter("nS2UnitUID", nS2UnitUID) :
                new ObjectParameter("nS2UnitUID", typeof(System.Guid));
    
            var nS2FormatUIDParameter = nS2FormatUID.HasValue ?
                new ObjectParameter("nS2FormatUID", nS2FormatUID) :
                new ObjectParameter("nS2FormatUID", typeof(System.Guid));
    
            // This is the first string argument. Only null becomes a typed null; an empty or
            // whitespace string is non-null and is sent as that text. For example, "" reaches the
            // procedure as an empty string, while null arrives as a string-typed null.
            var cGuardBandMethodParameter = cGuardBandMethod != null ?
                new ObjectParameter("cGuardBandMethod", cGuardBandMethod) :
                new ObjectParameter("cGuardBandMethod", typeof(string));
    
            // This is the first double argument. HasValue is the only test, so NaN, infinity and
            // negative numbers are all forwarded as real values. For example, 0.5 gives a double
            // parameter holding 0.5, while null gives a double-typed null.
            var nGuardBandLowerParameter = nGuardBandLower.HasValue ?
                new ObjectParameter("nGuardBandLower", nGuardBandLower) :
                new ObjectParameter("nGuardBandLower", typeof(double));
    
            var nGuardBandUpperParameter = nGuardBandUpper.HasValue ?
                new ObjectParameter("nGuardBandUpper", nGuardBandUpper) :
                new ObjectParameter("nGuardBandUpper", typeof(double));
    
            // The method string is forwarded as text and is not matched against any set of allowed
            // values in this code.
            var cUncertaintyMethodParameter = cUncertaintyMethod != null ?
                new ObjectParameter("cUncertaintyMethod", cUncertaintyMethod) :
                new ObjectParameter("cUncertaintyMethod", typeof(string));
    
            // The local named nUncertaintyParameter belongs to the scalar nUncertainty. It is
            // unrelated to the numbered nUncertaintyParameter1 to nUncertaintyParameter10 values,
            // whose locals end in "Parameter1Parameter" and so on. Mixing them up in the final
            // list would send the wrong value under the right-looking name.
            var nUncertaintyParameter = nUncertainty.HasValue ?
                new ObjectParameter("nUncertainty", nUncertainty) :
                new ObjectParameter("nUncertainty", typeof(double));
    
            // The expanded, dominant and standard uncertainty values are each sent as a separate
            // double. No relation between them, such as one being derived from another, is
            // computed or checked here.
            var nUncertaintyExpandedParameter = nUncertaintyExpanded.HasValue ?
                new ObjectParameter("nUncertaintyExpanded", nUncertaintyExpanded) :
                new ObjectParameter("nUncertaintyExpanded", typeof(double));
    
            var nUncertaintyDominantParameter = nUncertaintyDominant.HasValue ?
                new ObjectParameter("nUncertaintyDominant", nUncertaintyDominant) :
                new ObjectParameter("nUncertaintyDominant", typeof(double));
    
            var nUncertaintyStandardParameter = nUncertaintyStandard.HasValue ?
                new ObjectParameter("nUncertaintyStandard", nUncertaintyStandard) :
                new ObjectParameter("nUncertaintyStandard", typeof(double));
    
            // The lower and upper limits are forwarded without comparing them. A lower limit
            // greater than the upper limit, for example 5.0 and 2.0, is sent exactly as given.
            var nLowerLimitParameter = nLowerLimit.HasValue ?
                new ObjectParameter("nLowerLimit", nLowerLimit) :
                new ObjectParameter("nLowerLimit", typeof(double));
    
            var nUpperLimitParameter = nUpperLimit.HasValue ?
                new ObjectParameter("nUpperLimit", nUpperLimit) :
                new ObjectParameter("nUpperLimit", typeof(double));
    
            // The coverage factor, system coverage factor and confidence level pass through with
            // no range check. A confidence level of 95 and one of 0.95 are both forwarded
            // unchanged, so the scale expected by the procedure must be kept by the caller.
            var nCoverageFactorParameter = nCoverageFactor.HasValue ?
                new ObjectParameter("nCoverageFactor", nCoverageFactor) :
                new ObjectParameter("nCoverageFactor", typeof(double));
    
            var nSystemCoverageFactorParameter = nSystemCoverageFactor.HasValue ?
                new ObjectParameter("nSystemCoverageFactor", nSystemCoverageFactor) :
                new ObjectParameter("nSystemCoverageFactor", typeof(double));
    
            var nConfidenceLevelParameter = nConfidenceLevel.HasValue ?
                new ObjectParameter("nConfidenceLevel", nConfidenceLevel) :
                new ObjectParameter("nConfidenceLevel", typeof(double));
    
            // The string cStudentsT is a separate argument from the integer lStudentsT further
            // down the list. Each gets its own name literal and parameter, and setting one does
            // not fill in the other.
            var cStudentsTParameter = cStudentsT != null ?
                new ObjectParameter("cStudentsT", cStudentsT) :
                new ObjectParameter("cStudentsT", typeof(string));
    
            // The ten numbered uncertainty values are doubles, matching by number the unit and
            // format pairs earlier in the list. Each is tested on its own, so gaps such as values
            // 1 and 3 set with 2 null are allowed.
            var nUncertaintyParameter1Parameter = nUncertaintyParameter1.HasValue ?
                new ObjectParameter("nUncertaintyParameter1", nUncertaintyParameter1) :
                new ObjectParameter("nUncertaintyParameter1", typeof(double));
    
            var nUncertaintyParameter2Parameter = nUncertaintyParameter2.HasValue ?
                new ObjectParameter("nUncertaintyParameter2", nUncertaintyParameter2) :
                new ObjectParameter("nUncertaintyParameter2", typeof(double));
    
            var nUncertaintyParameter3Parameter = nUncertaintyParameter3.HasValue ?
                new ObjectParameter("nUncertaintyParameter3", nUncertaintyParameter3) :
                new ObjectParameter("nUncertaintyParameter3", typeof(double));
    
            var nUncertaintyParameter4Parameter = nUncertaintyParameter4.HasValue ?
                new ObjectParameter("nUncertaintyParameter4", nUncertaintyParameter4) :
                new ObjectParameter("nUncertaintyParameter4", typeof(double));
    
            var nUncertaintyParameter5Parameter = nUncertaintyParameter5.HasValue ?
                new ObjectParameter("nUncertaintyParameter5", nUncertaintyParameter5) :
                new ObjectParameter("nUncertaintyParameter5", typeof(double));
    
            var nUncertaintyParameter6Parameter = nUncertaintyParameter6.HasValue ?
                new ObjectParameter("nUncertaintyParameter6", nUncertaintyParameter6) :
                new ObjectParameter("nUncertaintyParameter6", typeof(double));
    
            var nUncertaintyParameter7Parameter = nUncertaintyParameter7.HasValue ?
                new ObjectParameter("nUncertaintyParameter7", nUncertaintyParameter7) :
                new ObjectParameter("nUncertaintyParameter7", typeof(double));
    
            var nUncertaintyParameter8Parameter = nUncertaintyParameter8.HasValue ?
                new ObjectParameter("nUncertaintyParameter8", nUncertaintyParameter8) :
                new ObjectParameter("nUncertaintyParameter8", typeof(double));
    
            var nUncertaintyParameter9Parameter = nUncertaintyParameter9.HasValue ?
                new ObjectParameter("nUncertaintyParameter9", nUncertaintyParameter9) :
                new ObjectParameter("nUncertaintyParameter9", typeof(double));
    
            var nUncertaintyParameter10Parameter = nUncertaintyParameter10.HasValue ?
                new ObjectParameter("nUncertaintyParameter10", nUncertaintyParameter10) :
                new ObjectParameter("nUncertaintyParameter10", typeof(double));
    
            // The ten sensitivity values are strings rather than doubles, so no parsing or number
            // formatting happens here. Whatever text the caller builds, including culture-specific
            // decimal separators, reaches the procedure as is.
            var cSensitivity1Parameter = cSensitivity1 != null ?
                new ObjectParameter("cSensitivity1", cSensitivity1) :
                new ObjectParameter("cSensitivity1", typeof(string));
    
            var cSensitivity2Parameter = cSensitivity2 != null ?
                new ObjectParameter("cSensitivity2", cSensitivity2) :
                new ObjectParameter("cSensitivity2", typeof(string));
    
            var cSensitivity3Parameter = cSensitivity3 != null ?
                new ObjectParameter("cSensitivity3", cSensitivity3) :
                new ObjectParameter("cSensitivity3", typeof(string));
    
            var cSensitivity4Parameter = cSensitivity4 != null ?
                new ObjectParameter("cSensitivity4", cSensitivity4) :
                new ObjectParameter("cSensitivity4", typeof(string));
    
            var cSensitivity5Parameter = cSensitivity5 != null ?
                new ObjectParameter("cSensitivity5", cSensitivity5) :
                new ObjectParameter("cSensitivity5", typeof(string));
    
            var cSensitivity6Parameter = cSensitivity6 != null ?
                new ObjectParameter("cSensitivity6", cSensitivity6) :
                new ObjectParameter("cSensitivity6", typeof(string));
    
            var cSensitivity7Parameter = cSensitivity7 != null ?
                new ObjectParameter("cSensitivity7", cSensitivity7) :
                new ObjectParameter("cSensitivity7", typeof(string));
    
            var cSensitivity8Parameter = cSensitivity8 != null ?
                new ObjectParameter("cSensitivity8", cSensitivity8) :
                new ObjectParameter("cSensitivity8", typeof(string));
    
            var cSensitivity9Parameter = cSensitivity9 != null ?
                new ObjectParameter("cSensitivity9", cSensitivity9) :
                new ObjectParameter("cSensitivity9", typeof(string));
    
            var cSensitivity10Parameter = cSensitivity10 != null ?
                new ObjectParameter("cSensitivity10", cSensitivity10) :
                new ObjectParameter("cSensitivity10", typeof(string));
    
            // The ten degrees-of-freedom values are likewise strings and are forwarded without
            // conversion. A null produces a string-typed null, and an empty string is sent as an
            // empty string.
            var cDegreesOfFreedom1Parameter = cDegreesOfFreedom1 != null ?
                new ObjectParameter("cDegreesOfFreedom1", cDegreesOfFreedom1) :
                new ObjectParameter("cDegreesOfFreedom1", typeof(string));
    
            var cDegreesOfFreedom2Parameter = cDegreesOfFreedom2 != null ?
                new ObjectParameter("cDegreesOfFreedom2", cDegreesOfFreedom2) :
                new ObjectParameter("cDegreesOfFreedom2", typeof(string));
    
            var cDegreesOfFreedom3Parameter = cDegreesOfFreedom3 != null ?
                new ObjectParameter("cDegreesOfFreedom3", cDegreesOfFreedom3) :
                new ObjectParameter("cDegreesOfFreedom3", typeof(string));
    
            var cDegreesOfFreedom4Parameter = cDegreesOfFreedom4 != null ?
                new ObjectParameter("cDegreesOfFreedom4", cDegreesOfFreedom4) :
                new ObjectParameter("cDegreesOfFreedom4", typeof(string));
    
            var cDegreesOfFreedom5Parameter = cDegreesOfFreedom5 != null ?
                new ObjectParameter("cDegreesOfFreedom5", cDegreesOfFreedom5) :
                new ObjectParameter("cDegreesOfFreedom5", typeof(string));
    
            var cDegreesOfFreedom6Parameter = cDegreesOfFreedom6 != null ?
                new ObjectParameter("cDegreesOfFreedom6", cDegreesOfFreedom6) :
                new ObjectParameter("cDegreesOfFreedom6", typeof(string));
    
            var cDegreesOfFreedom7Parameter = cDegreesOfFreedom7 != null ?
                new ObjectParameter("cDegreesOfFreedom7", cDegreesOfFreedom7) :
                new ObjectParameter("cDegreesOfFreedom7", typeof(string));
    
            var cDegreesOfFreedom8Parameter = cDegreesOfFreedom8 != null ?
                new ObjectParameter("cDegreesOfFreedom8", cDegreesOfFreedom8) :
                new ObjectParameter("cDegreesOfFreedom8", typeof(string));
    
            var cDegreesOfFreedom9Parameter = cDegreesOfFreedom9 != null ?
                new ObjectParameter("cDegreesOfFreedom9", cDegreesOfFreedom9) :
                new ObjectParameter("cDegreesOfFreedom9", typeof(string));
    
            var cDegreesOfFreedom10Parameter = cDegreesOfFreedom10 != null ?
                new ObjectParameter("cDegreesOfFreedom10", cDegreesOfFreedom10) :
                new ObjectParameter("cDegreesOfFreedom10", typeof(string));
    
            // The numeric modifier and S values are doubles that follow the same HasValue rule as
            // the other doubles. They pair by name with the unit and format GUIDs near the start
            // of the list.
            var nModifier1Parameter = nModifier1.HasValue ?
                new ObjectParameter("nModifier1", nModifier1) :
                new ObjectParameter("nModifier1", typeof(double));
    
            var nModifier2Parameter = nModifier2.HasValue ?
                new ObjectParameter("nModifier2", nModifier2) :
                new ObjectParameter("nModifier2", typeof(double));
    
            var nS1Parameter = nS1.HasValue ?
                new ObjectParameter("nS1", nS1) :
                new ObjectParameter("nS1", typeof(double));
    
            var nS2Parameter = nS2.HasValue ?
                new ObjectParameter("nS2", nS2) :
                new ObjectParameter("nS2", typeof(double));
    
            // A single string carries all of the equilibration parameters. Any structure inside it
            // is not examined here.
            var cEquilibrationParametersParameter = cEquilibrationParameters != null ?
                new ObjectParameter("cEquilibrationParameters", cEquilibrationParameters) :
                new ObjectParameter("cEquilibrationParameters", typeof(string));
    
            // The l-prefixed arguments are nullable ints and are not limited to 0 or 1 in this
            // code. Any int value, such as 2 or -1, is forwarded as given, and null becomes an
            // int-typed null.
            var lStudentsTParameter = lStudentsT.HasValue ?
                new ObjectParameter("lStudentsT", lStudentsT) :
                new ObjectParameter("lStudentsT", typeof(int));
    
            var lDominantParameter = lDominant.HasValue ?
                new ObjectParameter("lDominant", lDominant) :
                new ObjectParameter("lDominant", typeof(int));
    
            var lWelchSatterthwaiteParameter = lWelchSatterthwaite.HasValue ?
                new ObjectParameter("lWelchSatterthwaite", lWelchSatterthwaite) :
                new ObjectParameter("lWelchSatterthwaite", typeof(int));
    
            // The active, deleted, approved and added flags are independent parameters.
            // Combinations such as active and deleted both set to 1 are not rejected here.
            var lActiveParameter = lActive.HasValue ?
                new ObjectParameter("lActive", lActive) :
                new ObjectParameter("lActive", typeof(int));
    
            var lDeletedParameter = lDeleted.HasValue ?
                new ObjectParameter("lDeleted", lDeleted) :
                new ObjectParameter("lDeleted", typeof(int));
    
            var lApprovedParameter = lApproved.HasValue ?
                new ObjectParameter("lApproved", lApproved) :
                new ObjectParameter("lApproved", typeof(int));
    
            var lAddedParameter = lAdded.HasValue ?
                new ObjectParameter("lAdded", lAdded) :
                new ObjectParameter("lAdded", typeof(int));
    
            // The add-side facility, user and time values are sent on every call, even though the
            // procedure name suggests an update. Whether the procedure uses them is decided in the
            // database, not here.
            var nAddFacilityUIDParameter = nAddFacilityUID.HasValue ?
                new ObjectParameter("nAddFacilityUID", nAddFacilityUID) :
                new ObjectParameter("nAddFacilityUID", typeof(System.Guid));
    
            var nAddUserUIDParameter = nAddUserUID.HasValue ?
                new ObjectParameter("nAddUserUID", nAddUserUID) :
                new ObjectParameter("nAddUserUID", typeof(System.Guid));
    
            // The DateTime is passed without any time-zone conversion, and its Kind is not
            // inspected. A local time and a UTC time with the same clock reading produce the same
            // parameter value.
            var tAddTimeParameter = tAddTime.HasValue ?
                new ObjectParameter("tAddTime", tAddTime) :
                new ObjectParameter("tAddTime", typeof(System.DateTime));
    
            // The update-side facility, user and time parameters follow the same rules as the
            // add-side ones. No default such as the current time is filled in when they are null.
            var nUpdateFacilityUIDParameter = nUpdateFacilityUID.HasValue ?
                new ObjectParameter("nUpdateFacilityUID", nUpdateFacilityUID) :
                new ObjectParameter("nUpdateFacilityUID", typeof(System.Guid));
    
            var nUpdateUserUIDParameter = nUpdateUserUID.HasValue ?
                new ObjectParameter("nUpdateUserUID", nUpdateUserUID) :
                new ObjectParameter("nUpdateUserUID", typeof(System.Guid));
    
            var tUpdateTimeParameter = tUpdateTime.HasValue ?
                new ObjectParameter("tUpdateTime", tUpdateTime) :
                new ObjectParameter("tUpdateTime", typeof(System.DateTime));
    
            // tMobileTime is the last parameter built. It must stay the final entry in the
            // ExecuteFunction list so that the list stays in step with the declarations above.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));

            // The cast to IObjectContextAdapter reaches the ObjectContext that sits under the
            // DbContext, because ExecuteFunction is defined there and not on DbContext. The
            // function is looked up by its name in the model's default container and bound to the
            // 109 parameters by their names. If that name or any parameter literal is changed, the
            // model must be changed to match.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_PointUncertainties_Update", nPointUncertaintyUIDParameter, nPointUIDParameter, nGuardBandLowerUnitUIDParameter, nGuardBandLowerFormatUIDParameter, nGuardBandUpperUnitUIDParameter, nGuardBandUpperFormatUIDParameter, nUncertaintyUnitUIDParameter, nUncertaintyFormatUIDParameter, nUncertaintyExpandedUnitUIDParameter, nUncertaintyExpandedFormatUIDParameter, nUncertaintyDominantUnitUIDParameter, nUncertaintyDominantFormatUIDParameter, nUncertaintyStandardUnitUIDParameter, nUncertaintyStandardFormatUIDParameter, nLowerLimitUnitUIDParameter, nLowerLimitFormatUIDParameter, nUpperLimitUnitUIDParameter, nUpperLimitFormatUIDParameter, nUncertaintyParameter1UnitUIDParameter, nUncertaintyParameter1FormatUIDParameter, nUncertaintyParameter2UnitUIDParameter, nUncertaintyParameter2FormatUIDParameter, nUncertaintyParameter3UnitUIDParameter, nUncertaintyParameter3FormatUIDParameter, nUncertaintyParameter4UnitUIDParameter, nUncertaintyParameter4FormatUIDParameter, nUncertaintyParameter5UnitUIDParameter, nUncertaintyParameter5FormatUIDParameter, nUncertaintyParameter6UnitUIDParameter, nUncertaintyParameter6FormatUIDParameter, nUncertaintyParameter7UnitUIDParameter, nUncertaintyParameter7FormatUIDParameter, nUncertaintyParameter8UnitUIDParameter, nUncertaintyParameter8FormatUIDParameter, nUncertaintyParameter9UnitUIDParameter, nUncertaintyParameter9FormatUIDParameter, nUncertaintyParameter10UnitUIDParameter, nUncertaintyParameter10FormatUIDParameter, nModifier1UnitUIDParameter, nModifier1FormatUIDParameter, nModifier2UnitUIDParameter, nModifier2FormatUIDParameter, nS1UnitUIDParameter, nS1FormatUIDParameter, nS2UnitUIDParameter, nS2FormatUIDParameter, cGuardBandMethodParameter, nGuardBandLowerParameter, nGuardBandUpperParameter, cUncertaintyMethodParameter, nUncertaintyParameter, nUncertaintyExpandedParameter, nUncertaintyDominantParameter, nUncertaintyStandardParameter, nLowerLimitParameter, nUpperLimitParameter, nCoverageFactorParameter, nSystemCoverageFactorParameter, nConfidenceLevelParameter, cStudentsTParameter, nUncertaintyParameter1Parameter, nUncertaintyParameter2Parameter, nUncertaintyParameter3Parameter, nUncertaintyParameter4Parameter, nUncertaintyParameter5Parameter, nUncertaintyParameter6Parameter, nUncertaintyParameter7Parameter, nUncertaintyParameter8Parameter, nUncertaintyParameter9Parameter, nUncertaintyParameter10Parameter, cSensitivity1Parameter, cSensitivity2Parameter, cSensitivity3Parameter, cSensitivity4Parameter, cSensitivity5Parameter, cSensitivity6Parameter, cSensitivity7Parameter, cSensitivity8Parameter, cSensitivity9Parameter, cSensitivity10Parameter, cDegreesOfFreedom1Parameter, cDegreesOfFreedom2Parameter, cDegreesOfFreedom3Parameter, cDegreesOfFreedom4Parameter, cDegreesOfFreedom5Parameter, cDegreesOfFreedom6Parameter, cDegreesOfFreedom7Parameter, cDegreesOfFreedom8Parameter, cDegreesOfFreedom9Parameter, cDegreesOfFreedom10Parameter, nModifier1Parameter, nModifier2Parameter, nS1Parameter, nS2Parameter, cEquilibrationParametersParameter, lStudentsTParameter, lDominantParameter, lWelchSatterthwaiteParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    }
}
