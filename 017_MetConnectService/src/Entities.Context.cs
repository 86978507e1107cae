/*
 * Exposes a set of database stored procedures as methods on an Entity Framework 6 DbContext, so
 * callers pass ordinary .NET values instead of building commands. Every method follows one
 * pattern: each argument becomes a named ObjectParameter, and a missing value becomes a parameter
 * that has a type but no value. The parameters are then handed, with the procedure name, to the
 * underlying ObjectContext's ExecuteFunction. The insert and update wrappers for package history
 * and point logicals return the int that the command reports. The read wrappers return an
 * ObjectResult whose rows stream from the database.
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
        /// Sends nineteen values to the package-history insert procedure and returns the
        /// affected-row count from the non-generic ExecuteFunction, not a generated key. The caller
        /// supplies nPackageHistoryUID itself, because nothing here creates one. Every argument is
        /// nullable, so any of them can arrive as null, and the procedure decides what that means.
        /// </summary>
        public virtual int spl_Mobile_PackageHistory_Insert(Nullable<System.Guid> nPackageHistoryUID, Nullable<System.Guid> nServerUID, Nullable<System.Guid> nWorkstationUID, Nullable<int> nPackageNumber, string cSourceName, Nullable<byte> nPackageType, Nullable<System.DateTime> tExportDate, Nullable<System.DateTime> tImportDate, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // A present value is wrapped together with its name. An absent one still needs a
            // parameter, so it is built from the type alone: the provider can then give it a
            // database type while its value stays null. The name string is how the argument is
            // tied to the function import's parameter, so renaming only one side breaks the call.
            var nPackageHistoryUIDParameter = nPackageHistoryUID.HasValue ?
                new ObjectParameter("nPackageHistoryUID", nPackageHistoryUID) :
                new ObjectParameter("nPackageHistoryUID", typeof(System.Guid));
    
            // Guid identifiers such as nServerUID are passed through unchanged. Guid.Empty is a
            // real value, not null, so it is sent as a value and is not turned into NULL.
            var nServerUIDParameter = nServerUID.HasValue ?
                new ObjectParameter("nServerUID", nServerUID) :
                new ObjectParameter("nServerUID", typeof(System.Guid));
    
            var nWorkstationUIDParameter = nWorkstationUID.HasValue ?
                new ObjectParameter("nWorkstationUID", nWorkstationUID) :
                new ObjectParameter("nWorkstationUID", typeof(System.Guid));
    
            var nPackageNumberParameter = nPackageNumber.HasValue ?
                new ObjectParameter("nPackageNumber", nPackageNumber) :
                new ObjectParameter("nPackageNumber", typeof(int));
    
            // A string is a reference type, so the test here is != null rather than HasValue. An
            // empty string is not null and is sent as a value. Only a real null becomes a
            // string-typed parameter with no value.
            var cSourceNameParameter = cSourceName != null ?
                new ObjectParameter("cSourceName", cSourceName) :
                new ObjectParameter("cSourceName", typeof(string));
    
            // nPackageType is a byte. For example, 3 is sent as 3, while null becomes a byte-typed
            // parameter with no value.
            var nPackageTypeParameter = nPackageType.HasValue ?
                new ObjectParameter("nPackageType", nPackageType) :
                new ObjectParameter("nPackageType", typeof(byte));
    
            var tExportDateParameter = tExportDate.HasValue ?
                new ObjectParameter("tExportDate", tExportDate) :
                new ObjectParameter("tExportDate", typeof(System.DateTime));
    
            var tImportDateParameter = tImportDate.HasValue ?
                new ObjectParameter("tImportDate", tImportDate) :
                new ObjectParameter("tImportDate", typeof(System.DateTime));
    
            // The l-prefixed values are plain ints, and this wrapper does not limit them to 0 or
            // 1. Whatever int arrives, say 2, goes straight to the procedure.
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
    
            // The add and update facility and user identifiers are all taken from the caller. This
            // layer looks nothing up and fills nothing in, so a null here reaches the procedure as
            // NULL.
            var nAddFacilityUIDParameter = nAddFacilityUID.HasValue ?
                new ObjectParameter("nAddFacilityUID", nAddFacilityUID) :
                new ObjectParameter("nAddFacilityUID", typeof(System.Guid));
    
            var nAddUserUIDParameter = nAddUserUID.HasValue ?
                new ObjectParameter("nAddUserUID", nAddUserUID) :
                new ObjectParameter("nAddUserUID", typeof(System.Guid));
    
            // Timestamps are caller-supplied too. No clock is read in this method, so passing null
            // for tAddTime sends NULL and does not send the current time.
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
    
            // Worked case: if tMobileTime is null, the ternary picks new
            // ObjectParameter("tMobileTime", typeof(System.DateTime)). Its Value is null, so the
            // procedure receives a database NULL for that argument.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));
    
            // The cast to IObjectContextAdapter reaches the ObjectContext underneath this
            // DbContext, which is where ExecuteFunction lives. Its int result is returned
            // unchanged. A database error surfaces as an exception from this call, since nothing
            // here catches it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_PackageHistory_Insert", nPackageHistoryUIDParameter, nServerUIDParameter, nWorkstationUIDParameter, nPackageNumberParameter, cSourceNameParameter, nPackageTypeParameter, tExportDateParameter, tImportDateParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Takes the same nineteen arguments, with the same null handling, as the insert wrapper,
        /// but targets the update procedure. Which row changes is decided inside the procedure, not
        /// here. The result is again the count the command reports, so a caller checking for zero
        /// learns only what the procedure reports.
        /// </summary>
        public virtual int spl_Mobile_PackageHistory_Update(Nullable<System.Guid> nPackageHistoryUID, Nullable<System.Guid> nServerUID, Nullable<System.Guid> nWorkstationUID, Nullable<int> nPackageNumber, string cSourceName, Nullable<byte> nPackageType, Nullable<System.DateTime> tExportDate, Nullable<System.DateTime> tImportDate, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // This block repeats the insert method's block parameter for parameter. If a procedure
            // argument is added or renamed, both methods and both ExecuteFunction calls must be
            // edited together, or they will drift apart.
            var nPackageHistoryUIDParameter = nPackageHistoryUID.HasValue ?
                new ObjectParameter("nPackageHistoryUID", nPackageHistoryUID) :
                new ObjectParameter("nPackageHistoryUID", typeof(System.Guid));
    
            var nServerUIDParameter = nServerUID.HasValue ?
                new ObjectParameter("nServerUID", nServerUID) :
                new ObjectParameter("nServerUID", typeof(System.Guid));
    
            var nWorkstationUIDParameter = nWorkstationUID.HasValue ?
                new ObjectParameter("nWorkstationUID", nWorkstationUID) :
                new ObjectParameter("nWorkstationUID", typeof(System.Guid));
    
            var nPackageNumberParameter = nPackageNumber.HasValue ?
                new ObjectParameter("nPackageNumber", nPackageNumber) :
                new ObjectParameter("nPackageNumber", typeof(int));
    
            var cSourceNameParameter = cSourceName != null ?
                new ObjectParameter("cSourceName", cSourceName) :
                new ObjectParameter("cSourceName", typeof(string));
    
            var nPackageTypeParameter = nPackageType.HasValue ?
                new ObjectParameter("nPackageType", nPackageType) :
                new ObjectParameter("nPackageType", typeof(byte));
    
            var tExportDateParameter = tExportDate.HasValue ?
                new ObjectParameter("tExportDate", tExportDate) :
                new ObjectParameter("tExportDate", typeof(System.DateTime));
    
            var tImportDateParameter = tImportDate.HasValue ?
                new ObjectParameter("tImportDate", tImportDate) :
                new ObjectParameter("tImportDate", typeof(System.DateTime));
    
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
    
            // The update facility, user and time travel alongside the add values. The wrapper
            // forwards whatever the caller sets in both groups and does not choose between them.
            var nUpdateFacilityUIDParameter = nUpdateFacilityUID.HasValue ?
                new ObjectParameter("nUpdateFacilityUID", nUpdateFacilityUID) :
                new ObjectParameter("nUpdateFacilityUID", typeof(System.Guid));
    
            var nUpdateUserUIDParameter = nUpdateUserUID.HasValue ?
                new ObjectParameter("nUpdateUserUID", nUpdateUserUID) :
                new ObjectParameter("nUpdateUserUID", typeof(System.Guid));
    
            var tUpdateTimeParameter = tUpdateTime.HasValue ?
                new ObjectParameter("tUpdateTime", tUpdateTime) :
                new ObjectParameter("tUpdateTime", typeof(System.DateTime));
    
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));
    
            // The argument list must stay in the same shape as the one passed to the update
            // procedure's function import. Beyond that, the command's result is returned
            // untouched, just as in the insert wrapper.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_PackageHistory_Update", nPackageHistoryUIDParameter, nServerUIDParameter, nWorkstationUIDParameter, nPackageNumberParameter, cSourceNameParameter, nPackageTypeParameter, tExportDateParameter, tImportDateParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Takes no arguments and uses the generic ExecuteFunction, so each row's single column is
        /// read as a Guid?. A NULL in that column comes back as a null element rather than being
        /// skipped. The ObjectResult can be enumerated only once, so a caller that needs the
        /// identifiers twice should copy them, for example with ToList, while this context is still
        /// undisposed.
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_PointExLogicals_GetAllUIDs()
        {
            // No parameters are built because the procedure takes none. The element type
            // Nullable<Guid> must match the column the procedure returns, or materializing the
            // rows fails.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_PointExLogicals_GetAllUIDs");
        }
    
        /// <summary>
        /// Forwards a start date and a row count and maps each returned row onto
        /// spl_Mobile_PointExLogicals_GetAllUpdated_Result by column name. How startDate and count
        /// limit the rows is up to the procedure, since this method only passes them on.
        /// </summary>
        public virtual ObjectResult<spl_Mobile_PointExLogicals_GetAllUpdated_Result> spl_Mobile_PointExLogicals_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            // A null startDate is sent as a typed NULL, not as DateTime.MinValue. The procedure
            // can tell the two apart.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            // count is not range-checked here. For example, 0 or -5 reach the procedure exactly as
            // given, and null reaches it as an int-typed NULL.
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));
    
            // The command is executed at this call, but rows are materialized into result objects
            // only as the caller enumerates them. That reading needs the connection, so it must
            // happen before the context is disposed, and only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_PointExLogicals_GetAllUpdated_Result>("spl_Mobile_PointExLogicals_GetAllUpdated", startDateParameter, countParameter);
        }
    
        /// <summary>
        /// Inserts one point-logical record. It takes the record's own identifier, nPointUID, three
        /// raw int values lField001 to lField003, the same lActive to lAdded flags, the add and
        /// update facility, user and time values, and tMobileTime. That makes sixteen nullable
        /// arguments, and the method returns the affected-row count.
        /// </summary>
        public virtual int spl_Mobile_PointExLogicals_Insert(Nullable<System.Guid> nPointExLogicalUID, Nullable<System.Guid> nPointUID, Nullable<int> lField001, Nullable<int> lField002, Nullable<int> lField003, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // nPointExLogicalUID and nPointUID are both caller-chosen Guids. This method checks
            // neither of them, so any relationship between the two is left to the procedure and
            // the database.
            var nPointExLogicalUIDParameter = nPointExLogicalUID.HasValue ?
                new ObjectParameter("nPointExLogicalUID", nPointExLogicalUID) :
                new ObjectParameter("nPointExLogicalUID", typeof(System.Guid));
    
            var nPointUIDParameter = nPointUID.HasValue ?
                new ObjectParameter("nPointUID", nPointUID) :
                new ObjectParameter("nPointUID", typeof(System.Guid));
    
            // lField001 to lField003 are forwarded as plain ints with no interpretation. For
            // example, lField002 = 7 is sent as 7, and null is sent as an int-typed NULL.
            var lField001Parameter = lField001.HasValue ?
                new ObjectParameter("lField001", lField001) :
                new ObjectParameter("lField001", typeof(int));
    
            var lField002Parameter = lField002.HasValue ?
                new ObjectParameter("lField002", lField002) :
                new ObjectParameter("lField002", typeof(int));
    
            var lField003Parameter = lField003.HasValue ?
                new ObjectParameter("lField003", lField003) :
                new ObjectParameter("lField003", typeof(int));
    
            // The four flags keep the same names and null handling as in the package-history
            // wrappers. The procedure binds them by these same names.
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
    
            // The mobile time is the last argument, matching its position in the signature and in
            // the ExecuteFunction call below.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));
    
            // The sixteen parameters are passed in signature order. The insert and update variants
            // here must be kept in step with each other, just like the package-history pair.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_PointExLogicals_Insert", nPointExLogicalUIDParameter, nPointUIDParameter, lField001Parameter, lField002Parameter, lField003Parameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Mirrors the point-logical insert argument for argument, but calls the update procedure.
        /// Which row changes, and whether the add values are used at all, is decided in the
        /// procedure. The returned int is whatever the command reports.
        /// </summary>
        public virtual int spl_Mobile_PointExLogicals_Update(Nullable<System.Guid> nPointExLogicalUID, Nullable<System.Guid> nPointUID, Nullable<int> lField001, Nullable<int> lField002, Nullable<int> lField003, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // This is a separate copy of the insert method's parameter building. A change to a
            // parameter name must be made in both places.
            var nPointExLogicalUIDParameter = nPointExLogicalUID.HasValue ?
                new ObjectParameter("nPointExLogicalUID", nPointExLogicalUID) :
                new ObjectParameter("nPointExLogicalUID", typeof(System.Guid));
    
            var nPointUIDParameter = nPointUID.HasValue ?
                new ObjectParameter("nPointUID", nPointUID) :
                new ObjectParameter("nPointUID", typeof(System.Guid));
    
            var lField001Parameter = lField001.HasValue ?
                new ObjectParameter("lField001", lField001) :
                new ObjectParameter("lField001", typeof(int));
    
            var lField002Parameter = lField002.HasValue ?
                new ObjectParameter("lField002", lField002) :
                new ObjectParameter("lField002", typeof(int));
    
            var lField003Parameter = lField003.HasValue ?
                new ObjectParameter("lField003", lField003) :
                new ObjectParameter("lField003", typeof(int));
    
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
    
            // Here the caller sets tUpdateTime; the wrapper does not stamp it. An update sent with
            // null leaves any timestamping to the procedure.
            var tUpdateTimeParameter = tUpdateTime.HasValue ?
                new ObjectParameter("tUpdateTime", tUpdateTime) :
                new ObjectParameter("tUpdateTime", typeof(System.DateTime));
    
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));
    
            // Any error from the update procedure propagates out of this call as an exception. The
            // count comes back unchanged.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_PointExLogicals_Update", nPointExLogicalUIDParameter, nPointUIDParameter, lField001Parameter, lField002Parameter, lField003Parameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Works like the logicals identifier reader but targets the numerics procedure. It returns
        /// one Guid? per row, null elements included, in a single-pass ObjectResult.
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_PointExNumerics_GetAllUIDs()
        {
            // The generic ExecuteFunction is used because rows must be materialized. The
            // non-generic form used by the write wrappers would only return a count.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_PointExNumerics_GetAllUIDs");
        }
    
        /// <summary>
        /// Takes the same startDate and count inputs as the logicals reader, but rows map onto
        /// spl_Mobile_PointExNumerics_GetAllUpdated_Result. A column renamed in the procedure
        /// without a matching change to that type breaks materialization.
        /// </summary>
        public virtual ObjectResult<spl_Mobile_PointExNumerics_GetAllUpdated_Result> spl_Mobile_PointExNumerics_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            // Null handling matches the logicals reader: a missing startDate becomes a
            // DateTime-typed parameter with no value.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            // A null count is sent as an int-typed NULL. The procedure alone decides whether that
            // means no limit.
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));
    
            // The result streams lazily and can be read once. Callers should finish enumerating
            // it, or copy it, before issuing the next command on this context or disposing it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_PointExNumerics_GetAllUpdated_Result>("spl_Mobile_PointExNumerics_GetAllUpdated", startDateParameter, countParameter);
        }
    }
}
