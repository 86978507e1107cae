/*
 * Runs one Entity Framework 6 function import, "spl_Mobile_PointUncertainties_Insert", as a plain
 * C# method on the context. Each of the 109 arguments is wrapped in an ObjectParameter. Arguments
 * that carry a value keep it, and absent ones become typed parameters with no value, so a null of
 * the right database type can still be sent. The parameters are then passed in declaration order
 * to ObjectContext.ExecuteFunction. No state is kept on the context and no entity is tracked: the
 * integer that ExecuteFunction returns is the only result. The context's model must declare a
 * function import with this name and with parameter names that match the strings used here.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace MetConnectService
{
    public partial class metconnectEntities : DbContext
    {
        /// <summary>
        /// Every argument can be null, because strings are reference types and every other argument
        /// is Nullable&lt;T&gt;. The method therefore rejects nothing and checks no value, range or
        /// combination; it only translates and forwards. Callers passing 109 positional arguments
        /// must keep this exact order, since many neighbours share a type (for example, the 50 Guid
        /// arguments) and a swap compiles silently. Because the method is virtual, a subclass of
        /// the context can override it, for example to observe the arguments without reaching the
        /// database.
        /// </summary>
        public virtual int spl_Mobile_PointUncertainties_Insert(Nullable<System.Guid> nPointUncertaintyUID, Nullable<System.Guid> nPointUID, Nullable<System.Guid> nGuardBandLowerUnitUID, Nullable<System.Guid> nGuardBandLowerFormatUID, Nullable<System.Guid> nGuardBandUpperUnitUID, Nullable<System.Guid> nGuardBandUpperFormatUID, Nullable<System.Guid> nUncertaintyUnitUID, Nullable<System.Guid> nUncertaintyFormatUID, Nullable<System.Guid> nUncertaintyExpandedUnitUID, Nullable<System.Guid> nUncertaintyExpandedFormatUID, Nullable<System.Guid> nUncertaintyDominantUnitUID, Nullable<System.Guid> nUncertaintyDominantFormatUID, Nullable<System.Guid> nUncertaintyStandardUnitUID, Nullable<System.Guid> nUncertaintyStandardFormatUID, Nullable<System.Guid> nLowerLimitUnitUID, Nullable<System.Guid> nLowerLimitFormatUID, Nullable<System.Guid> nUpperLimitUnitUID, Nullable<System.Guid> nUpperLimitFormatUID, Nullable<System.Guid> nUncertaintyParameter1UnitUID, Nullable<System.Guid> nUncertaintyParameter1FormatUID, Nullable<System.Guid> nUncertaintyParameter2UnitUID, Nullable<System.Guid> nUncertaintyParameter2FormatUID, Nullable<System.Guid> nUncertaintyParameter3UnitUID, Nullable<System.Guid> nUncertaintyParameter3FormatUID, Nullable<System.Guid> nUncertaintyParameter4UnitUID, Nullable<System.Guid> nUncertaintyParameter4FormatUID, Nullable<System.Guid> nUncertaintyParameter5UnitUID, Nullable<System.Guid> nUncertaintyParameter5FormatUID, Nullable<System.Guid> nUncertaintyParameter6UnitUID, Nullable<System.Guid> nUncertaintyParameter6FormatUID, Nullable<System.Guid> nUncertaintyParameter7UnitUID, Nullable<System.Guid> nUncertaintyParameter7FormatUID, Nullable<System.Guid> nUncertaintyParameter8UnitUID, Nullable<System.Guid> nUncertaintyParameter8FormatUID, Nullable<System.Guid> nUncertaintyParameter9UnitUID, Nullable<System.Guid> nUncertaintyParameter9FormatUID, Nullable<System.Guid> nUncertaintyParameter10UnitUID, Nullable<System.Guid> nUncertaintyParameter10FormatUID, Nullable<System.Guid> nModifier1UnitUID, Nullable<System.Guid> nModifier1FormatUID, Nullable<System.Guid> nModifier2UnitUID, Nullable<System.Guid> nModifier2FormatUID, Nullable<System.Guid> nS1UnitUID, Nullable<System.Guid> nS1FormatUID, Nullable<System.Guid> nS2UnitUID, Nullable<System.Guid> nS2FormatUID, string cGuardBandMethod, Nullable<double> nGuardBandLower, Nullable<double> nGuardBandUpper, string cUncertaintyMethod, Nullable<double> nUncertainty, Nullable<double> nUncertaintyExpanded, Nullable<double> nUncertaintyDominant, Nullable<double> nUncertaintyStandard, Nullable<double> nLowerLimit, Nullable<double> nUpperLimit, Nullable<double> nCoverageFactor, Nullable<double> nSystemCoverageFactor, Nullable<double> nConfidenceLevel, string cStudentsT, Nullable<double> nUncertaintyParameter1, Nullable<double> nUncertaintyParameter2, Nullable<double> nUncertaintyParameter3, Nullable<double> nUncertaintyParameter4, Nullable<double> nUncertaintyParameter5, Nullable<double> nUncertaintyParameter6, Nullable<double> nUncertaintyParameter7, Nullable<double> nUncertaintyParameter8, Nullable<double> nUncertaintyParameter9, Nullable<double> nUncertaintyParameter10, string cSensitivity1, string cSensitivity2, string cSensitivity3, string cSensitivity4, string cSensitivity5, string cSensitivity6, string cSensitivity7, string cSensitivity8, string cSensitivity9, string cSensitivity10, string cDegreesOfFreedom1, string cDegreesOfFreedom2, string cDegreesOfFreedom3, string cDegreesOfFreedom4, string cDegreesOfFreedom5, string cDegreesOfFreedom6, string cDegreesOfFreedom7, string cDegreesOfFreedom8, string cDegreesOfFreedom9, string cDegreesOfFreedom10, Nullable<double> nModifier1, Nullable<double> nModifier2, Nullable<double> nS1, Nullable<double> nS2, string cEquilibrationParameters, Nullable<int> lStudentsT, Nullable<int> lDominant, Nullable<int> lWelchSatterthwaite, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // The two-branch pattern is needed because EF6's ObjectParameter(name, value)
            // constructor throws ArgumentNullException for a null value. The no-value case uses
            // ObjectParameter(name, Type) instead, which gives a null Value and a declared
            // ParameterType. Traced: nPointUncertaintyUID = null gives Value null and type Guid.
            // With a Guid, the boxed Nullable<Guid> becomes a boxed Guid, so ParameterType is Guid
            // in both branches.
            var nPointUncertaintyUIDParameter = nPointUncertaintyUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nPointUncertaintyUID", nPointUncertaintyUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nPointUncertaintyUID", typeof(System.Guid));

            // The name string must equal the import's parameter name exactly. It is checked only
            // when ExecuteFunction runs, so a typo compiles and fails at run time. EF also rejects
            // names that are not valid identifiers, so a name with a space or a leading digit
            // throws ArgumentException here.
            var nPointUIDParameter = nPointUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nPointUID", nPointUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nPointUID", typeof(System.Guid));

            // The first unit/format pair starts here. Each measured quantity gets a UnitUID and a
            // FormatUID, both Guid, and each is nulled on its own. For example, a unit with a null
            // format sends one value and one typed null.
            var nGuardBandLowerUnitUIDParameter = nGuardBandLowerUnitUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nGuardBandLowerUnitUID", nGuardBandLowerUnitUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nGuardBandLowerUnitUID", typeof(System.Guid));

            // Nothing ties this format identifier to the unit above it; a format may arrive
            // without its unit and is sent as given.
            var nGuardBandLowerFormatUIDParameter = nGuardBandLowerFormatUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nGuardBandLowerFormatUID", nGuardBandLowerFormatUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nGuardBandLowerFormatUID", typeof(System.Guid));

            // This mirrors the lower guard-band pair, and the code does not require both sides to
            // be supplied together.
            var nGuardBandUpperUnitUIDParameter = nGuardBandUpperUnitUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nGuardBandUpperUnitUID", nGuardBandUpperUnitUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nGuardBandUpperUnitUID", typeof(System.Guid));

            // The upper guard-band format follows its unit, which keeps the unit-then-format order
            // used by every pair in the signature.
            var nGuardBandUpperFormatUIDParameter = nGuardBandUpperFormatUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nGuardBandUpperFormatUID", nGuardBandUpperFormatUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nGuardBandUpperFormatUID", typeof(System.Guid));

            // This is the pair for the base uncertainty value; its numeric counterpart,
            // nUncertainty, is wrapped much further down.
            var nUncertaintyUnitUIDParameter = nUncertaintyUnitUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyUnitUID", nUncertaintyUnitUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyUnitUID", typeof(System.Guid));

            var nUncertaintyFormatUIDParameter = nUncertaintyFormatUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyFormatUID", nUncertaintyFormatUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyFormatUID", typeof(System.Guid));

            // The expanded uncertainty has its own unit and format, separate from the base
            // uncertainty pair, so the two can differ or be null on their own.
            var nUncertaintyExpandedUnitUIDParameter = nUncertaintyExpandedUnitUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyExpandedUnitUID", nUncertaintyExpandedUnitUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyExpandedUnitUID", typeof(System.Guid));

            var nUncertaintyExpandedFormatUIDParameter = nUncertaintyExpandedFormatUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyExpandedFormatUID", nUncertaintyExpandedFormatUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyExpandedFormatUID", typeof(System.Guid));

            // There is a Guid pair here and, later, an int argument lDominant. The C# side does
            // not link them; each is forwarded regardless of the other.
            var nUncertaintyDominantUnitUIDParameter = nUncertaintyDominantUnitUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyDominantUnitUID", nUncertaintyDominantUnitUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyDominantUnitUID", typeof(System.Guid));

            var nUncertaintyDominantFormatUIDParameter = nUncertaintyDominantFormatUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyDominantFormatUID", nUncertaintyDominantFormatUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyDominantFormatUID", typeof(System.Guid));

            // The standard uncertainty pair is the last of the four uncertainty variants (base,
            // expanded, dominant, standard), each built the same way.
            var nUncertaintyStandardUnitUIDParameter = nUncertaintyStandardUnitUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyStandardUnitUID", nUncertaintyStandardUnitUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyStandardUnitUID", typeof(System.Guid));

            var nUncertaintyStandardFormatUIDParameter = nUncertaintyStandardFormatUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyStandardFormatUID", nUncertaintyStandardFormatUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyStandardFormatUID", typeof(System.Guid));

            // This pair pairs with nLowerLimit later on. No check compares the lower limit's unit
            // with the upper limit's unit.
            var nLowerLimitUnitUIDParameter = nLowerLimitUnitUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nLowerLimitUnitUID", nLowerLimitUnitUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nLowerLimitUnitUID", typeof(System.Guid));

            var nLowerLimitFormatUIDParameter = nLowerLimitFormatUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nLowerLimitFormatUID", nLowerLimitFormatUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nLowerLimitFormatUID", typeof(System.Guid));

            // The upper limit's unit identifier is wrapped independently of the lower limit's, so
            // mismatched units pass through unchanged.
            var nUpperLimitUnitUIDParameter = nUpperLimitUnitUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUpperLimitUnitUID", nUpperLimitUnitUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUpperLimitUnitUID", typeof(System.Guid));

            var nUpperLimitFormatUIDParameter = nUpperLimitFormatUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUpperLimitFormatUID", nUpperLimitFormatUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUpperLimitFormatUID", typeof(System.Guid));

            // Ten numbered unit/format pairs begin here (1 to 10). Adding an eleventh needs four
            // matching edits: the signature, a new block here, the ExecuteFunction argument list
            // and the model's function import.
            var nUncertaintyParameter1UnitUIDParameter = nUncertaintyParameter1UnitUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter1UnitUID", nUncertaintyParameter1UnitUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter1UnitUID", typeof(System.Guid));

            var nUncertaintyParameter1FormatUIDParameter = nUncertaintyParameter1FormatUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter1FormatUID", nUncertaintyParameter1FormatUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter1FormatUID", typeof(System.Guid));

            // The blocks are identical except for the digit, so copy-edits are a common source of
            // error. A block whose name string still says 1 while its variable says 2 would send
            // the wrong parameter name.
            var nUncertaintyParameter2UnitUIDParameter = nUncertaintyParameter2UnitUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter2UnitUID", nUncertaintyParameter2UnitUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter2UnitUID", typeof(System.Guid));

            var nUncertaintyParameter2FormatUIDParameter = nUncertaintyParameter2FormatUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter2FormatUID", nUncertaintyParameter2FormatUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter2FormatUID", typeof(System.Guid));

            // This is the third numbered unit identifier, forwarded unchanged. An absent value
            // gives a Guid-typed null.
            var nUncertaintyParameter3UnitUIDParameter = nUncertaintyParameter3UnitUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter3UnitUID", nUncertaintyParameter3UnitUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter3UnitUID", typeof(System.Guid));

            var nUncertaintyParameter3FormatUIDParameter = nUncertaintyParameter3FormatUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter3FormatUID", nUncertaintyParameter3FormatUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter3FormatUID", typeof(System.Guid));

            // The fourth numbered pair follows the same unit-then-format order.
            var nUncertaintyParameter4UnitUIDParameter = nUncertaintyParameter4UnitUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter4UnitUID", nUncertaintyParameter4UnitUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter4UnitUID", typeof(System.Guid));

            var nUncertaintyParameter4FormatUIDParameter = nUncertaintyParameter4FormatUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter4FormatUID", nUncertaintyParameter4FormatUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter4FormatUID", typeof(System.Guid));

            // The fifth numbered unit identifier; the numbering itself carries no meaning in this
            // code beyond matching names.
            var nUncertaintyParameter5UnitUIDParameter = nUncertaintyParameter5UnitUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter5UnitUID", nUncertaintyParameter5UnitUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter5UnitUID", typeof(System.Guid));

            var nUncertaintyParameter5FormatUIDParameter = nUncertaintyParameter5FormatUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter5FormatUID", nUncertaintyParameter5FormatUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter5FormatUID", typeof(System.Guid));

            // The sixth pair, continuing the sequence unchanged.
            var nUncertaintyParameter6UnitUIDParameter = nUncertaintyParameter6UnitUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter6UnitUID", nUncertaintyParameter6UnitUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter6UnitUID", typeof(System.Guid));

            var nUncertaintyParameter6FormatUIDParameter = nUncertaintyParameter6FormatUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter6FormatUID", nUncertaintyParameter6FormatUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter6FormatUID", typeof(System.Guid));

            // The seventh numbered unit identifier, built exactly like the others.
            var nUncertaintyParameter7UnitUIDParameter = nUncertaintyParameter7UnitUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter7UnitUID", nUncertaintyParameter7UnitUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter7UnitUID", typeof(System.Guid));

            var nUncertaintyParameter7FormatUIDParameter = nUncertaintyParameter7FormatUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter7FormatUID", nUncertaintyParameter7FormatUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter7FormatUID", typeof(System.Guid));

            // The eighth pair of the numbered set.
            var nUncertaintyParameter8UnitUIDParameter = nUncertaintyParameter8UnitUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter8UnitUID", nUncertaintyParameter8UnitUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter8UnitUID", typeof(System.Guid));

            var nUncertaintyParameter8FormatUIDParameter = nUncertaintyParameter8FormatUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter8FormatUID", nUncertaintyParameter8FormatUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter8FormatUID", typeof(System.Guid));

            // The ninth numbered unit identifier.
            var nUncertaintyParameter9UnitUIDParameter = nUncertaintyParameter9UnitUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter9UnitUID", nUncertaintyParameter9UnitUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter9UnitUID", typeof(System.Guid));

            var nUncertaintyParameter9FormatUIDParameter = nUncertaintyParameter9FormatUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter9FormatUID", nUncertaintyParameter9FormatUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter9FormatUID", typeof(System.Guid));

            // The tenth and last numbered pair. "nUncertaintyParameter10UnitUID" and
            // "nUncertaintyParameter1UnitUID" differ by one character, so take care when searching
            // or renaming.
            var nUncertaintyParameter10UnitUIDParameter = nUncertaintyParameter10UnitUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter10UnitUID", nUncertaintyParameter10UnitUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter10UnitUID", typeof(System.Guid));

            var nUncertaintyParameter10FormatUIDParameter = nUncertaintyParameter10FormatUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter10FormatUID", nUncertaintyParameter10FormatUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter10FormatUID", typeof(System.Guid));

            // Two Modifier unit/format pairs follow; the matching numeric values nModifier1 and
            // nModifier2 are wrapped later as doubles.
            var nModifier1UnitUIDParameter = nModifier1UnitUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nModifier1UnitUID", nModifier1UnitUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nModifier1UnitUID", typeof(System.Guid));

            var nModifier1FormatUIDParameter = nModifier1FormatUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nModifier1FormatUID", nModifier1FormatUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nModifier1FormatUID", typeof(System.Guid));

            // The second modifier's identifiers are independent of the first's; either pair may be
            // wholly or partly null.
            var nModifier2UnitUIDParameter = nModifier2UnitUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nModifier2UnitUID", nModifier2UnitUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nModifier2UnitUID", typeof(System.Guid));

            var nModifier2FormatUIDParameter = nModifier2FormatUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nModifier2FormatUID", nModifier2FormatUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nModifier2FormatUID", typeof(System.Guid));

            // The S1 and S2 pairs close the run of 46 unit/format identifiers that sits between
            // the two leading Guids and the first string argument.
            var nS1UnitUIDParameter = nS1UnitUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nS1UnitUID", nS1UnitUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nS1UnitUID", typeof(System.Guid));

            var nS1FormatUIDParameter = nS1FormatUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nS1FormatUID", nS1FormatUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nS1FormatUID", typeof(System.Guid));

            // This is the S2 unit identifier; its numeric value nS2 appears later in the list.
            var nS2UnitUIDParameter = nS2UnitUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nS2UnitUID", nS2UnitUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nS2UnitUID", typeof(System.Guid));

            var nS2FormatUIDParameter = nS2FormatUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nS2FormatUID", nS2FormatUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nS2FormatUID", typeof(System.Guid));

            // This is the first string argument. Strings are tested with != null because they are
            // reference types. An empty string "" counts as a value and is sent as an empty
            // string, not as a database null; only a real null takes the typeof(string) branch.
            var cGuardBandMethodParameter = cGuardBandMethod != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cGuardBandMethod", cGuardBandMethod) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cGuardBandMethod", typeof(string));

            // Doubles use HasValue. Every double value, including NaN and the infinities, takes
            // the value branch and is forwarded without filtering; only a missing value becomes a
            // double-typed null.
            var nGuardBandLowerParameter = nGuardBandLower.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nGuardBandLower", nGuardBandLower) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nGuardBandLower", typeof(double));

            // The upper guard band is sent regardless of the lower one; nothing here checks that
            // lower ≤ upper. For example, 5.0 and 2.0 are both sent as given.
            var nGuardBandUpperParameter = nGuardBandUpper.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nGuardBandUpper", nGuardBandUpper) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nGuardBandUpper", typeof(double));

            // A second free-text method field. Any string, including an unrecognised one, is
            // passed through unchanged.
            var cUncertaintyMethodParameter = cUncertaintyMethod != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cUncertaintyMethod", cUncertaintyMethod) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cUncertaintyMethod", typeof(string));

            // The local name "nUncertaintyParameter" wraps nUncertainty. Do not confuse it with
            // nUncertaintyParameter1Parameter through nUncertaintyParameter10Parameter, which wrap
            // the numbered arguments.
            var nUncertaintyParameter = nUncertainty.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertainty", nUncertainty) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertainty", typeof(double));

            // The expanded uncertainty is sent as given. It is not derived here from the standard
            // uncertainty and a coverage factor, even though all of these are arguments of this
            // call.
            var nUncertaintyExpandedParameter = nUncertaintyExpanded.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyExpanded", nUncertaintyExpanded) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyExpanded", typeof(double));

            // The dominant uncertainty value is forwarded without reference to the lDominant int
            // argument.
            var nUncertaintyDominantParameter = nUncertaintyDominant.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyDominant", nUncertaintyDominant) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyDominant", typeof(double));

            // The standard uncertainty value is wrapped alone; no consistency with
            // nUncertaintyExpanded is enforced.
            var nUncertaintyStandardParameter = nUncertaintyStandard.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyStandard", nUncertaintyStandard) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyStandard", typeof(double));

            // The lower limit is forwarded unchanged; no comparison against nUpperLimit is made in
            // C#.
            var nLowerLimitParameter = nLowerLimit.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nLowerLimit", nLowerLimit) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nLowerLimit", typeof(double));

            // The upper limit is forwarded unchanged. A null here and a value for nLowerLimit is a
            // legal combination for this method.
            var nUpperLimitParameter = nUpperLimit.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUpperLimit", nUpperLimit) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUpperLimit", typeof(double));

            // There is no range check on the coverage factor. For example, 2.0 and -1.0 both take
            // the value branch.
            var nCoverageFactorParameter = nCoverageFactor.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nCoverageFactor", nCoverageFactor) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nCoverageFactor", typeof(double));

            // The system coverage factor is a separate argument from nCoverageFactor; both are
            // sent, and neither overrides the other here.
            var nSystemCoverageFactorParameter = nSystemCoverageFactor.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nSystemCoverageFactor", nSystemCoverageFactor) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nSystemCoverageFactor", typeof(double));

            // The confidence level is sent in whatever scale the caller uses. For example, 95 and
            // 0.95 are both forwarded as is, so the caller and the procedure must agree on the
            // convention.
            var nConfidenceLevelParameter = nConfidenceLevel.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nConfidenceLevel", nConfidenceLevel) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nConfidenceLevel", typeof(double));

            // The string cStudentsT and the int lStudentsT further down share a stem but are
            // distinct parameters of different types, and each is sent independently.
            var cStudentsTParameter = cStudentsT != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cStudentsT", cStudentsT) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cStudentsT", typeof(string));

            // The numbered numeric values start here. Value i shares its index with unit/format
            // pair i above, but only the names relate them, and each may be null on its own.
            var nUncertaintyParameter1Parameter = nUncertaintyParameter1.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter1", nUncertaintyParameter1) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter1", typeof(double));

            // The second numbered value, wrapped like the first.
            var nUncertaintyParameter2Parameter = nUncertaintyParameter2.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter2", nUncertaintyParameter2) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter2", typeof(double));

            var nUncertaintyParameter3Parameter = nUncertaintyParameter3.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter3", nUncertaintyParameter3) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter3", typeof(double));

            // The fourth value, continuing the same double pattern.
            var nUncertaintyParameter4Parameter = nUncertaintyParameter4.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter4", nUncertaintyParameter4) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter4", typeof(double));

            var nUncertaintyParameter5Parameter = nUncertaintyParameter5.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter5", nUncertaintyParameter5) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter5", typeof(double));

            // The sixth numbered value.
            var nUncertaintyParameter6Parameter = nUncertaintyParameter6.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter6", nUncertaintyParameter6) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter6", typeof(double));

            var nUncertaintyParameter7Parameter = nUncertaintyParameter7.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter7", nUncertaintyParameter7) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter7", typeof(double));

            // The eighth numbered value.
            var nUncertaintyParameter8Parameter = nUncertaintyParameter8.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter8", nUncertaintyParameter8) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter8", typeof(double));

            var nUncertaintyParameter9Parameter = nUncertaintyParameter9.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter9", nUncertaintyParameter9) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter9", typeof(double));

            // The tenth and last numbered double.
            var nUncertaintyParameter10Parameter = nUncertaintyParameter10.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter10", nUncertaintyParameter10) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUncertaintyParameter10", typeof(double));

            // The sensitivities are strings, not doubles, so any text, numeric or not, is passed
            // through unparsed. An empty string is sent as empty rather than null.
            var cSensitivity1Parameter = cSensitivity1 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cSensitivity1", cSensitivity1) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cSensitivity1", typeof(string));

            var cSensitivity2Parameter = cSensitivity2 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cSensitivity2", cSensitivity2) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cSensitivity2", typeof(string));

            var cSensitivity3Parameter = cSensitivity3 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cSensitivity3", cSensitivity3) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cSensitivity3", typeof(string));

            var cSensitivity4Parameter = cSensitivity4 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cSensitivity4", cSensitivity4) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cSensitivity4", typeof(string));

            var cSensitivity5Parameter = cSensitivity5 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cSensitivity5", cSensitivity5) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cSensitivity5", typeof(string));

            // The sixth sensitivity string; the ten sensitivity blocks are identical apart from
            // the digit.
            var cSensitivity6Parameter = cSensitivity6 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cSensitivity6", cSensitivity6) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cSensitivity6", typeof(string));

            var cSensitivity7Parameter = cSensitivity7 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cSensitivity7", cSensitivity7) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cSensitivity7", typeof(string));

            var cSensitivity8Parameter = cSensitivity8 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cSensitivity8", cSensitivity8) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cSensitivity8", typeof(string));

            var cSensitivity9Parameter = cSensitivity9 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cSensitivity9", cSensitivity9) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cSensitivity9", typeof(string));

            // The last of the ten sensitivity strings.
            var cSensitivity10Parameter = cSensitivity10 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cSensitivity10", cSensitivity10) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cSensitivity10", typeof(string));

            // The degrees of freedom are also strings. A value such as "10" is not converted to a
            // number here, so any parsing happens outside this method.
            var cDegreesOfFreedom1Parameter = cDegreesOfFreedom1 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cDegreesOfFreedom1", cDegreesOfFreedom1) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cDegreesOfFreedom1", typeof(string));

            var cDegreesOfFreedom2Parameter = cDegreesOfFreedom2 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cDegreesOfFreedom2", cDegreesOfFreedom2) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cDegreesOfFreedom2", typeof(string));

            var cDegreesOfFreedom3Parameter = cDegreesOfFreedom3 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cDegreesOfFreedom3", cDegreesOfFreedom3) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cDegreesOfFreedom3", typeof(string));

            var cDegreesOfFreedom4Parameter = cDegreesOfFreedom4 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cDegreesOfFreedom4", cDegreesOfFreedom4) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cDegreesOfFreedom4", typeof(string));

            // The fifth degrees-of-freedom string.
            var cDegreesOfFreedom5Parameter = cDegreesOfFreedom5 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cDegreesOfFreedom5", cDegreesOfFreedom5) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cDegreesOfFreedom5", typeof(string));

            var cDegreesOfFreedom6Parameter = cDegreesOfFreedom6 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cDegreesOfFreedom6", cDegreesOfFreedom6) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cDegreesOfFreedom6", typeof(string));

            var cDegreesOfFreedom7Parameter = cDegreesOfFreedom7 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cDegreesOfFreedom7", cDegreesOfFreedom7) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cDegreesOfFreedom7", typeof(string));

            var cDegreesOfFreedom8Parameter = cDegreesOfFreedom8 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cDegreesOfFreedom8", cDegreesOfFreedom8) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cDegreesOfFreedom8", typeof(string));

            var cDegreesOfFreedom9Parameter = cDegreesOfFreedom9 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cDegreesOfFreedom9", cDegreesOfFreedom9) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cDegreesOfFreedom9", typeof(string));

            // The tenth and last degrees-of-freedom string, which completes the twenty string
            // arguments that run from cSensitivity1.
            var cDegreesOfFreedom10Parameter = cDegreesOfFreedom10 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cDegreesOfFreedom10", cDegreesOfFreedom10) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cDegreesOfFreedom10", typeof(string));

            // The modifier value is a double, unlike the string sensitivities. Its unit and format
            // were wrapped earlier as nModifier1UnitUID and nModifier1FormatUID.
            var nModifier1Parameter = nModifier1.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nModifier1", nModifier1) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nModifier1", typeof(double));

            var nModifier2Parameter = nModifier2.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nModifier2", nModifier2) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nModifier2", typeof(double));

            // The numeric S1 value pairs by name with nS1UnitUID and nS1FormatUID.
            var nS1Parameter = nS1.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nS1", nS1) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nS1", typeof(double));

            // The numeric S2 value, the last double in the argument list.
            var nS2Parameter = nS2.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nS2", nS2) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nS2", typeof(double));

            // A single string that is forwarded untouched; its contents are not inspected or split
            // here.
            var cEquilibrationParametersParameter = cEquilibrationParameters != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("cEquilibrationParameters", cEquilibrationParameters) :
                new System.Data.Entity.Core.Objects.ObjectParameter("cEquilibrationParameters", typeof(string));

            // The l-prefixed arguments are Nullable<int>, so any int is accepted, not just 0 or 1.
            // For example, 7 is sent as 7. A null becomes an int-typed null.
            var lStudentsTParameter = lStudentsT.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lStudentsT", lStudentsT) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lStudentsT", typeof(int));

            var lDominantParameter = lDominant.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lDominant", lDominant) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lDominant", typeof(int));

            // Forwarded independently of lStudentsT and lDominant; no combination of the three is
            // rejected.
            var lWelchSatterthwaiteParameter = lWelchSatterthwaite.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lWelchSatterthwaite", lWelchSatterthwaite) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lWelchSatterthwaite", typeof(int));

            // The method lets any combination of lActive and lDeleted through, including both set
            // to the same value.
            var lActiveParameter = lActive.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lActive", lActive) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lActive", typeof(int));

            var lDeletedParameter = lDeleted.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lDeleted", lDeleted) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lDeleted", typeof(int));

            // The approval flag is sent as given, with no link to the update fields below.
            var lApprovedParameter = lApproved.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lApproved", lApproved) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lApproved", typeof(int));

            // The last of the seven int arguments.
            var lAddedParameter = lAdded.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lAdded", lAdded) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lAdded", typeof(int));

            // The add and update fields are taken only from the caller. The method does not fill
            // in a current time, user or facility, so a null here stays null unless the procedure
            // supplies a default.
            var nAddFacilityUIDParameter = nAddFacilityUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nAddFacilityUID", nAddFacilityUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nAddFacilityUID", typeof(System.Guid));

            var nAddUserUIDParameter = nAddUserUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nAddUserUID", nAddUserUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nAddUserUID", typeof(System.Guid));

            // The DateTime value, including its Kind, is passed unchanged; no conversion to or
            // from UTC happens here. Null becomes a DateTime-typed null.
            var tAddTimeParameter = tAddTime.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("tAddTime", tAddTime) :
                new System.Data.Entity.Core.Objects.ObjectParameter("tAddTime", typeof(System.DateTime));

            // The update facility is independent of the add facility; passing the same Guid for
            // both is allowed.
            var nUpdateFacilityUIDParameter = nUpdateFacilityUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUpdateFacilityUID", nUpdateFacilityUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUpdateFacilityUID", typeof(System.Guid));

            var nUpdateUserUIDParameter = nUpdateUserUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nUpdateUserUID", nUpdateUserUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nUpdateUserUID", typeof(System.Guid));

            // No ordering check is made between tAddTime and tUpdateTime, so an update time
            // earlier than the add time is forwarded as is.
            var tUpdateTimeParameter = tUpdateTime.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("tUpdateTime", tUpdateTime) :
                new System.Data.Entity.Core.Objects.ObjectParameter("tUpdateTime", typeof(System.DateTime));

            // The final argument. Its parameter is the last element of the array handed to
            // ExecuteFunction.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("tMobileTime", tMobileTime) :
                new System.Data.Entity.Core.Objects.ObjectParameter("tMobileTime", typeof(System.DateTime));

            // The cast is needed because DbContext implements IObjectContextAdapter explicitly,
            // and it is the only way to reach the underlying ObjectContext. The import name has no
            // container prefix, so EF resolves it against the default container. Every local built
            // above must appear in this array; one left out is simply not sent. Database errors
            // propagate to the caller, since nothing catches them. The ObjectParameter locals are
            // discarded, so any output value the import writes back is not visible to callers. The
            // int returned is what the provider reports for the call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_PointUncertainties_Insert", nPointUncertaintyUIDParameter, nPointUIDParameter, nGuardBandLowerUnitUIDParameter, nGuardBandLowerFormatUIDParameter, nGuardBandUpperUnitUIDParameter, nGuardBandUpperFormatUIDParameter, nUncertaintyUnitUIDParameter, nUncertaintyFormatUIDParameter, nUncertaintyExpandedUnitUIDParameter, nUncertaintyExpandedFormatUIDParameter, nUncertaintyDominantUnitUIDParameter, nUncertaintyDominantFormatUIDParameter, nUncertaintyStandardUnitUIDParameter, nUncertaintyStandardFormatUIDParameter, nLowerLimitUnitUIDParameter, nLowerLimitFormatUIDParameter, nUpperLimitUnitUIDParameter, nUpperLimitFormatUIDParameter, nUncertaintyParameter1UnitUIDParameter, nUncertaintyParameter1FormatUIDParameter, nUncertaintyParameter2UnitUIDParameter, nUncertaintyParameter2FormatUIDParameter, nUncertaintyParameter3UnitUIDParameter, nUncertaintyParameter3FormatUIDParameter, nUncertaintyParameter4UnitUIDParameter, nUncertaintyParameter4FormatUIDParameter, nUncertaintyParameter5UnitUIDParameter, nUncertaintyParameter5FormatUIDParameter, nUncertaintyParameter6UnitUIDParameter, nUncertaintyParameter6FormatUIDParameter, nUncertaintyParameter7UnitUIDParameter, nUncertaintyParameter7FormatUIDParameter, nUncertaintyParameter8UnitUIDParameter, nUncertaintyParameter8FormatUIDParameter, nUncertaintyParameter9UnitUIDParameter, nUncertaintyParameter9FormatUIDParameter, nUncertaintyParameter10UnitUIDParameter, nUncertaintyParameter10FormatUIDParameter, nModifier1UnitUIDParameter, nModifier1FormatUIDParameter, nModifier2UnitUIDParameter, nModifier2FormatUIDParameter, nS1UnitUIDParameter, nS1FormatUIDParameter, nS2UnitUIDParameter, nS2FormatUIDParameter, cGuardBandMethodParameter, nGuardBandLowerParameter, nGuardBandUpperParameter, cUncertaintyMethodParameter, nUncertaintyParameter, nUncertaintyExpandedParameter, nUncertaintyDominantParameter, nUncertaintyStandardParameter, nLowerLimitParameter, nUpperLimitParameter, nCoverageFactorParameter, nSystemCoverageFactorParameter, nConfidenceLevelParameter, cStudentsTParameter, nUncertaintyParameter1Parameter, nUncertaintyParameter2Parameter, nUncertaintyParameter3Parameter, nUncertaintyParameter4Parameter, nUncertaintyParameter5Parameter, nUncertaintyParameter6Parameter, nUncertaintyParameter7Parameter, nUncertaintyParameter8Parameter, nUncertaintyParameter9Parameter, nUncertaintyParameter10Parameter, cSensitivity1Parameter, cSensitivity2Parameter, cSensitivity3Parameter, cSensitivity4Parameter, cSensitivity5Parameter, cSensitivity6Parameter, cSensitivity7Parameter, cSensitivity8Parameter, cSensitivity9Parameter, cSensitivity10Parameter, cDegreesOfFreedom1Parameter, cDegreesOfFreedom2Parameter, cDegreesOfFreedom3Parameter, cDegreesOfFreedom4Parameter, cDegreesOfFreedom5Parameter, cDegreesOfFreedom6Parameter, cDegreesOfFreedom7Parameter, cDegreesOfFreedom8Parameter, cDegreesOfFreedom9Parameter, cDegreesOfFreedom10Parameter, nModifier1Parameter, nModifier2Parameter, nS1Parameter, nS2Parameter, cEquilibrationParametersParameter, lStudentsTParameter, lDominantParameter, lWelchSatterthwaiteParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    }
}
