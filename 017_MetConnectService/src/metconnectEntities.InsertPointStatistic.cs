/*
 * Calls the InsertPointStatistic stored function through Entity Framework 6 and returns its
 * integer result. Each of the 48 nullable arguments becomes one ObjectParameter with the same
 * name. A present value is sent as it is; a missing value becomes a typed parameter with no value,
 * which reaches the database as null. The parameters are then passed to
 * ObjectContext.ExecuteFunction in the same order as the method signature. The method keeps no
 * state between calls and does not validate any value before sending it.
 */
namespace MetConnectService
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class metconnectEntities : DbContext
    {
        /// <summary>
        /// Virtual, so a subclass of the context can override the call. The method does no checks
        /// of its own: any Guid, double or int, including NaN, negative or zero values, is
        /// forwarded unchanged. Any failure from the database or the model mapping surfaces as an
        /// exception from ExecuteFunction. Every argument may be null, and a null never throws
        /// here. It only decides which ObjectParameter constructor runs.
        /// </summary>
        public virtual int InsertPointStatistic(Nullable<System.Guid> nPointStatisticUID, Nullable<System.Guid> nPointUID, Nullable<System.Guid> nMinimumUUTUnitUID, Nullable<System.Guid> nMinimumUUTFormatUID, Nullable<System.Guid> nMaximumUUTUnitUID, Nullable<System.Guid> nMaximumUUTFormatUID, Nullable<System.Guid> nMinimumReferenceUnitUID, Nullable<System.Guid> nMinimumReferenceFormatUID, Nullable<System.Guid> nMaximumReferenceUnitUID, Nullable<System.Guid> nMaximumReferenceFormatUID, Nullable<System.Guid> nUUTStandardDeviationUnitUID, Nullable<System.Guid> nUUTStandardDeviationFormatUID, Nullable<System.Guid> nUUTRawStandardDeviationUnitUID, Nullable<System.Guid> nUUTRawStandardDeviationFormatUID, Nullable<System.Guid> nReferenceStandardDeviationUnitUID, Nullable<System.Guid> nReferenceStandardDeviationFormatUID, Nullable<System.Guid> nReference2StandardDeviationUnitUID, Nullable<System.Guid> nReference2StandardDeviationFormatUID, Nullable<System.Guid> nReferenceRawStandardDeviationUnitUID, Nullable<System.Guid> nReferenceRawStandardDeviationFormatUID, Nullable<System.Guid> nReferenceRaw2StandardDeviationUnitUID, Nullable<System.Guid> nReferenceRaw2StandardDeviationFormatUID, Nullable<System.Guid> nSampleRateUnitUID, Nullable<System.Guid> nSampleRateFormatUID, Nullable<double> nMinimumUUT, Nullable<double> nMaximumUUT, Nullable<double> nMinimumReference, Nullable<double> nMaximumReference, Nullable<double> nUUTStandardDeviation, Nullable<double> nUUTRawStandardDeviation, Nullable<double> nReferenceStandardDeviation, Nullable<double> nReference2StandardDeviation, Nullable<double> nReferenceRawStandardDeviation, Nullable<double> nReferenceRaw2StandardDeviation, Nullable<int> nNumberOfSamplesReference, Nullable<int> nNumberOfSamplesUUT, Nullable<int> nNumberOfSamplesDiscarded, Nullable<double> nSampleRate, Nullable<double> nChiSquared, Nullable<int> lNoisy, Nullable<int> lReliable, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.Guid> nImportUID)
        {
            // This is the pattern repeated for every argument. With a value, for example a Guid g,
            // the parameter carries g. With null, the (name, Type) constructor builds a Guid-typed
            // parameter whose value is empty, so the provider still knows the parameter's type and
            // sends a database null. The name string must match the function import's parameter
            // name exactly, or the call fails at run time.
            var nPointStatisticUIDParameter = nPointStatisticUID.HasValue ?
                new ObjectParameter("nPointStatisticUID", nPointStatisticUID) :
                new ObjectParameter("nPointStatisticUID", typeof(System.Guid));
    
            // Passed the same way as the first identifier. Nothing here checks whether the two
            // Guids are related or whether this one refers to an existing row; that is left to the
            // database.
            var nPointUIDParameter = nPointUID.HasValue ?
                new ObjectParameter("nPointUID", nPointUID) :
                new ObjectParameter("nPointUID", typeof(System.Guid));
    
            // The Guid arguments from here through nSampleRateFormatUID come in unit and format
            // pairs. Each pair belongs to one numeric value sent later in the call. The two
            // members of a pair are handled independently, so a unit can be sent with a null
            // format, or the reverse.
            var nMinimumUUTUnitUIDParameter = nMinimumUUTUnitUID.HasValue ?
                new ObjectParameter("nMinimumUUTUnitUID", nMinimumUUTUnitUID) :
                new ObjectParameter("nMinimumUUTUnitUID", typeof(System.Guid));
    
            var nMinimumUUTFormatUIDParameter = nMinimumUUTFormatUID.HasValue ?
                new ObjectParameter("nMinimumUUTFormatUID", nMinimumUUTFormatUID) :
                new ObjectParameter("nMinimumUUTFormatUID", typeof(System.Guid));
    
            var nMaximumUUTUnitUIDParameter = nMaximumUUTUnitUID.HasValue ?
                new ObjectParameter("nMaximumUUTUnitUID", nMaximumUUTUnitUID) :
                new ObjectParameter("nMaximumUUTUnitUID", typeof(System.Guid));
    
            var nMaximumUUTFormatUIDParameter = nMaximumUUTFormatUID.HasValue ?
                new ObjectParameter("nMaximumUUTFormatUID", nMaximumUUTFormatUID) :
                new ObjectParameter("nMaximumUUTFormatUID", typeof(System.Guid));
    
            // Same unit and format pairing for the reference minimum and maximum. These pair with
            // nMinimumReference and nMaximumReference, which are sent as doubles further down.
            var nMinimumReferenceUnitUIDParameter = nMinimumReferenceUnitUID.HasValue ?
                new ObjectParameter("nMinimumReferenceUnitUID", nMinimumReferenceUnitUID) :
                new ObjectParameter("nMinimumReferenceUnitUID", typeof(System.Guid));
    
            var nMinimumReferenceFormatUIDParameter = nMinimumReferenceFormatUID.HasValue ?
                new ObjectParameter("nMinimumReferenceFormatUID", nMinimumReferenceFormatUID) :
                new ObjectParameter("nMinimumReferenceFormatUID", typeof(System.Guid));
    
            var nMaximumReferenceUnitUIDParameter = nMaximumReferenceUnitUID.HasValue ?
                new ObjectParameter("nMaximumReferenceUnitUID", nMaximumReferenceUnitUID) :
                new ObjectParameter("nMaximumReferenceUnitUID", typeof(System.Guid));
    
            var nMaximumReferenceFormatUIDParameter = nMaximumReferenceFormatUID.HasValue ?
                new ObjectParameter("nMaximumReferenceFormatUID", nMaximumReferenceFormatUID) :
                new ObjectParameter("nMaximumReferenceFormatUID", typeof(System.Guid));
    
            // Unit and format pairs for the UUT standard deviation values, in the same order as
            // the matching doubles built later: plain first, then raw.
            var nUUTStandardDeviationUnitUIDParameter = nUUTStandardDeviationUnitUID.HasValue ?
                new ObjectParameter("nUUTStandardDeviationUnitUID", nUUTStandardDeviationUnitUID) :
                new ObjectParameter("nUUTStandardDeviationUnitUID", typeof(System.Guid));
    
            var nUUTStandardDeviationFormatUIDParameter = nUUTStandardDeviationFormatUID.HasValue ?
                new ObjectParameter("nUUTStandardDeviationFormatUID", nUUTStandardDeviationFormatUID) :
                new ObjectParameter("nUUTStandardDeviationFormatUID", typeof(System.Guid));
    
            var nUUTRawStandardDeviationUnitUIDParameter = nUUTRawStandardDeviationUnitUID.HasValue ?
                new ObjectParameter("nUUTRawStandardDeviationUnitUID", nUUTRawStandardDeviationUnitUID) :
                new ObjectParameter("nUUTRawStandardDeviationUnitUID", typeof(System.Guid));
    
            var nUUTRawStandardDeviationFormatUIDParameter = nUUTRawStandardDeviationFormatUID.HasValue ?
                new ObjectParameter("nUUTRawStandardDeviationFormatUID", nUUTRawStandardDeviationFormatUID) :
                new ObjectParameter("nUUTRawStandardDeviationFormatUID", typeof(System.Guid));
    
            // Reference standard deviation pairs follow, in the order plain, 2, raw, raw 2. That
            // order matches the four reference standard deviation doubles built further down.
            var nReferenceStandardDeviationUnitUIDParameter = nReferenceStandardDeviationUnitUID.HasValue ?
                new ObjectParameter("nReferenceStandardDeviationUnitUID", nReferenceStandardDeviationUnitUID) :
                new ObjectParameter("nReferenceStandardDeviationUnitUID", typeof(System.Guid));
    
            var nReferenceStandardDeviationFormatUIDParameter = nReferenceStandardDeviationFormatUID.HasValue ?
                new ObjectParameter("nReferenceStandardDeviationFormatUID", nReferenceStandardDeviationFormatUID) :
                new ObjectParameter("nReferenceStandardDeviationFormatUID", typeof(System.Guid));
    
            // The "2" variants are separate parameters with their own names. A value meant for
            // nReferenceStandardDeviationUnitUID will not reach this parameter, and the reverse
            // also holds.
            var nReference2StandardDeviationUnitUIDParameter = nReference2StandardDeviationUnitUID.HasValue ?
                new ObjectParameter("nReference2StandardDeviationUnitUID", nReference2StandardDeviationUnitUID) :
                new ObjectParameter("nReference2StandardDeviationUnitUID", typeof(System.Guid));
    
            var nReference2StandardDeviationFormatUIDParameter = nReference2StandardDeviationFormatUID.HasValue ?
                new ObjectParameter("nReference2StandardDeviationFormatUID", nReference2StandardDeviationFormatUID) :
                new ObjectParameter("nReference2StandardDeviationFormatUID", typeof(System.Guid));
    
            var nReferenceRawStandardDeviationUnitUIDParameter = nReferenceRawStandardDeviationUnitUID.HasValue ?
                new ObjectParameter("nReferenceRawStandardDeviationUnitUID", nReferenceRawStandardDeviationUnitUID) :
                new ObjectParameter("nReferenceRawStandardDeviationUnitUID", typeof(System.Guid));
    
            var nReferenceRawStandardDeviationFormatUIDParameter = nReferenceRawStandardDeviationFormatUID.HasValue ?
                new ObjectParameter("nReferenceRawStandardDeviationFormatUID", nReferenceRawStandardDeviationFormatUID) :
                new ObjectParameter("nReferenceRawStandardDeviationFormatUID", typeof(System.Guid));
    
            var nReferenceRaw2StandardDeviationUnitUIDParameter = nReferenceRaw2StandardDeviationUnitUID.HasValue ?
                new ObjectParameter("nReferenceRaw2StandardDeviationUnitUID", nReferenceRaw2StandardDeviationUnitUID) :
                new ObjectParameter("nReferenceRaw2StandardDeviationUnitUID", typeof(System.Guid));
    
            var nReferenceRaw2StandardDeviationFormatUIDParameter = nReferenceRaw2StandardDeviationFormatUID.HasValue ?
                new ObjectParameter("nReferenceRaw2StandardDeviationFormatUID", nReferenceRaw2StandardDeviationFormatUID) :
                new ObjectParameter("nReferenceRaw2StandardDeviationFormatUID", typeof(System.Guid));
    
            // The last unit and format pair. It belongs to nSampleRate, which is built later,
            // after the sample counts.
            var nSampleRateUnitUIDParameter = nSampleRateUnitUID.HasValue ?
                new ObjectParameter("nSampleRateUnitUID", nSampleRateUnitUID) :
                new ObjectParameter("nSampleRateUnitUID", typeof(System.Guid));
    
            var nSampleRateFormatUIDParameter = nSampleRateFormatUID.HasValue ?
                new ObjectParameter("nSampleRateFormatUID", nSampleRateFormatUID) :
                new ObjectParameter("nSampleRateFormatUID", typeof(System.Guid));
    
            // From here the null branch passes typeof(double) instead of Guid. Example:
            // nMinimumUUT = 2.5 gives a parameter holding 2.5, while null gives an empty
            // double-typed parameter. Nothing compares a minimum against its maximum here, so a
            // minimum of 5 with a maximum of 3 is sent as it is.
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
    
            // Standard deviation values are forwarded without any sign or range check. A negative
            // value such as -0.1 reaches the stored function unchanged.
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
    
            // The sample counts switch the null branch to typeof(int). Example:
            // nNumberOfSamplesUUT = 0 has a value, so zero is sent rather than null. Only a null
            // argument produces a database null.
            var nNumberOfSamplesReferenceParameter = nNumberOfSamplesReference.HasValue ?
                new ObjectParameter("nNumberOfSamplesReference", nNumberOfSamplesReference) :
                new ObjectParameter("nNumberOfSamplesReference", typeof(int));
    
            var nNumberOfSamplesUUTParameter = nNumberOfSamplesUUT.HasValue ?
                new ObjectParameter("nNumberOfSamplesUUT", nNumberOfSamplesUUT) :
                new ObjectParameter("nNumberOfSamplesUUT", typeof(int));
    
            var nNumberOfSamplesDiscardedParameter = nNumberOfSamplesDiscarded.HasValue ?
                new ObjectParameter("nNumberOfSamplesDiscarded", nNumberOfSamplesDiscarded) :
                new ObjectParameter("nNumberOfSamplesDiscarded", typeof(int));
    
            // nSampleRate is a double even though it sits between the int arguments. Its unit and
            // format were sent earlier as nSampleRateUnitUID and nSampleRateFormatUID.
            var nSampleRateParameter = nSampleRate.HasValue ?
                new ObjectParameter("nSampleRate", nSampleRate) :
                new ObjectParameter("nSampleRate", typeof(double));
    
            // Forwarded as a double with the same null rule. No check ties this value to the
            // sample counts.
            var nChiSquaredParameter = nChiSquared.HasValue ?
                new ObjectParameter("nChiSquared", nChiSquared) :
                new ObjectParameter("nChiSquared", typeof(double));
    
            // The l-prefixed arguments are typed int, not bool, so any int is accepted and passed
            // through. Example: lNoisy = 2 is sent as 2, because no range check limits these to 0
            // and 1 here. Null gives an empty int-typed parameter.
            var lNoisyParameter = lNoisy.HasValue ?
                new ObjectParameter("lNoisy", lNoisy) :
                new ObjectParameter("lNoisy", typeof(int));
    
            var lReliableParameter = lReliable.HasValue ?
                new ObjectParameter("lReliable", lReliable) :
                new ObjectParameter("lReliable", typeof(int));
    
            var lActiveParameter = lActive.HasValue ?
                new ObjectParameter("lActive", lActive) :
                new ObjectParameter("lActive", typeof(int));
    
            // Sent as an int like the other l-prefixed values. This method only inserts; it does
            // not act on the value itself.
            var lDeletedParameter = lDeleted.HasValue ?
                new ObjectParameter("lDeleted", lDeleted) :
                new ObjectParameter("lDeleted", typeof(int));
    
            var lApprovedParameter = lApproved.HasValue ?
                new ObjectParameter("lApproved", lApproved) :
                new ObjectParameter("lApproved", typeof(int));
    
            var lAddedParameter = lAdded.HasValue ?
                new ObjectParameter("lAdded", lAdded) :
                new ObjectParameter("lAdded", typeof(int));
    
            // The last three Guids follow the same Guid pattern as the first block. Each may be
            // null independently, and none is looked up or validated before the call.
            var nAddFacilityUIDParameter = nAddFacilityUID.HasValue ?
                new ObjectParameter("nAddFacilityUID", nAddFacilityUID) :
                new ObjectParameter("nAddFacilityUID", typeof(System.Guid));
    
            var nAddUserUIDParameter = nAddUserUID.HasValue ?
                new ObjectParameter("nAddUserUID", nAddUserUID) :
                new ObjectParameter("nAddUserUID", typeof(System.Guid));
    
            var nImportUIDParameter = nImportUID.HasValue ?
                new ObjectParameter("nImportUID", nImportUID) :
                new ObjectParameter("nImportUID", typeof(System.Guid));
    
            // DbContext implements IObjectContextAdapter explicitly, so the cast is needed to
            // reach ObjectContext. The first argument must match the function import name in the
            // model. The parameter list mirrors the method signature, so a parameter added or
            // removed must be changed in the signature, in its own construction block and in this
            // list. The int returned is whatever ExecuteFunction reports, which for a non-query
            // function is an affected-row count rather than an identifier.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertPointStatistic", nPointStatisticUIDParameter, nPointUIDParameter, nMinimumUUTUnitUIDParameter, nMinimumUUTFormatUIDParameter, nMaximumUUTUnitUIDParameter, nMaximumUUTFormatUIDParameter, nMinimumReferenceUnitUIDParameter, nMinimumReferenceFormatUIDParameter, nMaximumReferenceUnitUIDParameter, nMaximumReferenceFormatUIDParameter, nUUTStandardDeviationUnitUIDParameter, nUUTStandardDeviationFormatUIDParameter, nUUTRawStandardDeviationUnitUIDParameter, nUUTRawStandardDeviationFormatUIDParameter, nReferenceStandardDeviationUnitUIDParameter, nReferenceStandardDeviationFormatUIDParameter, nReference2StandardDeviationUnitUIDParameter, nReference2StandardDeviationFormatUIDParameter, nReferenceRawStandardDeviationUnitUIDParameter, nReferenceRawStandardDeviationFormatUIDParameter, nReferenceRaw2StandardDeviationUnitUIDParameter, nReferenceRaw2StandardDeviationFormatUIDParameter, nSampleRateUnitUIDParameter, nSampleRateFormatUIDParameter, nMinimumUUTParameter, nMaximumUUTParameter, nMinimumReferenceParameter, nMaximumReferenceParameter, nUUTStandardDeviationParameter, nUUTRawStandardDeviationParameter, nReferenceStandardDeviationParameter, nReference2StandardDeviationParameter, nReferenceRawStandardDeviationParameter, nReferenceRaw2StandardDeviationParameter, nNumberOfSamplesReferenceParameter, nNumberOfSamplesUUTParameter, nNumberOfSamplesDiscardedParameter, nSampleRateParameter, nChiSquaredParameter, lNoisyParameter, lReliableParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, nImportUIDParameter);
        }
    }
}
