/*
 * Runs four database stored procedures through this Entity Framework DbContext: an insert and an
 * update that write one call sheet result row, and two readers that return call sheet keys or
 * updated call sheet rows. Each method turns its C# arguments into named ObjectParameter objects
 * and passes them to ObjectContext.ExecuteFunction under the procedure's name. A null argument
 * becomes a parameter that carries only its type, so the procedure gets a typed database null. The
 * insert and update take the same 26 arguments in the same order. The two readers hand back an
 * ObjectResult that reads rows as it is enumerated.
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
        /// Sends one call sheet result to the insert procedure and returns the int that the
        /// non-generic ExecuteFunction reports, which Entity Framework documents as the number of
        /// rows affected. No argument is checked here, so any rule about which values are required
        /// is enforced by the database, not by this method.
        /// </summary>
        public virtual int spl_Mobile_CallSheetResults_Insert(Nullable<System.Guid> nCallSheetResultUID, Nullable<System.Guid> nCallSheetUID, Nullable<System.Guid> nProcedureUID, Nullable<System.Guid> nTechnicianUID, Nullable<System.Guid> nRunAtFacilityUID, Nullable<decimal> nCallSheetResultOrdinal, string cWorkstationName, string cDescription, string cStatus, string cDataOrigin, string cCallSheetResultType, Nullable<System.DateTime> tStartTime, Nullable<System.DateTime> tEndTime, string mNotes, Nullable<int> lRun, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // A Guid? with a value is wrapped as it is. When it is null, the (name, Type)
            // constructor records System.Guid as the parameter type and leaves Value unset, so a
            // null nCallSheetResultUID reaches the procedure as a null uniqueidentifier and not as
            // an untyped parameter. Every nullable value-type argument below follows this same
            // two-way choice.
            var nCallSheetResultUIDParameter = nCallSheetResultUID.HasValue ?
                new ObjectParameter("nCallSheetResultUID", nCallSheetResultUID) :
                new ObjectParameter("nCallSheetResultUID", typeof(System.Guid));
    
            var nCallSheetUIDParameter = nCallSheetUID.HasValue ?
                new ObjectParameter("nCallSheetUID", nCallSheetUID) :
                new ObjectParameter("nCallSheetUID", typeof(System.Guid));
    
            var nProcedureUIDParameter = nProcedureUID.HasValue ?
                new ObjectParameter("nProcedureUID", nProcedureUID) :
                new ObjectParameter("nProcedureUID", typeof(System.Guid));
    
            var nTechnicianUIDParameter = nTechnicianUID.HasValue ?
                new ObjectParameter("nTechnicianUID", nTechnicianUID) :
                new ObjectParameter("nTechnicianUID", typeof(System.Guid));
    
            var nRunAtFacilityUIDParameter = nRunAtFacilityUID.HasValue ?
                new ObjectParameter("nRunAtFacilityUID", nRunAtFacilityUID) :
                new ObjectParameter("nRunAtFacilityUID", typeof(System.Guid));
    
            // The ordinal is a decimal rather than an int, so a null must be typed as decimal to
            // match the procedure's numeric parameter.
            var nCallSheetResultOrdinalParameter = nCallSheetResultOrdinal.HasValue ?
                new ObjectParameter("nCallSheetResultOrdinal", nCallSheetResultOrdinal) :
                new ObjectParameter("nCallSheetResultOrdinal", typeof(decimal));
    
            // Strings are reference types, so the test is != null and not HasValue. An empty
            // string is not null, so it is sent as a value and not as a database null.
            var cWorkstationNameParameter = cWorkstationName != null ?
                new ObjectParameter("cWorkstationName", cWorkstationName) :
                new ObjectParameter("cWorkstationName", typeof(string));
    
            var cDescriptionParameter = cDescription != null ?
                new ObjectParameter("cDescription", cDescription) :
                new ObjectParameter("cDescription", typeof(string));
    
            var cStatusParameter = cStatus != null ?
                new ObjectParameter("cStatus", cStatus) :
                new ObjectParameter("cStatus", typeof(string));
    
            var cDataOriginParameter = cDataOrigin != null ?
                new ObjectParameter("cDataOrigin", cDataOrigin) :
                new ObjectParameter("cDataOrigin", typeof(string));
    
            var cCallSheetResultTypeParameter = cCallSheetResultType != null ?
                new ObjectParameter("cCallSheetResultType", cCallSheetResultType) :
                new ObjectParameter("cCallSheetResultType", typeof(string));
    
            // Start and end times are passed through unchanged, and nothing here requires tEndTime
            // to be later than tStartTime.
            var tStartTimeParameter = tStartTime.HasValue ?
                new ObjectParameter("tStartTime", tStartTime) :
                new ObjectParameter("tStartTime", typeof(System.DateTime));
    
            var tEndTimeParameter = tEndTime.HasValue ?
                new ObjectParameter("tEndTime", tEndTime) :
                new ObjectParameter("tEndTime", typeof(System.DateTime));
    
            // mNotes uses the same null test as the other strings, so it is passed as given
            // whatever its length.
            var mNotesParameter = mNotes != null ?
                new ObjectParameter("mNotes", mNotes) :
                new ObjectParameter("mNotes", typeof(string));
    
            // The five l-prefixed arguments are plain Nullable<int> values. No range check is
            // made, so any int, including negatives, reaches the procedure as given.
            var lRunParameter = lRun.HasValue ?
                new ObjectParameter("lRun", lRun) :
                new ObjectParameter("lRun", typeof(int));
    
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
    
            // The add and update audit pairs (facility, user, time) are built the same way as the
            // other keys and times. This method does not fill them in or stamp the current time,
            // so the caller must supply them.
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
    
            // tMobileTime is the last parameter built. Its position in the argument list of both
            // ExecuteFunction calls must stay in step with the others when parameters are added or
            // moved.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));
    
            // The first string must match the function import name in the model. Each
            // ObjectParameter name must match a parameter of that import, so renaming a parameter
            // here or in the model without the other breaks the call. For example, calling with
            // every optional argument null still sends all 26 parameters, each as a typed null.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_CallSheetResults_Insert", nCallSheetResultUIDParameter, nCallSheetUIDParameter, nProcedureUIDParameter, nTechnicianUIDParameter, nRunAtFacilityUIDParameter, nCallSheetResultOrdinalParameter, cWorkstationNameParameter, cDescriptionParameter, cStatusParameter, cDataOriginParameter, cCallSheetResultTypeParameter, tStartTimeParameter, tEndTimeParameter, mNotesParameter, lRunParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Takes exactly the same 26 arguments as the insert and builds them the same way; the only
        /// difference is the procedure name passed to ExecuteFunction. A change to one parameter
        /// list usually has to be made in both methods.
        /// </summary>
        public virtual int spl_Mobile_CallSheetResults_Update(Nullable<System.Guid> nCallSheetResultUID, Nullable<System.Guid> nCallSheetUID, Nullable<System.Guid> nProcedureUID, Nullable<System.Guid> nTechnicianUID, Nullable<System.Guid> nRunAtFacilityUID, Nullable<decimal> nCallSheetResultOrdinal, string cWorkstationName, string cDescription, string cStatus, string cDataOrigin, string cCallSheetResultType, Nullable<System.DateTime> tStartTime, Nullable<System.DateTime> tEndTime, string mNotes, Nullable<int> lRun, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // The result key is wrapped like every other Guid, so a null key is sent as a typed
            // null rather than rejected here. How the procedure treats that is decided in the
            // database.
            var nCallSheetResultUIDParameter = nCallSheetResultUID.HasValue ?
                new ObjectParameter("nCallSheetResultUID", nCallSheetResultUID) :
                new ObjectParameter("nCallSheetResultUID", typeof(System.Guid));
    
            var nCallSheetUIDParameter = nCallSheetUID.HasValue ?
                new ObjectParameter("nCallSheetUID", nCallSheetUID) :
                new ObjectParameter("nCallSheetUID", typeof(System.Guid));
    
            var nProcedureUIDParameter = nProcedureUID.HasValue ?
                new ObjectParameter("nProcedureUID", nProcedureUID) :
                new ObjectParameter("nProcedureUID", typeof(System.Guid));
    
            var nTechnicianUIDParameter = nTechnicianUID.HasValue ?
                new ObjectParameter("nTechnicianUID", nTechnicianUID) :
                new ObjectParameter("nTechnicianUID", typeof(System.Guid));
    
            var nRunAtFacilityUIDParameter = nRunAtFacilityUID.HasValue ?
                new ObjectParameter("nRunAtFacilityUID", nRunAtFacilityUID) :
                new ObjectParameter("nRunAtFacilityUID", typeof(System.Guid));
    
            // Same decimal typing as in the insert, so that the two procedures receive identical
            // parameter types.
            var nCallSheetResultOrdinalParameter = nCallSheetResultOrdinal.HasValue ?
                new ObjectParameter("nCallSheetResultOrdinal", nCallSheetResultOrdinal) :
                new ObjectParameter("nCallSheetResultOrdinal", typeof(decimal));
    
            var cWorkstationNameParameter = cWorkstationName != null ?
                new ObjectParameter("cWorkstationName", cWorkstationName) :
                new ObjectParameter("cWorkstationName", typeof(string));
    
            var cDescriptionParameter = cDescription != null ?
                new ObjectParameter("cDescription", cDescription) :
                new ObjectParameter("cDescription", typeof(string));
    
            var cStatusParameter = cStatus != null ?
                new ObjectParameter("cStatus", cStatus) :
                new ObjectParameter("cStatus", typeof(string));
    
            var cDataOriginParameter = cDataOrigin != null ?
                new ObjectParameter("cDataOrigin", cDataOrigin) :
                new ObjectParameter("cDataOrigin", typeof(string));
    
            var cCallSheetResultTypeParameter = cCallSheetResultType != null ?
                new ObjectParameter("cCallSheetResultType", cCallSheetResultType) :
                new ObjectParameter("cCallSheetResultType", typeof(string));
    
            var tStartTimeParameter = tStartTime.HasValue ?
                new ObjectParameter("tStartTime", tStartTime) :
                new ObjectParameter("tStartTime", typeof(System.DateTime));
    
            var tEndTimeParameter = tEndTime.HasValue ?
                new ObjectParameter("tEndTime", tEndTime) :
                new ObjectParameter("tEndTime", typeof(System.DateTime));
    
            var mNotesParameter = mNotes != null ?
                new ObjectParameter("mNotes", mNotes) :
                new ObjectParameter("mNotes", typeof(string));
    
            var lRunParameter = lRun.HasValue ?
                new ObjectParameter("lRun", lRun) :
                new ObjectParameter("lRun", typeof(int));
    
            var lActiveParameter = lActive.HasValue ?
                new ObjectParameter("lActive", lActive) :
                new ObjectParameter("lActive", typeof(int));
    
            var lDeletedParameter = lDeleted.HasValue ?
                new ObjectParameter("lDeleted", lDeleted) :
                new ObjectParameter("lDeleted", typeof(int));
    
            var lApprovedParameter = lApproved.HasValue ?
                new ObjectParameter("lApproved", lApproved) :
                new ObjectParameter("lApproved", typeof(int));
    
            // lAdded is passed on update as well as on insert. This method sends whatever value
            // the caller gives and does not change it.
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
    
            // Built exactly as in the insert, so the last entries in both parameter lists stay
            // identical.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));
    
            // The returned int comes from the non-generic ExecuteFunction, as for the insert. The
            // argument list repeats the insert's order, which keeps the two calls easy to compare
            // line by line.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_CallSheetResults_Update", nCallSheetResultUIDParameter, nCallSheetUIDParameter, nProcedureUIDParameter, nTechnicianUIDParameter, nRunAtFacilityUIDParameter, nCallSheetResultOrdinalParameter, cWorkstationNameParameter, cDescriptionParameter, cStatusParameter, cDataOriginParameter, cCallSheetResultTypeParameter, tStartTimeParameter, tEndTimeParameter, mNotesParameter, lRunParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Takes no arguments and maps each row of the procedure's single column to a Guid?, so a
        /// row holding a database null yields a null element rather than an exception.
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_CallSheets_GetAllUIDs()
        {
            // ObjectResult can be enumerated only once, and a second enumeration throws. Callers
            // that need the keys more than once should copy them into a list first.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_CallSheets_GetAllUIDs");
        }
    
        /// <summary>
        /// Reads rows into spl_Mobile_CallSheets_GetAllUpdated_Result objects. Both arguments are
        /// optional on the C# side, and what a null startDate or count means is left to the
        /// procedure.
        /// </summary>
        public virtual ObjectResult<spl_Mobile_CallSheets_GetAllUpdated_Result> spl_Mobile_CallSheets_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            // A null startDate becomes a typed DateTime null and is not replaced with a default
            // date here, so the filter applied for it is whatever the procedure does with null.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            // count is not checked for zero or negative values. For example, passing 0 sends the
            // int 0 as is, and passing null sends a typed int null.
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));
    
            // The generic ExecuteFunction maps the result columns to the properties of the result
            // type by name. The returned ObjectResult keeps its data reader open until it is fully
            // enumerated or disposed, so callers should consume or dispose it before running
            // another command on this context.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_CallSheets_GetAllUpdated_Result>("spl_Mobile_CallSheets_GetAllUpdated", startDateParameter, countParameter);
        }
    }
}
