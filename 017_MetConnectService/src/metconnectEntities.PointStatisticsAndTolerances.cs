/*
 * Wraps three database functions as methods of the Entity Framework context so callers can invoke
 * them with ordinary nullable .NET values. Each method turns its arguments into named
 * ObjectParameter objects and hands them, with the function name, to the ObjectContext behind this
 * DbContext. The first method sends one full set of point statistics, with measured values, their
 * unit and format identifiers, sample counts, integer flags and audit fields, and returns the
 * integer that ExecuteFunction reports. The other two read point tolerance data: one takes no
 * arguments and yields nullable Guids, the other takes a start date and a count and yields typed
 * result rows. The methods share no state beyond the context itself and can be called in any
 * order.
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
        /// Builds one ObjectParameter per argument, then makes a single ExecuteFunction call with
        /// the function name and every parameter, in the same order as this signature. The
        /// non-generic ExecuteFunction overload returns an int rather than rows, and that value is
        /// returned unchanged. No argument is validated or converted here, so whatever the caller
        /// passes, including nulls, reaches the database function as given. The method is virtual,
        /// so a derived context can override it and replace the database call.
        /// </summary>
        public virtual int spl_Mobile_PointStatistics_Update(Nullable<System.Guid> nPointStatisticUID, Nullable<System.Guid> nPointUID, Nullable<System.Guid> nMinimumUUTUnitUID, Nullable<System.Guid> nMinimumUUTFormatUID, Nullable<System.Guid> nMaximumUUTUnitUID, Nullable<System.Guid> nMaximumUUTFormatUID, Nullable<System.Guid> nMinimumReferenceUnitUID, Nullable<System.Guid> nMinimumReferenceFormatUID, Nullable<System.Guid> nMaximumReferenceUnitUID, Nullable<System.Guid> nMaximumReferenceFormatUID, Nullable<System.Guid> nUUTStandardDeviationUnitUID, Nullable<System.Guid> nUUTStandardDeviationFormatUID, Nullable<System.Guid> nUUTRawStandardDeviationUnitUID, Nullable<System.Guid> nUUTRawStandardDeviationFormatUID, Nullable<System.Guid> nReferenceStandardDeviationUnitUID, Nullable<System.Guid> nReferenceStandardDeviationFormatUID, Nullable<System.Guid> nReference2StandardDeviationUnitUID, Nullable<System.Guid> nReference2StandardDeviationFormatUID, Nullable<System.Guid> nReferenceRawStandardDeviationUnitUID, Nullable<System.Guid> nReferenceRawStandardDeviationFormatUID, Nullable<System.Guid> nReferenceRaw2StandardDeviationUnitUID, Nullable<System.Guid> nReferenceRaw2StandardDeviationFormatUID, Nullable<System.Guid> nSampleRateUnitUID, Nullable<System.Guid> nSampleRateFormatUID, Nullable<double> nMinimumUUT, Nullable<double> nMaximumUUT, Nullable<double> nMinimumReference, Nullable<double> nMaximumReference, Nullable<double> nUUTStandardDeviation, Nullable<double> nUUTRawStandardDeviation, Nullable<double> nReferenceStandardDeviation, Nullable<double> nReference2StandardDeviation, Nullable<double> nReferenceRawStandardDeviation, Nullable<double> nReferenceRaw2StandardDeviation, Nullable<int> nNumberOfSamplesReference, Nullable<int> nNumberOfSamplesUUT, Nullable<int> nNumberOfSamplesDiscarded, Nullable<double> nSampleRate, Nullable<double> nChiSquared, Nullable<int> lNoisy, Nullable<int> lReliable, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // Every parameter below follows this pattern. When the nullable argument has a value,
            // the parameter carries that value. When it is null, the constructor that takes a Type
            // creates a parameter of that type with no value, so the function still receives the
            // parameter, as a database null with a known type. Each name string must match the
            // parameter name declared for the function import in the model. A typo or rename on
            // either side breaks only that one parameter, and only at run time.
            var nPointStatisticUIDParameter = nPointStatisticUID.HasValue ?
                new ObjectParameter("nPointStatisticUID", nPointStatisticUID) :
                new ObjectParameter("nPointStatisticUID", typeof(System.Guid));
    
            // The point identifier is handled the same way as the statistic identifier. A null
            // point argument is not rejected here; it becomes a typed Guid parameter with no
            // value.
            var nPointUIDParameter = nPointUID.HasValue ?
                new ObjectParameter("nPointUID", nPointUID) :
                new ObjectParameter("nPointUID", typeof(System.Guid));
    
            // The next group of Guid arguments comes in unit and format pairs, one pair for each
            // measured quantity. The pairs cover the UUT and reference minimums and maximums, the
            // several standard deviations and the sample rate. Each half of a pair is handled
            // separately, so a unit can be sent while its format is null, and the reverse.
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
    
            // The standard deviation pairs follow the same layout. They cover UUT, raw UUT,
            // reference, second reference, raw reference and raw second reference values.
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
    
            var nReferenceStandardDeviationUnitUIDParameter = nReferenceStandardDeviationUnitUID.HasValue ?
                new ObjectParameter("nReferenceStandardDeviationUnitUID", nReferenceStandardDeviationUnitUID) :
                new ObjectParameter("nReferenceStandardDeviationUnitUID", typeof(System.Guid));
    
            var nReferenceStandardDeviationFormatUIDParameter = nReferenceStandardDeviationFormatUID.HasValue ?
                new ObjectParameter("nReferenceStandardDeviationFormatUID", nReferenceStandardDeviationFormatUID) :
                new ObjectParameter("nReferenceStandardDeviationFormatUID", typeof(System.Guid));
    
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
    
            // The sample rate unit and format pair is the last of the Guid pairs. Its numeric
            // value is sent further down, with the other double values.
            var nSampleRateUnitUIDParameter = nSampleRateUnitUID.HasValue ?
                new ObjectParameter("nSampleRateUnitUID", nSampleRateUnitUID) :
                new ObjectParameter("nSampleRateUnitUID", typeof(System.Guid));
    
            var nSampleRateFormatUIDParameter = nSampleRateFormatUID.HasValue ?
                new ObjectParameter("nSampleRateFormatUID", nSampleRateFormatUID) :
                new ObjectParameter("nSampleRateFormatUID", typeof(System.Guid));
    
            // The measured values are typed as double when null, matching their Nullable<double>
            // arguments. A present value is passed exactly as given: a minimum of 0.5 with a
            // maximum of 0.2 is not checked or swapped here.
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
    
            // The standard deviation values are sent as plain doubles next to their unit and
            // format identifiers above. No conversion between units happens in this method.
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
    
            // The three sample counts are typed as int. Negative numbers, or a discarded count
            // larger than the sample count, pass through here unchecked.
            var nNumberOfSamplesReferenceParameter = nNumberOfSamplesReference.HasValue ?
                new ObjectParameter("nNumberOfSamplesReference", nNumberOfSamplesReference) :
                new ObjectParameter("nNumberOfSamplesReference", typeof(int));
    
            var nNumberOfSamplesUUTParameter = nNumberOfSamplesUUT.HasValue ?
                new ObjectParameter("nNumberOfSamplesUUT", nNumberOfSamplesUUT) :
                new ObjectParameter("nNumberOfSamplesUUT", typeof(int));
    
            var nNumberOfSamplesDiscardedParameter = nNumberOfSamplesDiscarded.HasValue ?
                new ObjectParameter("nNumberOfSamplesDiscarded", nNumberOfSamplesDiscarded) :
                new ObjectParameter("nNumberOfSamplesDiscarded", typeof(int));
    
            // The sample rate and the chi-squared value are doubles, like the measured values
            // above.
            var nSampleRateParameter = nSampleRate.HasValue ?
                new ObjectParameter("nSampleRate", nSampleRate) :
                new ObjectParameter("nSampleRate", typeof(double));
    
            var nChiSquaredParameter = nChiSquared.HasValue ?
                new ObjectParameter("nChiSquared", nChiSquared) :
                new ObjectParameter("nChiSquared", typeof(double));
    
            // The arguments whose names start with l are typed Nullable<int>, not bool, so they go
            // to the database as integers. For example, a caller passing 1 sends 1 and a caller
            // passing 0 sends 0. Any other integer, such as 2, is also sent as it is, because this
            // method does not restrict the range.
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
    
            // The audit values come next: facility and user Guids plus a DateTime for the add,
            // then the same three values for the update. Each is independently nullable, so an
            // update time can be sent without an update user.
            var nAddFacilityUIDParameter = nAddFacilityUID.HasValue ?
                new ObjectParameter("nAddFacilityUID", nAddFacilityUID) :
                new ObjectParameter("nAddFacilityUID", typeof(System.Guid));
    
            var nAddUserUIDParameter = nAddUserUID.HasValue ?
                new ObjectParameter("nAddUserUID", nAddUserUID) :
                new ObjectParameter("nAddUserUID", typeof(System.Guid));
    
            var tAddTimeParameter = tAddTime.HasValue ?
                new ObjectParameter("tAddTime", tAddTime) :
                new ObjectParameter("tAddTime", typeof(System.DateTime));
    
            var nUpdateFacilityUIDParameter = nUpdateFacilityUID.HasValue ?
                new ObjectParameter("nUpdateFacilityUID", nUpdateFacilityUID) :
                new ObjectParameter("nUpdateFacilityUID", typeof(System.Guid));
    
            var nUpdateUserUIDParameter = nUpdateUserUID.HasValue ?
                new ObjectParameter("nUpdateUserUID", nUpdateUserUID) :
                new ObjectParameter("nUpdateUserUID", typeof(System.Guid));
    
            var tUpdateTimeParameter = tUpdateTime.HasValue ?
                new ObjectParameter("tUpdateTime", tUpdateTime) :
                new ObjectParameter("tUpdateTime", typeof(System.DateTime));
    
            // This last DateTime is the final parameter in the signature and in the parameter list
            // passed below. The DateTime value is handed over as it is; the method does not adjust
            // or convert it.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));

            // The cast to IObjectContextAdapter reaches the ObjectContext that this DbContext
            // wraps. Its function execution API takes a function name and a params array of
            // ObjectParameter. If the name does not match a function import in the model, the
            // failure shows up here at run time, not at compile time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_PointStatistics_Update", nPointStatisticUIDParameter, nPointUIDParameter, nMinimumUUTUnitUIDParameter, nMinimumUUTFormatUIDParameter, nMaximumUUTUnitUIDParameter, nMaximumUUTFormatUIDParameter, nMinimumReferenceUnitUIDParameter, nMinimumReferenceFormatUIDParameter, nMaximumReferenceUnitUIDParameter, nMaximumReferenceFormatUIDParameter, nUUTStandardDeviationUnitUIDParameter, nUUTStandardDeviationFormatUIDParameter, nUUTRawStandardDeviationUnitUIDParameter, nUUTRawStandardDeviationFormatUIDParameter, nReferenceStandardDeviationUnitUIDParameter, nReferenceStandardDeviationFormatUIDParameter, nReference2StandardDeviationUnitUIDParameter, nReference2StandardDeviationFormatUIDParameter, nReferenceRawStandardDeviationUnitUIDParameter, nReferenceRawStandardDeviationFormatUIDParameter, nReferenceRaw2StandardDeviationUnitUIDParameter, nReferenceRaw2StandardDeviationFormatUIDParameter, nSampleRateUnitUIDParameter, nSampleRateFormatUIDParameter, nMinimumUUTParameter, nMaximumUUTParameter, nMinimumReferenceParameter, nMaximumReferenceParameter, nUUTStandardDeviationParameter, nUUTRawStandardDeviationParameter, nReferenceStandardDeviationParameter, nReference2StandardDeviationParameter, nReferenceRawStandardDeviationParameter, nReferenceRaw2StandardDeviationParameter, nNumberOfSamplesReferenceParameter, nNumberOfSamplesUUTParameter, nNumberOfSamplesDiscardedParameter, nSampleRateParameter, nChiSquaredParameter, lNoisyParameter, lReliableParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Takes no arguments and runs the function through the generic ExecuteFunction overload,
        /// which returns results rather than an int. Each result row becomes one nullable Guid, so
        /// null values can appear in the sequence. An ObjectResult can be enumerated only once, so
        /// a caller that needs the identifiers twice should first copy them into a list.
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_PointTolerances_GetAllUIDs()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_PointTolerances_GetAllUIDs");
        }
    
        /// <summary>
        /// Uses the same null-to-typed-parameter pattern as the statistics method, but returns rows
        /// of spl_Mobile_PointTolerances_GetAllUpdated_Result instead of an int. No default is
        /// applied here: a null startDate or count is sent to the function as a typed null.
        /// </summary>
        public virtual ObjectResult<spl_Mobile_PointTolerances_GetAllUpdated_Result> spl_Mobile_PointTolerances_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            // For example, passing 50 gives a parameter named count that holds 50. Passing null
            // gives an int-typed parameter with no value, so how many rows come back is left to
            // the function.
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));
    
            // The generic overload fills a spl_Mobile_PointTolerances_GetAllUpdated_Result for
            // each returned row. Like the UID query, the ObjectResult can be enumerated only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_PointTolerances_GetAllUpdated_Result>("spl_Mobile_PointTolerances_GetAllUpdated", startDateParameter, countParameter);
        }
    }
}
