/*
 * Sends one row of point-tolerance data to a stored function named InsertPointTolerance, through a
 * method on the Entity Framework DbContext partial class. The method turns each of its 35
 * arguments into a named ObjectParameter. A missing value becomes a typed parameter with no value,
 * so the database receives NULL rather than the call failing for lack of a type. The parameters
 * then go to the context's ObjectContext in one ExecuteFunction call. The method keeps no state
 * between calls and depends on no other call being made first.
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
        /// Returns the integer that ObjectContext.ExecuteFunction reports for the function import;
        /// for an import with no result type this is the affected-row count the provider gives
        /// back. Nothing is saved through the change tracker, so pending entity changes on this
        /// context are neither included nor flushed by this call. Every argument is optional: any
        /// subset may be null, and each null reaches the database as NULL.
        /// </summary>
        public virtual int InsertPointTolerance(Nullable<System.Guid> nPointToleranceUID, Nullable<System.Guid> nPointUID, Nullable<System.Guid> nToleranceUnitUID, Nullable<System.Guid> nToleranceFormatUID, Nullable<System.Guid> nTolerancePositiveUnitUID, Nullable<System.Guid> nTolerancePositiveFormatUID, Nullable<System.Guid> nToleranceNegativeUnitUID, Nullable<System.Guid> nToleranceNegativeFormatUID, Nullable<System.Guid> nReferenceToleranceUnitUID, Nullable<System.Guid> nReferenceToleranceFormatUID, Nullable<System.Guid> nErrorUnitUID, Nullable<System.Guid> nErrorFormatUID, Nullable<System.Guid> nToleranceErrorUnitUID, Nullable<System.Guid> nToleranceErrorFormatUID, Nullable<double> nTolerance, Nullable<double> nTolerancePositive, Nullable<double> nToleranceNegative, string cToleranceReference, Nullable<double> nReferenceTolerance, Nullable<double> nReadingErrorPercent, Nullable<double> nReadingErrorReferencePercent, Nullable<double> nFullScaleErrorPercent, Nullable<double> nFullScaleErrorReferencePercent, Nullable<double> nSetErrorPercent, Nullable<double> nSetFullScaleErrorPercent, Nullable<double> nToleranceErrorPercent, Nullable<double> nError, Nullable<double> nToleranceError, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.Guid> nImportUID)
        {
            // Every argument uses the same two-way choice. A value produces a parameter that
            // carries it. A null produces a parameter that has only a CLR type and a null Value,
            // which lets the provider still create a typed database parameter. For example,
            // nPointToleranceUID = null yields a Guid-typed parameter holding NULL. The name
            // string is what links the parameter to the function import's parameter, so renaming
            // one side alone breaks the binding.
            var nPointToleranceUIDParameter = nPointToleranceUID.HasValue ?
                new ObjectParameter("nPointToleranceUID", nPointToleranceUID) :
                new ObjectParameter("nPointToleranceUID", typeof(System.Guid));
    
            // The same null-or-value pattern repeats for each unit and format identifier pair that
            // follows. Each pair covers one kind of figure: plain, positive and negative
            // tolerance, reference tolerance, error and tolerance error. A null in one member of a
            // pair does not affect the other.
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
    
            // From here the numeric figures use double as the fallback type. A caller passing 0.0
            // sends a real zero, which differs from passing null and sending NULL; the function
            // can tell the two apart.
            var nToleranceParameter = nTolerance.HasValue ?
                new ObjectParameter("nTolerance", nTolerance) :
                new ObjectParameter("nTolerance", typeof(double));
    
            var nTolerancePositiveParameter = nTolerancePositive.HasValue ?
                new ObjectParameter("nTolerancePositive", nTolerancePositive) :
                new ObjectParameter("nTolerancePositive", typeof(double));
    
            var nToleranceNegativeParameter = nToleranceNegative.HasValue ?
                new ObjectParameter("nToleranceNegative", nToleranceNegative) :
                new ObjectParameter("nToleranceNegative", typeof(double));
    
            // The only reference-type argument, so it is tested against null instead of HasValue.
            // An empty string is not null and is sent as an empty string rather than NULL.
            var cToleranceReferenceParameter = cToleranceReference != null ?
                new ObjectParameter("cToleranceReference", cToleranceReference) :
                new ObjectParameter("cToleranceReference", typeof(string));
    
            var nReferenceToleranceParameter = nReferenceTolerance.HasValue ?
                new ObjectParameter("nReferenceTolerance", nReferenceTolerance) :
                new ObjectParameter("nReferenceTolerance", typeof(double));
    
            // The percentage figures are forwarded unchanged, with no scaling or range check in
            // this method. A value such as 2.5 reaches the function as 2.5, and whatever unit the
            // function expects must already be applied by the caller.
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
    
            // The four l-prefixed values are typed as int, not bool, so the function receives
            // whatever integer the caller supplies. No mapping to 0 or 1 happens here, and null
            // becomes an int-typed NULL.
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
    
            // The remaining identifiers follow the same Guid pattern. Because each may be null,
            // the method itself does not require a facility, user or import to be named; any such
            // rule would have to be enforced by the function.
            var nAddFacilityUIDParameter = nAddFacilityUID.HasValue ?
                new ObjectParameter("nAddFacilityUID", nAddFacilityUID) :
                new ObjectParameter("nAddFacilityUID", typeof(System.Guid));
    
            var nAddUserUIDParameter = nAddUserUID.HasValue ?
                new ObjectParameter("nAddUserUID", nAddUserUID) :
                new ObjectParameter("nAddUserUID", typeof(System.Guid));
    
            var nImportUIDParameter = nImportUID.HasValue ?
                new ObjectParameter("nImportUID", nImportUID) :
                new ObjectParameter("nImportUID", typeof(System.Guid));
    
            // DbContext exposes its underlying ObjectContext only through the explicit
            // IObjectContextAdapter interface, hence the cast. The parameter list is written in
            // the same order as the method's arguments. Errors raised by the database or by a name
            // mismatch come back as exceptions from this call, and no retry or rollback is
            // attempted here.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertPointTolerance", nPointToleranceUIDParameter, nPointUIDParameter, nToleranceUnitUIDParameter, nToleranceFormatUIDParameter, nTolerancePositiveUnitUIDParameter, nTolerancePositiveFormatUIDParameter, nToleranceNegativeUnitUIDParameter, nToleranceNegativeFormatUIDParameter, nReferenceToleranceUnitUIDParameter, nReferenceToleranceFormatUIDParameter, nErrorUnitUIDParameter, nErrorFormatUIDParameter, nToleranceErrorUnitUIDParameter, nToleranceErrorFormatUIDParameter, nToleranceParameter, nTolerancePositiveParameter, nToleranceNegativeParameter, cToleranceReferenceParameter, nReferenceToleranceParameter, nReadingErrorPercentParameter, nReadingErrorReferencePercentParameter, nFullScaleErrorPercentParameter, nFullScaleErrorReferencePercentParameter, nSetErrorPercentParameter, nSetFullScaleErrorPercentParameter, nToleranceErrorPercentParameter, nErrorParameter, nToleranceErrorParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, nImportUIDParameter);
        }
    }
}
