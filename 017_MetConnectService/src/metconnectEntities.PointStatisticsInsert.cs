/*
 * Runs the stored procedure spl_Mobile_PointStatistics_Insert through Entity Framework 6's
 * ObjectContext, passing one point-statistics record as a flat list of scalar arguments. The
 * single method wraps each nullable argument in an ObjectParameter. It builds a value-carrying
 * parameter when the argument has a value and a type-only parameter when it is null, then passes
 * all of them to ExecuteFunction in one call. Nothing is cached between calls: each call builds
 * fresh parameters and runs one command on the context. The caller gets back only the int that
 * ExecuteFunction reports, never an entity or a generated key.
 */
using System;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;

namespace MetConnectService
{
    public partial class metconnectEntities : DbContext
    {
        /// <summary>
        /// Every column arrives as a nullable argument, so a caller may leave any of them unset.
        /// Nothing is validated here, so required keys, value ranges and duplicate IDs are left to
        /// the database procedure. The parameter blocks below don't depend on each other, so they
        /// may be built in any order. The method is declared virtual, so a class derived from the
        /// context can replace the database call.
        /// </summary>
        public virtual int spl_Mobile_PointStatistics_Insert(Nullable<global::System.Guid> nPointStatisticUID, Nullable<global::System.Guid> nPointUID, Nullable<global::System.Guid> nMinimumUUTUnitUID, Nullable<global::System.Guid> nMinimumUUTFormatUID, Nullable<global::System.Guid> nMaximumUUTUnitUID, Nullable<global::System.Guid> nMaximumUUTFormatUID, Nullable<global::System.Guid> nMinimumReferenceUnitUID, Nullable<global::System.Guid> nMinimumReferenceFormatUID, Nullable<global::System.Guid> nMaximumReferenceUnitUID, Nullable<global::System.Guid> nMaximumReferenceFormatUID, Nullable<global::System.Guid> nUUTStandardDeviationUnitUID, Nullable<global::System.Guid> nUUTStandardDeviationFormatUID, Nullable<global::System.Guid> nUUTRawStandardDeviationUnitUID, Nullable<global::System.Guid> nUUTRawStandardDeviationFormatUID, Nullable<global::System.Guid> nReferenceStandardDeviationUnitUID, Nullable<global::System.Guid> nReferenceStandardDeviationFormatUID, Nullable<global::System.Guid> nReference2StandardDeviationUnitUID, Nullable<global::System.Guid> nReference2StandardDeviationFormatUID, Nullable<global::System.Guid> nReferenceRawStandardDeviationUnitUID, Nullable<global::System.Guid> nReferenceRawStandardDeviationFormatUID, Nullable<global::System.Guid> nReferenceRaw2StandardDeviationUnitUID, Nullable<global::System.Guid> nReferenceRaw2StandardDeviationFormatUID, Nullable<global::System.Guid> nSampleRateUnitUID, Nullable<global::System.Guid> nSampleRateFormatUID, Nullable<double> nMinimumUUT, Nullable<double> nMaximumUUT, Nullable<double> nMinimumReference, Nullable<double> nMaximumReference, Nullable<double> nUUTStandardDeviation, Nullable<double> nUUTRawStandardDeviation, Nullable<double> nReferenceStandardDeviation, Nullable<double> nReference2StandardDeviation, Nullable<double> nReferenceRawStandardDeviation, Nullable<double> nReferenceRaw2StandardDeviation, Nullable<int> nNumberOfSamplesReference, Nullable<int> nNumberOfSamplesUUT, Nullable<int> nNumberOfSamplesDiscarded, Nullable<double> nSampleRate, Nullable<double> nChiSquared, Nullable<int> lNoisy, Nullable<int> lReliable, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<global::System.Guid> nAddFacilityUID, Nullable<global::System.Guid> nAddUserUID, Nullable<global::System.DateTime> tAddTime, Nullable<global::System.Guid> nUpdateFacilityUID, Nullable<global::System.Guid> nUpdateUserUID, Nullable<global::System.DateTime> tUpdateTime, Nullable<global::System.DateTime> tMobileTime)
        {
            // Each argument goes through the same choice. With a value, ObjectParameter(name,
            // value) receives the boxed Guid. When the argument is null, the value constructor
            // can't be given a null, so ObjectParameter(name, type) supplies only the CLR type and
            // EF sends a database NULL. For example, nPointStatisticUID = null yields a Guid-typed
            // parameter whose Value is null, while a set Guid yields a parameter holding that
            // Guid.
            var nPointStatisticUIDParameter = nPointStatisticUID.HasValue ?
                new ObjectParameter("nPointStatisticUID", nPointStatisticUID) :
                new ObjectParameter("nPointStatisticUID", typeof(global::System.Guid));
    
            // The name string in each ObjectParameter must match the parameter name of the mapped
            // function import exactly. Renaming the C# argument is harmless, but changing one of
            // these strings breaks the binding at run time, not at compile time.
            var nPointUIDParameter = nPointUID.HasValue ?
                new ObjectParameter("nPointUID", nPointUID) :
                new ObjectParameter("nPointUID", typeof(global::System.Guid));
    
            // From here to the sample-rate pair, the GUID arguments come in Unit and Format pairs,
            // one pair per measured quantity. Each half is wrapped on its own, so a unit may be
            // sent while its format is NULL, or the other way round; nothing in this method keeps
            // a pair together.
            var nMinimumUUTUnitUIDParameter = nMinimumUUTUnitUID.HasValue ?
                new ObjectParameter("nMinimumUUTUnitUID", nMinimumUUTUnitUID) :
                new ObjectParameter("nMinimumUUTUnitUID", typeof(global::System.Guid));
    
            var nMinimumUUTFormatUIDParameter = nMinimumUUTFormatUID.HasValue ?
                new ObjectParameter("nMinimumUUTFormatUID", nMinimumUUTFormatUID) :
                new ObjectParameter("nMinimumUUTFormatUID", typeof(global::System.Guid));
    
            var nMaximumUUTUnitUIDParameter = nMaximumUUTUnitUID.HasValue ?
                new ObjectParameter("nMaximumUUTUnitUID", nMaximumUUTUnitUID) :
                new ObjectParameter("nMaximumUUTUnitUID", typeof(global::System.Guid));
    
            var nMaximumUUTFormatUIDParameter = nMaximumUUTFormatUID.HasValue ?
                new ObjectParameter("nMaximumUUTFormatUID", nMaximumUUTFormatUID) :
                new ObjectParameter("nMaximumUUTFormatUID", typeof(global::System.Guid));
    
            // The reference minimum and maximum follow the same pattern as the UUT pairs above. A
            // block copied without renaming both the variable and the name string would send one
            // value under another column's name, and the compiler would not notice.
            var nMinimumReferenceUnitUIDParameter = nMinimumReferenceUnitUID.HasValue ?
                new ObjectParameter("nMinimumReferenceUnitUID", nMinimumReferenceUnitUID) :
                new ObjectParameter("nMinimumReferenceUnitUID", typeof(global::System.Guid));
    
            var nMinimumReferenceFormatUIDParameter = nMinimumReferenceFormatUID.HasValue ?
                new ObjectParameter("nMinimumReferenceFormatUID", nMinimumReferenceFormatUID) :
                new ObjectParameter("nMinimumReferenceFormatUID", typeof(global::System.Guid));
    
            var nMaximumReferenceUnitUIDParameter = nMaximumReferenceUnitUID.HasValue ?
                new ObjectParameter("nMaximumReferenceUnitUID", nMaximumReferenceUnitUID) :
                new ObjectParameter("nMaximumReferenceUnitUID", typeof(global::System.Guid));
    
            var nMaximumReferenceFormatUIDParameter = nMaximumReferenceFormatUID.HasValue ?
                new ObjectParameter("nMaximumReferenceFormatUID", nMaximumReferenceFormatUID) :
                new ObjectParameter("nMaximumReferenceFormatUID", typeof(global::System.Guid));
    
            var nUUTStandardDeviationUnitUIDParameter = nUUTStandardDeviationUnitUID.HasValue ?
                new ObjectParameter("nUUTStandardDeviationUnitUID", nUUTStandardDeviationUnitUID) :
                new ObjectParameter("nUUTStandardDeviationUnitUID", typeof(global::System.Guid));
    
            var nUUTStandardDeviationFormatUIDParameter = nUUTStandardDeviationFormatUID.HasValue ?
                new ObjectParameter("nUUTStandardDeviationFormatUID", nUUTStandardDeviationFormatUID) :
                new ObjectParameter("nUUTStandardDeviationFormatUID", typeof(global::System.Guid));
    
            // Raw and non-raw UUT deviations get separate unit and format IDs. Setting one pair
            // has no effect on the other, so a caller must fill both if both deviations are sent.
            var nUUTRawStandardDeviationUnitUIDParameter = nUUTRawStandardDeviationUnitUID.HasValue ?
                new ObjectParameter("nUUTRawStandardDeviationUnitUID", nUUTRawStandardDeviationUnitUID) :
                new ObjectParameter("nUUTRawStandardDeviationUnitUID", typeof(global::System.Guid));
    
            var nUUTRawStandardDeviationFormatUIDParameter = nUUTRawStandardDeviationFormatUID.HasValue ?
                new ObjectParameter("nUUTRawStandardDeviationFormatUID", nUUTRawStandardDeviationFormatUID) :
                new ObjectParameter("nUUTRawStandardDeviationFormatUID", typeof(global::System.Guid));
    
            var nReferenceStandardDeviationUnitUIDParameter = nReferenceStandardDeviationUnitUID.HasValue ?
                new ObjectParameter("nReferenceStandardDeviationUnitUID", nReferenceStandardDeviationUnitUID) :
                new ObjectParameter("nReferenceStandardDeviationUnitUID", typeof(global::System.Guid));
    
            var nReferenceStandardDeviationFormatUIDParameter = nReferenceStandardDeviationFormatUID.HasValue ?
                new ObjectParameter("nReferenceStandardDeviationFormatUID", nReferenceStandardDeviationFormatUID) :
                new ObjectParameter("nReferenceStandardDeviationFormatUID", typeof(global::System.Guid));
    
            // The Reference2 and ReferenceRaw2 variants are independent parameters with their own
            // names and their own entries in the function import. Passing a Reference value under
            // a Reference2 name would not be caught here.
            var nReference2StandardDeviationUnitUIDParameter = nReference2StandardDeviationUnitUID.HasValue ?
                new ObjectParameter("nReference2StandardDeviationUnitUID", nReference2StandardDeviationUnitUID) :
                new ObjectParameter("nReference2StandardDeviationUnitUID", typeof(global::System.Guid));
    
            var nReference2StandardDeviationFormatUIDParameter = nReference2StandardDeviationFormatUID.HasValue ?
                new ObjectParameter("nReference2StandardDeviationFormatUID", nReference2StandardDeviationFormatUID) :
                new ObjectParameter("nReference2StandardDeviationFormatUID", typeof(global::System.Guid));
    
            var nReferenceRawStandardDeviationUnitUIDParameter = nReferenceRawStandardDeviationUnitUID.HasValue ?
                new ObjectParameter("nReferenceRawStandardDeviationUnitUID", nReferenceRawStandardDeviationUnitUID) :
                new ObjectParameter("nReferenceRawStandardDeviationUnitUID", typeof(global::System.Guid));
    
            var nReferenceRawStandardDeviationFormatUIDParameter = nReferenceRawStandardDeviationFormatUID.HasValue ?
                new ObjectParameter("nReferenceRawStandardDeviationFormatUID", nReferenceRawStandardDeviationFormatUID) :
                new ObjectParameter("nReferenceRawStandardDeviationFormatUID", typeof(global::System.Guid));
    
            var nReferenceRaw2StandardDeviationUnitUIDParameter = nReferenceRaw2StandardDeviationUnitUID.HasValue ?
                new ObjectParameter("nReferenceRaw2StandardDeviationUnitUID", nReferenceRaw2StandardDeviationUnitUID) :
                new ObjectParameter("nReferenceRaw2StandardDeviationUnitUID", typeof(global::System.Guid));
    
            var nReferenceRaw2StandardDeviationFormatUIDParameter = nReferenceRaw2StandardDeviationFormatUID.HasValue ?
                new ObjectParameter("nReferenceRaw2StandardDeviationFormatUID", nReferenceRaw2StandardDeviationFormatUID) :
                new ObjectParameter("nReferenceRaw2StandardDeviationFormatUID", typeof(global::System.Guid));
    
            // The sample-rate unit and format close the run of identifier pairs. Their measured
            // value, nSampleRate, is wrapped further down among the doubles, so the pair and its
            // number sit apart in both the signature and the ExecuteFunction list.
            var nSampleRateUnitUIDParameter = nSampleRateUnitUID.HasValue ?
                new ObjectParameter("nSampleRateUnitUID", nSampleRateUnitUID) :
                new ObjectParameter("nSampleRateUnitUID", typeof(global::System.Guid));
    
            var nSampleRateFormatUIDParameter = nSampleRateFormatUID.HasValue ?
                new ObjectParameter("nSampleRateFormatUID", nSampleRateFormatUID) :
                new ObjectParameter("nSampleRateFormatUID", typeof(global::System.Guid));
    
            // From here the arguments switch from IDs to measured numbers, and the type-only
            // fallback switches to typeof(double). The type in the null branch must match the
            // argument's own type, or a NULL would be described to EF with a different type than a
            // filled value of the same argument. NaN and infinity are not checked and reach the
            // provider unchanged.
            var nMinimumUUTParameter = nMinimumUUT.HasValue ?
                new ObjectParameter("nMinimumUUT", nMinimumUUT) :
                new ObjectParameter("nMinimumUUT", typeof(double));
    
            var nMaximumUUTParameter = nMaximumUUT.HasValue ?
                new ObjectParameter("nMaximumUUT", nMaximumUUT) :
                new ObjectParameter("nMaximumUUT", typeof(double));
    
            var nMinimumReferenceParameter = nMinimumReference.HasValue ?
                new ObjectParameter("nMinimumReference", nMinimumReference) :
                new ObjectParameter("nMinimumReference", typeof(double));
    
            var nMaximumReferenceParameter = nMaximumReference.HasValue ?
                new ObjectParameter("nMaximumReference", nMaximumReference) :
                new ObjectParameter("nMaximumReference", typeof(double));
    
            var nUUTStandardDeviationParameter = nUUTStandardDeviation.HasValue ?
                new ObjectParameter("nUUTStandardDeviation", nUUTStandardDeviation) :
                new ObjectParameter("nUUTStandardDeviation", typeof(double));
    
            var nUUTRawStandardDeviationParameter = nUUTRawStandardDeviation.HasValue ?
                new ObjectParameter("nUUTRawStandardDeviation", nUUTRawStandardDeviation) :
                new ObjectParameter("nUUTRawStandardDeviation", typeof(double));
    
            var nReferenceStandardDeviationParameter = nReferenceStandardDeviation.HasValue ?
                new ObjectParameter("nReferenceStandardDeviation", nReferenceStandardDeviation) :
                new ObjectParameter("nReferenceStandardDeviation", typeof(double));
    
            var nReference2StandardDeviationParameter = nReference2StandardDeviation.HasValue ?
                new ObjectParameter("nReference2StandardDeviation", nReference2StandardDeviation) :
                new ObjectParameter("nReference2StandardDeviation", typeof(double));
    
            var nReferenceRawStandardDeviationParameter = nReferenceRawStandardDeviation.HasValue ?
                new ObjectParameter("nReferenceRawStandardDeviation", nReferenceRawStandardDeviation) :
                new ObjectParameter("nReferenceRawStandardDeviation", typeof(double));
    
            var nReferenceRaw2StandardDeviationParameter = nReferenceRaw2StandardDeviation.HasValue ?
                new ObjectParameter("nReferenceRaw2StandardDeviation", nReferenceRaw2StandardDeviation) :
                new ObjectParameter("nReferenceRaw2StandardDeviation", typeof(double));
    
            // Sample counts are passed as int with no check that they are non-negative or
            // consistent with each other. For example, nNumberOfSamplesUUT = 10 with
            // nNumberOfSamplesDiscarded = 12 reaches the procedure exactly as given.
            var nNumberOfSamplesReferenceParameter = nNumberOfSamplesReference.HasValue ?
                new ObjectParameter("nNumberOfSamplesReference", nNumberOfSamplesReference) :
                new ObjectParameter("nNumberOfSamplesReference", typeof(int));
    
            var nNumberOfSamplesUUTParameter = nNumberOfSamplesUUT.HasValue ?
                new ObjectParameter("nNumberOfSamplesUUT", nNumberOfSamplesUUT) :
                new ObjectParameter("nNumberOfSamplesUUT", typeof(int));
    
            var nNumberOfSamplesDiscardedParameter = nNumberOfSamplesDiscarded.HasValue ?
                new ObjectParameter("nNumberOfSamplesDiscarded", nNumberOfSamplesDiscarded) :
                new ObjectParameter("nNumberOfSamplesDiscarded", typeof(int));
    
            // nSampleRate and nChiSquared fall back to typeof(double) like the other measurements,
            // so a missing value arrives as a NULL float rather than as zero.
            var nSampleRateParameter = nSampleRate.HasValue ?
                new ObjectParameter("nSampleRate", nSampleRate) :
                new ObjectParameter("nSampleRate", typeof(double));
    
            var nChiSquaredParameter = nChiSquared.HasValue ?
                new ObjectParameter("nChiSquared", nChiSquared) :
                new ObjectParameter("nChiSquared", typeof(double));
    
            // The l-prefixed flags are ints, not bools, so any integer is forwarded as is, not
            // only 0 or 1. A null flag becomes a NULL int parameter, and how the procedure treats
            // it is decided on the database side.
            var lNoisyParameter = lNoisy.HasValue ?
                new ObjectParameter("lNoisy", lNoisy) :
                new ObjectParameter("lNoisy", typeof(int));
    
            var lReliableParameter = lReliable.HasValue ?
                new ObjectParameter("lReliable", lReliable) :
                new ObjectParameter("lReliable", typeof(int));
    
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
    
            // The add and update audit fields are plain arguments. This method fills in no
            // facility, user or time of its own, so a caller passing null here sends NULL rather
            // than the current context.
            var nAddFacilityUIDParameter = nAddFacilityUID.HasValue ?
                new ObjectParameter("nAddFacilityUID", nAddFacilityUID) :
                new ObjectParameter("nAddFacilityUID", typeof(global::System.Guid));
    
            var nAddUserUIDParameter = nAddUserUID.HasValue ?
                new ObjectParameter("nAddUserUID", nAddUserUID) :
                new ObjectParameter("nAddUserUID", typeof(global::System.Guid));
    
            // DateTime values are passed with their Kind untouched. No conversion to or from UTC
            // happens in this method, so callers must agree on the time base before calling.
            var tAddTimeParameter = tAddTime.HasValue ?
                new ObjectParameter("tAddTime", tAddTime) :
                new ObjectParameter("tAddTime", typeof(global::System.DateTime));
    
            var nUpdateFacilityUIDParameter = nUpdateFacilityUID.HasValue ?
                new ObjectParameter("nUpdateFacilityUID", nUpdateFacilityUID) :
                new ObjectParameter("nUpdateFacilityUID", typeof(global::System.Guid));
    
            var nUpdateUserUIDParameter = nUpdateUserUID.HasValue ?
                new ObjectParameter("nUpdateUserUID", nUpdateUserUID) :
                new ObjectParameter("nUpdateUserUID", typeof(global::System.Guid));
    
            var tUpdateTimeParameter = tUpdateTime.HasValue ?
                new ObjectParameter("tUpdateTime", tUpdateTime) :
                new ObjectParameter("tUpdateTime", typeof(global::System.DateTime));
    
            // tMobileTime is wrapped the same way. It is the last argument, matching its position
            // at the end of the ExecuteFunction list.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(global::System.DateTime));
    
            // The DbContext is cast to IObjectContextAdapter to reach the underlying
            // ObjectContext, which offers ExecuteFunction. ExecuteFunction looks up
            // spl_Mobile_PointStatistics_Insert among the model's function imports and binds the
            // parameters by name; if the import is missing from the model, the call fails before
            // anything runs. Errors raised by the procedure surface as exceptions from this call,
            // not through the returned int. That int is the affected-row count that
            // ExecuteFunction reports for the command.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_PointStatistics_Insert", nPointStatisticUIDParameter, nPointUIDParameter, nMinimumUUTUnitUIDParameter, nMinimumUUTFormatUIDParameter, nMaximumUUTUnitUIDParameter, nMaximumUUTFormatUIDParameter, nMinimumReferenceUnitUIDParameter, nMinimumReferenceFormatUIDParameter, nMaximumReferenceUnitUIDParameter, nMaximumReferenceFormatUIDParameter, nUUTStandardDeviationUnitUIDParameter, nUUTStandardDeviationFormatUIDParameter, nUUTRawStandardDeviationUnitUIDParameter, nUUTRawStandardDeviationFormatUIDParameter, nReferenceStandardDeviationUnitUIDParameter, nReferenceStandardDeviationFormatUIDParameter, nReference2StandardDeviationUnitUIDParameter, nReference2StandardDeviationFormatUIDParameter, nReferenceRawStandardDeviationUnitUIDParameter, nReferenceRawStandardDeviationFormatUIDParameter, nReferenceRaw2StandardDeviationUnitUIDParameter, nReferenceRaw2StandardDeviationFormatUIDParameter, nSampleRateUnitUIDParameter, nSampleRateFormatUIDParameter, nMinimumUUTParameter, nMaximumUUTParameter, nMinimumReferenceParameter, nMaximumReferenceParameter, nUUTStandardDeviationParameter, nUUTRawStandardDeviationParameter, nReferenceStandardDeviationParameter, nReference2StandardDeviationParameter, nReferenceRawStandardDeviationParameter, nReferenceRaw2StandardDeviationParameter, nNumberOfSamplesReferenceParameter, nNumberOfSamplesUUTParameter, nNumberOfSamplesDiscardedParameter, nSampleRateParameter, nChiSquaredParameter, lNoisyParameter, lReliableParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    }
}
