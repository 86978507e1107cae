/*
 * Wraps three stored procedures as methods on the Entity Framework context, so callers pass plain
 * nullable values and get back either a row count or a list of identifiers. The insert and update
 * wrappers take the same thirty-nine values in the same order. Each wrapper turns every value into
 * a named ObjectParameter and hands them all to the underlying ObjectContext in a single call. A
 * missing value becomes a typed parameter with no value, so the procedure receives a database null
 * rather than a default. The third method reads back one column of nullable identifiers, and each
 * procedure runs as soon as its method is called, without waiting for SaveChanges.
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
        /// Sends one point-tolerance row to the insert procedure. Every argument is nullable, so a
        /// caller may leave any field out, and the method itself checks nothing. Rules about
        /// required fields, duplicate keys or related rows are left to the procedure, and a
        /// database error surfaces as an exception from ExecuteFunction. The int returned is the
        /// affected-row count reported for the command, not a value the procedure selects. Because
        /// the method is virtual, a derived context can replace it.
        /// </summary>
        public virtual int spl_Mobile_PointTolerances_Insert(Nullable<System.Guid> nPointToleranceUID, Nullable<System.Guid> nPointUID, Nullable<System.Guid> nToleranceUnitUID, Nullable<System.Guid> nToleranceFormatUID, Nullable<System.Guid> nTolerancePositiveUnitUID, Nullable<System.Guid> nTolerancePositiveFormatUID, Nullable<System.Guid> nToleranceNegativeUnitUID, Nullable<System.Guid> nToleranceNegativeFormatUID, Nullable<System.Guid> nReferenceToleranceUnitUID, Nullable<System.Guid> nReferenceToleranceFormatUID, Nullable<System.Guid> nErrorUnitUID, Nullable<System.Guid> nErrorFormatUID, Nullable<System.Guid> nToleranceErrorUnitUID, Nullable<System.Guid> nToleranceErrorFormatUID, Nullable<double> nTolerance, Nullable<double> nTolerancePositive, Nullable<double> nToleranceNegative, string cToleranceReference, Nullable<double> nReferenceTolerance, Nullable<double> nReadingErrorPercent, Nullable<double> nReadingErrorReferencePercent, Nullable<double> nFullScaleErrorPercent, Nullable<double> nFullScaleErrorReferencePercent, Nullable<double> nSetErrorPercent, Nullable<double> nSetFullScaleErrorPercent, Nullable<double> nToleranceErrorPercent, Nullable<double> nError, Nullable<double> nToleranceError, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // Every argument follows this pattern. With a value, the parameter carries it. Without
            // one, the constructor that takes a Type builds a parameter of that type with no
            // value, which reaches the procedure as null. The name string has to match the
            // parameter name declared for the function import in the model, so renaming it here
            // without changing the model breaks the call.
            var nPointToleranceUIDParameter = nPointToleranceUID.HasValue ?
                new ObjectParameter("nPointToleranceUID", nPointToleranceUID) :
                new ObjectParameter("nPointToleranceUID", typeof(System.Guid));

            // The point identifier is as optional as every other field here, so nothing in this
            // method stops a call that links the tolerance to no point at all.
            var nPointUIDParameter = nPointUID.HasValue ?
                new ObjectParameter("nPointUID", nPointUID) :
                new ObjectParameter("nPointUID", typeof(System.Guid));

            // Unit and format identifiers come in six pairs: tolerance, positive, negative,
            // reference, error and tolerance error. Each identifier is wrapped on its own, so one
            // half of a pair may be null while the other is set, and the method does not check
            // that they agree.
            var nToleranceUnitUIDParameter = nToleranceUnitUID.HasValue ?
                new ObjectParameter("nToleranceUnitUID", nToleranceUnitUID) :
                new ObjectParameter("nToleranceUnitUID", typeof(System.Guid));

            var nToleranceFormatUIDParameter = nToleranceFormatUID.HasValue ?
                new ObjectParameter("nToleranceFormatUID", nToleranceFormatUID) :
                new ObjectParameter("nToleranceFormatUID", typeof(System.Guid));

            // The positive and negative pairs are independent of the plain tolerance pair, so a
            // caller may set all three groups, only some of them, or none.
            var nTolerancePositiveUnitUIDParameter = nTolerancePositiveUnitUID.HasValue ?
                new ObjectParameter("nTolerancePositiveUnitUID", nTolerancePositiveUnitUID) :
                new ObjectParameter("nTolerancePositiveUnitUID", typeof(System.Guid));

            var nTolerancePositiveFormatUIDParameter = nTolerancePositiveFormatUID.HasValue ?
                new ObjectParameter("nTolerancePositiveFormatUID", nTolerancePositiveFormatUID) :
                new ObjectParameter("nTolerancePositiveFormatUID", typeof(System.Guid));

            var nToleranceNegativeUnitUIDParameter = nToleranceNegativeUnitUID.HasValue ?
                new ObjectParameter("nToleranceNegativeUnitUID", nToleranceNegativeUnitUID) :
                new ObjectParameter("nToleranceNegativeUnitUID", typeof(System.Guid));

            var nToleranceNegativeFormatUIDParameter = nToleranceNegativeFormatUID.HasValue ?
                new ObjectParameter("nToleranceNegativeFormatUID", nToleranceNegativeFormatUID) :
                new ObjectParameter("nToleranceNegativeFormatUID", typeof(System.Guid));

            var nReferenceToleranceUnitUIDParameter = nReferenceToleranceUnitUID.HasValue ?
                new ObjectParameter("nReferenceToleranceUnitUID", nReferenceToleranceUnitUID) :
                new ObjectParameter("nReferenceToleranceUnitUID", typeof(System.Guid));

            var nReferenceToleranceFormatUIDParameter = nReferenceToleranceFormatUID.HasValue ?
                new ObjectParameter("nReferenceToleranceFormatUID", nReferenceToleranceFormatUID) :
                new ObjectParameter("nReferenceToleranceFormatUID", typeof(System.Guid));

            var nErrorUnitUIDParameter = nErrorUnitUID.HasValue ?
                new ObjectParameter("nErrorUnitUID", nErrorUnitUID) :
                new ObjectParameter("nErrorUnitUID", typeof(System.Guid));

            var nErrorFormatUIDParameter = nErrorFormatUID.HasValue ?
                new ObjectParameter("nErrorFormatUID", nErrorFormatUID) :
                new ObjectParameter("nErrorFormatUID", typeof(System.Guid));

            var nToleranceErrorUnitUIDParameter = nToleranceErrorUnitUID.HasValue ?
                new ObjectParameter("nToleranceErrorUnitUID", nToleranceErrorUnitUID) :
                new ObjectParameter("nToleranceErrorUnitUID", typeof(System.Guid));

            var nToleranceErrorFormatUIDParameter = nToleranceErrorFormatUID.HasValue ?
                new ObjectParameter("nToleranceErrorFormatUID", nToleranceErrorFormatUID) :
                new ObjectParameter("nToleranceErrorFormatUID", typeof(System.Guid));

            // HasValue is true for zero, so a tolerance of 0 is sent as 0 and only null becomes a
            // database null. For example, nTolerance = 0.5 gives a parameter holding 0.5, while
            // nTolerance = null gives a double-typed parameter with no value.
            var nToleranceParameter = nTolerance.HasValue ?
                new ObjectParameter("nTolerance", nTolerance) :
                new ObjectParameter("nTolerance", typeof(double));

            // The positive and negative figures are not compared with nTolerance or with each
            // other, and their sign is not checked, so a value such as -0.2 given as the positive
            // figure is sent unchanged.
            var nTolerancePositiveParameter = nTolerancePositive.HasValue ?
                new ObjectParameter("nTolerancePositive", nTolerancePositive) :
                new ObjectParameter("nTolerancePositive", typeof(double));

            var nToleranceNegativeParameter = nToleranceNegative.HasValue ?
                new ObjectParameter("nToleranceNegative", nToleranceNegative) :
                new ObjectParameter("nToleranceNegative", typeof(double));

            // A string is a reference type, so it is tested against null instead of HasValue. Any
            // non-null string, including an empty one, is passed as given; only null becomes a
            // string-typed parameter with no value.
            var cToleranceReferenceParameter = cToleranceReference != null ?
                new ObjectParameter("cToleranceReference", cToleranceReference) :
                new ObjectParameter("cToleranceReference", typeof(string));

            var nReferenceToleranceParameter = nReferenceTolerance.HasValue ?
                new ObjectParameter("nReferenceTolerance", nReferenceTolerance) :
                new ObjectParameter("nReferenceTolerance", typeof(double));

            // None of the percentage fields is range-checked, so values such as 150 or -2 reach
            // the procedure unchanged. The scale these figures use is not decided in this method.
            var nReadingErrorPercentParameter = nReadingErrorPercent.HasValue ?
                new ObjectParameter("nReadingErrorPercent", nReadingErrorPercent) :
                new ObjectParameter("nReadingErrorPercent", typeof(double));

            var nReadingErrorReferencePercentParameter = nReadingErrorReferencePercent.HasValue ?
                new ObjectParameter("nReadingErrorReferencePercent", nReadingErrorReferencePercent) :
                new ObjectParameter("nReadingErrorReferencePercent", typeof(double));

            var nFullScaleErrorPercentParameter = nFullScaleErrorPercent.HasValue ?
                new ObjectParameter("nFullScaleErrorPercent", nFullScaleErrorPercent) :
                new ObjectParameter("nFullScaleErrorPercent", typeof(double));

            var nFullScaleErrorReferencePercentParameter = nFullScaleErrorReferencePercent.HasValue ?
                new ObjectParameter("nFullScaleErrorReferencePercent", nFullScaleErrorReferencePercent) :
                new ObjectParameter("nFullScaleErrorReferencePercent", typeof(double));

            var nSetErrorPercentParameter = nSetErrorPercent.HasValue ?
                new ObjectParameter("nSetErrorPercent", nSetErrorPercent) :
                new ObjectParameter("nSetErrorPercent", typeof(double));

            var nSetFullScaleErrorPercentParameter = nSetFullScaleErrorPercent.HasValue ?
                new ObjectParameter("nSetFullScaleErrorPercent", nSetFullScaleErrorPercent) :
                new ObjectParameter("nSetFullScaleErrorPercent", typeof(double));

            var nToleranceErrorPercentParameter = nToleranceErrorPercent.HasValue ?
                new ObjectParameter("nToleranceErrorPercent", nToleranceErrorPercent) :
                new ObjectParameter("nToleranceErrorPercent", typeof(double));

            var nErrorParameter = nError.HasValue ?
                new ObjectParameter("nError", nError) :
                new ObjectParameter("nError", typeof(double));

            var nToleranceErrorParameter = nToleranceError.HasValue ?
                new ObjectParameter("nToleranceError", nToleranceError) :
                new ObjectParameter("nToleranceError", typeof(double));

            // The four flags with the l prefix are typed int, not bool, so any integer can be
            // sent. The method does not restrict them to 0 or 1, and null is sent as null rather
            // than as 0.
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

            // The add and update audit fields are all supplied by the caller. The method stamps no
            // user, facility or time itself, so a field the caller leaves null arrives at the
            // procedure as null.
            var nAddFacilityUIDParameter = nAddFacilityUID.HasValue ?
                new ObjectParameter("nAddFacilityUID", nAddFacilityUID) :
                new ObjectParameter("nAddFacilityUID", typeof(System.Guid));

            var nAddUserUIDParameter = nAddUserUID.HasValue ?
                new ObjectParameter("nAddUserUID", nAddUserUID) :
                new ObjectParameter("nAddUserUID", typeof(System.Guid));

            // DateTime values are handed over as given, with no conversion between local and UTC
            // time in this method. Callers must therefore agree on which clock tAddTime,
            // tUpdateTime and tMobileTime use.
            var tAddTimeParameter = tAddTime.HasValue ?
                new ObjectParameter("tAddTime", tAddTime) :
                new ObjectParameter("tAddTime", typeof(System.DateTime));

            var nUpdateFacilityUIDParameter = nUpdateFacilityUID.HasValue ?
                new ObjectParameter("nUpdateFacilityUID", nUpdateFacilityUID) :
                new ObjectParameter("nUpdateFacilityUID", typeof(System.Guid));

            var nUpdateUserUIDParameter = nUpdateUserUID.HasValue ?
                new ObjectParameter("nUpdateUserUID", nUpdateUserUID) :
                new ObjectParameter("nUpdateUserUID", typeof(System.Guid));

            // The insert accepts update audit values as well, and nothing here forces them to null
            // for a new row.
            var tUpdateTimeParameter = tUpdateTime.HasValue ?
                new ObjectParameter("tUpdateTime", tUpdateTime) :
                new ObjectParameter("tUpdateTime", typeof(System.DateTime));

            // tMobileTime is the last of the thirty-nine parameters. A field added to the
            // procedure needs three things here: a new argument, a parameter block like these, and
            // an entry in the ExecuteFunction list. Without all three, the procedure never
            // receives the value.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));

            // Casting to IObjectContextAdapter exposes the ObjectContext that DbContext wraps.
            // ExecuteFunction then runs the named function import at once on the context's
            // connection and returns the affected-row count. If the name matches no function
            // import in the model, the call throws instead of running anything.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_PointTolerances_Insert", nPointToleranceUIDParameter, nPointUIDParameter, nToleranceUnitUIDParameter, nToleranceFormatUIDParameter, nTolerancePositiveUnitUIDParameter, nTolerancePositiveFormatUIDParameter, nToleranceNegativeUnitUIDParameter, nToleranceNegativeFormatUIDParameter, nReferenceToleranceUnitUIDParameter, nReferenceToleranceFormatUIDParameter, nErrorUnitUIDParameter, nErrorFormatUIDParameter, nToleranceErrorUnitUIDParameter, nToleranceErrorFormatUIDParameter, nToleranceParameter, nTolerancePositiveParameter, nToleranceNegativeParameter, cToleranceReferenceParameter, nReferenceToleranceParameter, nReadingErrorPercentParameter, nReadingErrorReferencePercentParameter, nFullScaleErrorPercentParameter, nFullScaleErrorReferencePercentParameter, nSetErrorPercentParameter, nSetFullScaleErrorPercentParameter, nToleranceErrorPercentParameter, nErrorParameter, nToleranceErrorParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Takes exactly the insert method's thirty-nine arguments in the same order, so one set of
        /// values can be passed to either method. The only difference is the procedure name it
        /// runs. Which existing row the values are applied to is decided by the procedure, not by
        /// this method.
        /// </summary>
        public virtual int spl_Mobile_PointTolerances_Update(Nullable<System.Guid> nPointToleranceUID, Nullable<System.Guid> nPointUID, Nullable<System.Guid> nToleranceUnitUID, Nullable<System.Guid> nToleranceFormatUID, Nullable<System.Guid> nTolerancePositiveUnitUID, Nullable<System.Guid> nTolerancePositiveFormatUID, Nullable<System.Guid> nToleranceNegativeUnitUID, Nullable<System.Guid> nToleranceNegativeFormatUID, Nullable<System.Guid> nReferenceToleranceUnitUID, Nullable<System.Guid> nReferenceToleranceFormatUID, Nullable<System.Guid> nErrorUnitUID, Nullable<System.Guid> nErrorFormatUID, Nullable<System.Guid> nToleranceErrorUnitUID, Nullable<System.Guid> nToleranceErrorFormatUID, Nullable<double> nTolerance, Nullable<double> nTolerancePositive, Nullable<double> nToleranceNegative, string cToleranceReference, Nullable<double> nReferenceTolerance, Nullable<double> nReadingErrorPercent, Nullable<double> nReadingErrorReferencePercent, Nullable<double> nFullScaleErrorPercent, Nullable<double> nFullScaleErrorReferencePercent, Nullable<double> nSetErrorPercent, Nullable<double> nSetFullScaleErrorPercent, Nullable<double> nToleranceErrorPercent, Nullable<double> nError, Nullable<double> nToleranceError, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // Same value-or-typed-null pattern as the insert. Nothing here forbids a null
            // identifier, so a call with nPointToleranceUID null still runs, and the procedure
            // receives null for it.
            var nPointToleranceUIDParameter = nPointToleranceUID.HasValue ?
                new ObjectParameter("nPointToleranceUID", nPointToleranceUID) :
                new ObjectParameter("nPointToleranceUID", typeof(System.Guid));

            var nPointUIDParameter = nPointUID.HasValue ?
                new ObjectParameter("nPointUID", nPointUID) :
                new ObjectParameter("nPointUID", typeof(System.Guid));

            var nToleranceUnitUIDParameter = nToleranceUnitUID.HasValue ?
                new ObjectParameter("nToleranceUnitUID", nToleranceUnitUID) :
                new ObjectParameter("nToleranceUnitUID", typeof(System.Guid));

            var nToleranceFormatUIDParameter = nToleranceFormatUID.HasValue ?
                new ObjectParameter("nToleranceFormatUID", nToleranceFormatUID) :
                new ObjectParameter("nToleranceFormatUID", typeof(System.Guid));

            var nTolerancePositiveUnitUIDParameter = nTolerancePositiveUnitUID.HasValue ?
                new ObjectParameter("nTolerancePositiveUnitUID", nTolerancePositiveUnitUID) :
                new ObjectParameter("nTolerancePositiveUnitUID", typeof(System.Guid));

            var nTolerancePositiveFormatUIDParameter = nTolerancePositiveFormatUID.HasValue ?
                new ObjectParameter("nTolerancePositiveFormatUID", nTolerancePositiveFormatUID) :
                new ObjectParameter("nTolerancePositiveFormatUID", typeof(System.Guid));

            var nToleranceNegativeUnitUIDParameter = nToleranceNegativeUnitUID.HasValue ?
                new ObjectParameter("nToleranceNegativeUnitUID", nToleranceNegativeUnitUID) :
                new ObjectParameter("nToleranceNegativeUnitUID", typeof(System.Guid));

            var nToleranceNegativeFormatUIDParameter = nToleranceNegativeFormatUID.HasValue ?
                new ObjectParameter("nToleranceNegativeFormatUID", nToleranceNegativeFormatUID) :
                new ObjectParameter("nToleranceNegativeFormatUID", typeof(System.Guid));

            var nReferenceToleranceUnitUIDParameter = nReferenceToleranceUnitUID.HasValue ?
                new ObjectParameter("nReferenceToleranceUnitUID", nReferenceToleranceUnitUID) :
                new ObjectParameter("nReferenceToleranceUnitUID", typeof(System.Guid));

            var nReferenceToleranceFormatUIDParameter = nReferenceToleranceFormatUID.HasValue ?
                new ObjectParameter("nReferenceToleranceFormatUID", nReferenceToleranceFormatUID) :
                new ObjectParameter("nReferenceToleranceFormatUID", typeof(System.Guid));

            var nErrorUnitUIDParameter = nErrorUnitUID.HasValue ?
                new ObjectParameter("nErrorUnitUID", nErrorUnitUID) :
                new ObjectParameter("nErrorUnitUID", typeof(System.Guid));

            var nErrorFormatUIDParameter = nErrorFormatUID.HasValue ?
                new ObjectParameter("nErrorFormatUID", nErrorFormatUID) :
                new ObjectParameter("nErrorFormatUID", typeof(System.Guid));

            var nToleranceErrorUnitUIDParameter = nToleranceErrorUnitUID.HasValue ?
                new ObjectParameter("nToleranceErrorUnitUID", nToleranceErrorUnitUID) :
                new ObjectParameter("nToleranceErrorUnitUID", typeof(System.Guid));

            var nToleranceErrorFormatUIDParameter = nToleranceErrorFormatUID.HasValue ?
                new ObjectParameter("nToleranceErrorFormatUID", nToleranceErrorFormatUID) :
                new ObjectParameter("nToleranceErrorFormatUID", typeof(System.Guid));

            var nToleranceParameter = nTolerance.HasValue ?
                new ObjectParameter("nTolerance", nTolerance) :
                new ObjectParameter("nTolerance", typeof(double));

            var nTolerancePositiveParameter = nTolerancePositive.HasValue ?
                new ObjectParameter("nTolerancePositive", nTolerancePositive) :
                new ObjectParameter("nTolerancePositive", typeof(double));

            var nToleranceNegativeParameter = nToleranceNegative.HasValue ?
                new ObjectParameter("nToleranceNegative", nToleranceNegative) :
                new ObjectParameter("nToleranceNegative", typeof(double));

            // As on insert, null and non-null strings take different constructors. A change to a
            // parameter block in one method has to be mirrored in the other, or the two procedures
            // start receiving different shapes of input.
            var cToleranceReferenceParameter = cToleranceReference != null ?
                new ObjectParameter("cToleranceReference", cToleranceReference) :
                new ObjectParameter("cToleranceReference", typeof(string));

            var nReferenceToleranceParameter = nReferenceTolerance.HasValue ?
                new ObjectParameter("nReferenceTolerance", nReferenceTolerance) :
                new ObjectParameter("nReferenceTolerance", typeof(double));

            var nReadingErrorPercentParameter = nReadingErrorPercent.HasValue ?
                new ObjectParameter("nReadingErrorPercent", nReadingErrorPercent) :
                new ObjectParameter("nReadingErrorPercent", typeof(double));

            var nReadingErrorReferencePercentParameter = nReadingErrorReferencePercent.HasValue ?
                new ObjectParameter("nReadingErrorReferencePercent", nReadingErrorReferencePercent) :
                new ObjectParameter("nReadingErrorReferencePercent", typeof(double));

            var nFullScaleErrorPercentParameter = nFullScaleErrorPercent.HasValue ?
                new ObjectParameter("nFullScaleErrorPercent", nFullScaleErrorPercent) :
                new ObjectParameter("nFullScaleErrorPercent", typeof(double));

            var nFullScaleErrorReferencePercentParameter = nFullScaleErrorReferencePercent.HasValue ?
                new ObjectParameter("nFullScaleErrorReferencePercent", nFullScaleErrorReferencePercent) :
                new ObjectParameter("nFullScaleErrorReferencePercent", typeof(double));

            var nSetErrorPercentParameter = nSetErrorPercent.HasValue ?
                new ObjectParameter("nSetErrorPercent", nSetErrorPercent) :
                new ObjectParameter("nSetErrorPercent", typeof(double));

            var nSetFullScaleErrorPercentParameter = nSetFullScaleErrorPercent.HasValue ?
                new ObjectParameter("nSetFullScaleErrorPercent", nSetFullScaleErrorPercent) :
                new ObjectParameter("nSetFullScaleErrorPercent", typeof(double));

            var nToleranceErrorPercentParameter = nToleranceErrorPercent.HasValue ?
                new ObjectParameter("nToleranceErrorPercent", nToleranceErrorPercent) :
                new ObjectParameter("nToleranceErrorPercent", typeof(double));

            var nErrorParameter = nError.HasValue ?
                new ObjectParameter("nError", nError) :
                new ObjectParameter("nError", typeof(double));

            var nToleranceErrorParameter = nToleranceError.HasValue ?
                new ObjectParameter("nToleranceError", nToleranceError) :
                new ObjectParameter("nToleranceError", typeof(double));

            // The flags are forwarded on update exactly as on insert. The method neither clears
            // nor overrides any of them, so whatever the caller passes, including null, is what
            // the procedure sees.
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

            // The mobile time is forwarded like the other timestamps, with no comparison against
            // tUpdateTime or the current clock.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));

            // Same ExecuteFunction call as the insert, with the parameters in the same order. A
            // parameter whose name does not match the model fails here, when the procedure is
            // invoked, not when the ObjectParameter was built.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_PointTolerances_Update", nPointToleranceUIDParameter, nPointUIDParameter, nToleranceUnitUIDParameter, nToleranceFormatUIDParameter, nTolerancePositiveUnitUIDParameter, nTolerancePositiveFormatUIDParameter, nToleranceNegativeUnitUIDParameter, nToleranceNegativeFormatUIDParameter, nReferenceToleranceUnitUIDParameter, nReferenceToleranceFormatUIDParameter, nErrorUnitUIDParameter, nErrorFormatUIDParameter, nToleranceErrorUnitUIDParameter, nToleranceErrorFormatUIDParameter, nToleranceParameter, nTolerancePositiveParameter, nToleranceNegativeParameter, cToleranceReferenceParameter, nReferenceToleranceParameter, nReadingErrorPercentParameter, nReadingErrorReferencePercentParameter, nFullScaleErrorPercentParameter, nFullScaleErrorReferencePercentParameter, nSetErrorPercentParameter, nSetFullScaleErrorPercentParameter, nToleranceErrorPercentParameter, nErrorParameter, nToleranceErrorParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Runs a procedure that takes no arguments and returns its single result column as
        /// nullable identifiers. Because the element type is Nullable&lt;Guid&gt;, a null in that
        /// column comes back as a null entry instead of causing a failure.
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_PointUncertainties_GetAllUIDs()
        {
            // ExecuteFunction<T> runs the procedure immediately and returns an ObjectResult that
            // reads from the context's open connection and can be enumerated only once. A caller
            // that needs the values again, or after the context is disposed, should first copy
            // them, for example with ToList. An empty result set gives an empty sequence, not
            // null.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_PointUncertainties_GetAllUIDs");
        }
    }
}
