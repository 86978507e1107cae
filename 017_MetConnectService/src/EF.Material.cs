/*
 * Runs database stored procedures through Entity Framework, one wrapper method per procedure, on a
 * partial DbContext class. Each wrapper turns its C# arguments into named ObjectParameter objects
 * and sends a typed null wherever a nullable argument has no value or a string is null. It then
 * hands the whole list to ObjectContext.ExecuteFunction under the procedure's name. The insert and
 * update wrappers take the same 34 call sheet values and return an int, while the two read
 * wrappers return ObjectResult sequences of rows. The wrappers keep no fields of their own and do
 * not call one another, so they can be used in any order on a live context.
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
        /// Inserts a call sheet row by running the insert procedure with all 34 values. The result
        /// is the int that ExecuteFunction reports as the affected row count, not a new key; the
        /// caller supplies nCallSheetUID itself. Every argument is optional at the C# level, so
        /// whether a null is accepted is decided by the procedure, not here. A rejected null
        /// surfaces as an exception from the ExecuteFunction call at the end.
        /// </summary>
        public virtual int spl_Mobile_CallSheets_Insert(Nullable<System.Guid> nCallSheetUID, Nullable<System.Guid> nAssetUID, Nullable<System.Guid> nTypeUID, Nullable<System.Guid> nFacilityUID, Nullable<System.Guid> nDepartmentUID, Nullable<System.Guid> nWorkingFacilityUID, Nullable<System.Guid> nOwningLabUID, Nullable<System.Guid> nCategoryUID, Nullable<System.Guid> nProcedureUID, Nullable<System.Guid> nAssignedTechUID, Nullable<System.Guid> nTechnicianUID, Nullable<System.Guid> nQCApprovedByUID, Nullable<System.Guid> nReturnedByUID, Nullable<System.Guid> nSubContractorUID, string cCallSheetType, string cCallSheetStatus, string cCallSheetNumber, string cInterval, string cIntervalUOM, string cWorkOrderResults, Nullable<System.DateTime> tOpenDate, Nullable<System.DateTime> tMaintDate, Nullable<System.DateTime> tMaintNextDate, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // Two constructors are needed because a null value carries no type. With a value, for
            // example a Guid g, the parameter is built from g and its type is taken from the
            // value. With null, the typeof overload fixes the type as Guid and leaves Value null,
            // so the database still receives a correctly typed null rather than EF failing to
            // infer a type. The string given here is the parameter's name, independent of the C#
            // variable name.
            var nCallSheetUIDParameter = nCallSheetUID.HasValue ?
                new ObjectParameter("nCallSheetUID", nCallSheetUID) :
                new ObjectParameter("nCallSheetUID", typeof(System.Guid));
    
            // The same HasValue test is repeated for each remaining Guid argument. Each one yields
            // exactly one parameter, so the count passed to ExecuteFunction stays at 34 whatever
            // mix of values and nulls the caller sends.
            var nAssetUIDParameter = nAssetUID.HasValue ?
                new ObjectParameter("nAssetUID", nAssetUID) :
                new ObjectParameter("nAssetUID", typeof(System.Guid));
    
            var nTypeUIDParameter = nTypeUID.HasValue ?
                new ObjectParameter("nTypeUID", nTypeUID) :
                new ObjectParameter("nTypeUID", typeof(System.Guid));
    
            var nFacilityUIDParameter = nFacilityUID.HasValue ?
                new ObjectParameter("nFacilityUID", nFacilityUID) :
                new ObjectParameter("nFacilityUID", typeof(System.Guid));
    
            var nDepartmentUIDParameter = nDepartmentUID.HasValue ?
                new ObjectParameter("nDepartmentUID", nDepartmentUID) :
                new ObjectParameter("nDepartmentUID", typeof(System.Guid));
    
            var nWorkingFacilityUIDParameter = nWorkingFacilityUID.HasValue ?
                new ObjectParameter("nWorkingFacilityUID", nWorkingFacilityUID) :
                new ObjectParameter("nWorkingFacilityUID", typeof(System.Guid));
    
            var nOwningLabUIDParameter = nOwningLabUID.HasValue ?
                new ObjectParameter("nOwningLabUID", nOwningLabUID) :
                new ObjectParameter("nOwningLabUID", typeof(System.Guid));
    
            var nCategoryUIDParameter = nCategoryUID.HasValue ?
                new ObjectParameter("nCategoryUID", nCategoryUID) :
                new ObjectParameter("nCategoryUID", typeof(System.Guid));
    
            var nProcedureUIDParameter = nProcedureUID.HasValue ?
                new ObjectParameter("nProcedureUID", nProcedureUID) :
                new ObjectParameter("nProcedureUID", typeof(System.Guid));
    
            // The assigned tech and technician values are two separate parameters with separate
            // names. Passing one does not fill in the other.
            var nAssignedTechUIDParameter = nAssignedTechUID.HasValue ?
                new ObjectParameter("nAssignedTechUID", nAssignedTechUID) :
                new ObjectParameter("nAssignedTechUID", typeof(System.Guid));
    
            var nTechnicianUIDParameter = nTechnicianUID.HasValue ?
                new ObjectParameter("nTechnicianUID", nTechnicianUID) :
                new ObjectParameter("nTechnicianUID", typeof(System.Guid));
    
            var nQCApprovedByUIDParameter = nQCApprovedByUID.HasValue ?
                new ObjectParameter("nQCApprovedByUID", nQCApprovedByUID) :
                new ObjectParameter("nQCApprovedByUID", typeof(System.Guid));
    
            var nReturnedByUIDParameter = nReturnedByUID.HasValue ?
                new ObjectParameter("nReturnedByUID", nReturnedByUID) :
                new ObjectParameter("nReturnedByUID", typeof(System.Guid));
    
            var nSubContractorUIDParameter = nSubContractorUID.HasValue ?
                new ObjectParameter("nSubContractorUID", nSubContractorUID) :
                new ObjectParameter("nSubContractorUID", typeof(System.Guid));
    
            // Strings are reference types, so the test is a null check rather than HasValue. An
            // empty string is not null and is sent as an actual empty value, so "" and null can
            // reach the procedure as different inputs.
            var cCallSheetTypeParameter = cCallSheetType != null ?
                new ObjectParameter("cCallSheetType", cCallSheetType) :
                new ObjectParameter("cCallSheetType", typeof(string));
    
            var cCallSheetStatusParameter = cCallSheetStatus != null ?
                new ObjectParameter("cCallSheetStatus", cCallSheetStatus) :
                new ObjectParameter("cCallSheetStatus", typeof(string));
    
            var cCallSheetNumberParameter = cCallSheetNumber != null ?
                new ObjectParameter("cCallSheetNumber", cCallSheetNumber) :
                new ObjectParameter("cCallSheetNumber", typeof(string));
    
            var cIntervalParameter = cInterval != null ?
                new ObjectParameter("cInterval", cInterval) :
                new ObjectParameter("cInterval", typeof(string));
    
            var cIntervalUOMParameter = cIntervalUOM != null ?
                new ObjectParameter("cIntervalUOM", cIntervalUOM) :
                new ObjectParameter("cIntervalUOM", typeof(string));
    
            // The typeof(string) fallback gives EF the parameter type when the caller passes null
            // for this string.
            var cWorkOrderResultsParameter = cWorkOrderResults != null ?
                new ObjectParameter("cWorkOrderResults", cWorkOrderResults) :
                new ObjectParameter("cWorkOrderResults", typeof(string));
    
            // The date values follow the Guid pattern. A missing date becomes a typed DateTime
            // null, never DateTime.MinValue, so no default date is substituted on the way to the
            // database.
            var tOpenDateParameter = tOpenDate.HasValue ?
                new ObjectParameter("tOpenDate", tOpenDate) :
                new ObjectParameter("tOpenDate", typeof(System.DateTime));
    
            var tMaintDateParameter = tMaintDate.HasValue ?
                new ObjectParameter("tMaintDate", tMaintDate) :
                new ObjectParameter("tMaintDate", typeof(System.DateTime));
    
            var tMaintNextDateParameter = tMaintNextDate.HasValue ?
                new ObjectParameter("tMaintNextDate", tMaintNextDate) :
                new ObjectParameter("tMaintNextDate", typeof(System.DateTime));
    
            // These four flags are plain Nullable<int>, not bool. Whatever integer the caller
            // passes, including 0 or negative values, goes through unchanged, and null becomes a
            // typed int null.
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
    
            // The add-side Guids and time and the update-side Guids and time, built below, are
            // ordinary arguments like the rest. This method does not fill them from the clock or
            // the current user; the caller must supply them or accept nulls.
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
    
            // The last value is handled like the other dates. With this parameter built, all 34
            // parameters exist before anything is sent to the database.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));
    
            // DbContext implements IObjectContextAdapter explicitly, so the cast is the way to
            // reach the underlying ObjectContext. The procedure name string must match a function
            // import in the model, and each parameter carries its own name. Adding or removing a
            // procedure argument therefore means changing the signature, the builder block and
            // this list together.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_CallSheets_Insert", nCallSheetUIDParameter, nAssetUIDParameter, nTypeUIDParameter, nFacilityUIDParameter, nDepartmentUIDParameter, nWorkingFacilityUIDParameter, nOwningLabUIDParameter, nCategoryUIDParameter, nProcedureUIDParameter, nAssignedTechUIDParameter, nTechnicianUIDParameter, nQCApprovedByUIDParameter, nReturnedByUIDParameter, nSubContractorUIDParameter, cCallSheetTypeParameter, cCallSheetStatusParameter, cCallSheetNumberParameter, cIntervalParameter, cIntervalUOMParameter, cWorkOrderResultsParameter, tOpenDateParameter, tMaintDateParameter, tMaintNextDateParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Updates a call sheet by running the update procedure with the same 34 values, in the
        /// same order and under the same names, as the insert wrapper. The two signatures are
        /// identical, so swapping a call between them compiles silently; only the procedure name
        /// differs. The int result is the row count ExecuteFunction reports, which is how a caller
        /// can tell whether any row matched.
        /// </summary>
        public virtual int spl_Mobile_CallSheets_Update(Nullable<System.Guid> nCallSheetUID, Nullable<System.Guid> nAssetUID, Nullable<System.Guid> nTypeUID, Nullable<System.Guid> nFacilityUID, Nullable<System.Guid> nDepartmentUID, Nullable<System.Guid> nWorkingFacilityUID, Nullable<System.Guid> nOwningLabUID, Nullable<System.Guid> nCategoryUID, Nullable<System.Guid> nProcedureUID, Nullable<System.Guid> nAssignedTechUID, Nullable<System.Guid> nTechnicianUID, Nullable<System.Guid> nQCApprovedByUID, Nullable<System.Guid> nReturnedByUID, Nullable<System.Guid> nSubContractorUID, string cCallSheetType, string cCallSheetStatus, string cCallSheetNumber, string cInterval, string cIntervalUOM, string cWorkOrderResults, Nullable<System.DateTime> tOpenDate, Nullable<System.DateTime> tMaintDate, Nullable<System.DateTime> tMaintNextDate, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // As in the insert wrapper, a missing key becomes a typed Guid null. The update
            // procedure then receives no identifying value, and this method does not check for
            // that case before calling.
            var nCallSheetUIDParameter = nCallSheetUID.HasValue ?
                new ObjectParameter("nCallSheetUID", nCallSheetUID) :
                new ObjectParameter("nCallSheetUID", typeof(System.Guid));
    
            var nAssetUIDParameter = nAssetUID.HasValue ?
                new ObjectParameter("nAssetUID", nAssetUID) :
                new ObjectParameter("nAssetUID", typeof(System.Guid));
    
            var nTypeUIDParameter = nTypeUID.HasValue ?
                new ObjectParameter("nTypeUID", nTypeUID) :
                new ObjectParameter("nTypeUID", typeof(System.Guid));
    
            var nFacilityUIDParameter = nFacilityUID.HasValue ?
                new ObjectParameter("nFacilityUID", nFacilityUID) :
                new ObjectParameter("nFacilityUID", typeof(System.Guid));
    
            var nDepartmentUIDParameter = nDepartmentUID.HasValue ?
                new ObjectParameter("nDepartmentUID", nDepartmentUID) :
                new ObjectParameter("nDepartmentUID", typeof(System.Guid));
    
            var nWorkingFacilityUIDParameter = nWorkingFacilityUID.HasValue ?
                new ObjectParameter("nWorkingFacilityUID", nWorkingFacilityUID) :
                new ObjectParameter("nWorkingFacilityUID", typeof(System.Guid));
    
            var nOwningLabUIDParameter = nOwningLabUID.HasValue ?
                new ObjectParameter("nOwningLabUID", nOwningLabUID) :
                new ObjectParameter("nOwningLabUID", typeof(System.Guid));
    
            var nCategoryUIDParameter = nCategoryUID.HasValue ?
                new ObjectParameter("nCategoryUID", nCategoryUID) :
                new ObjectParameter("nCategoryUID", typeof(System.Guid));
    
            var nProcedureUIDParameter = nProcedureUID.HasValue ?
                new ObjectParameter("nProcedureUID", nProcedureUID) :
                new ObjectParameter("nProcedureUID", typeof(System.Guid));
    
            var nAssignedTechUIDParameter = nAssignedTechUID.HasValue ?
                new ObjectParameter("nAssignedTechUID", nAssignedTechUID) :
                new ObjectParameter("nAssignedTechUID", typeof(System.Guid));
    
            var nTechnicianUIDParameter = nTechnicianUID.HasValue ?
                new ObjectParameter("nTechnicianUID", nTechnicianUID) :
                new ObjectParameter("nTechnicianUID", typeof(System.Guid));
    
            var nQCApprovedByUIDParameter = nQCApprovedByUID.HasValue ?
                new ObjectParameter("nQCApprovedByUID", nQCApprovedByUID) :
                new ObjectParameter("nQCApprovedByUID", typeof(System.Guid));
    
            var nReturnedByUIDParameter = nReturnedByUID.HasValue ?
                new ObjectParameter("nReturnedByUID", nReturnedByUID) :
                new ObjectParameter("nReturnedByUID", typeof(System.Guid));
    
            var nSubContractorUIDParameter = nSubContractorUID.HasValue ?
                new ObjectParameter("nSubContractorUID", nSubContractorUID) :
                new ObjectParameter("nSubContractorUID", typeof(System.Guid));
    
            // The string handling matches the insert wrapper: only null becomes a typed null,
            // while empty strings are passed through as values.
            var cCallSheetTypeParameter = cCallSheetType != null ?
                new ObjectParameter("cCallSheetType", cCallSheetType) :
                new ObjectParameter("cCallSheetType", typeof(string));
    
            var cCallSheetStatusParameter = cCallSheetStatus != null ?
                new ObjectParameter("cCallSheetStatus", cCallSheetStatus) :
                new ObjectParameter("cCallSheetStatus", typeof(string));
    
            var cCallSheetNumberParameter = cCallSheetNumber != null ?
                new ObjectParameter("cCallSheetNumber", cCallSheetNumber) :
                new ObjectParameter("cCallSheetNumber", typeof(string));
    
            var cIntervalParameter = cInterval != null ?
                new ObjectParameter("cInterval", cInterval) :
                new ObjectParameter("cInterval", typeof(string));
    
            var cIntervalUOMParameter = cIntervalUOM != null ?
                new ObjectParameter("cIntervalUOM", cIntervalUOM) :
                new ObjectParameter("cIntervalUOM", typeof(string));
    
            var cWorkOrderResultsParameter = cWorkOrderResults != null ?
                new ObjectParameter("cWorkOrderResults", cWorkOrderResults) :
                new ObjectParameter("cWorkOrderResults", typeof(string));
    
            var tOpenDateParameter = tOpenDate.HasValue ?
                new ObjectParameter("tOpenDate", tOpenDate) :
                new ObjectParameter("tOpenDate", typeof(System.DateTime));
    
            var tMaintDateParameter = tMaintDate.HasValue ?
                new ObjectParameter("tMaintDate", tMaintDate) :
                new ObjectParameter("tMaintDate", typeof(System.DateTime));
    
            var tMaintNextDateParameter = tMaintNextDate.HasValue ?
                new ObjectParameter("tMaintNextDate", tMaintNextDate) :
                new ObjectParameter("tMaintNextDate", typeof(System.DateTime));
    
            // The int flags follow the insert wrapper's pattern. A caller that changes one flag
            // still has to pass the others, because a null here is sent as a null value, not as
            // "leave unchanged", unless the procedure itself treats it that way.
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
    
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));
    
            // Runs the update procedure with the full parameter list through the same
            // ObjectContext cast as the insert. Any mismatch between these names and the function
            // import's parameters appears at this call, not at compile time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_CallSheets_Update", nCallSheetUIDParameter, nAssetUIDParameter, nTypeUIDParameter, nFacilityUIDParameter, nDepartmentUIDParameter, nWorkingFacilityUIDParameter, nOwningLabUIDParameter, nCategoryUIDParameter, nProcedureUIDParameter, nAssignedTechUIDParameter, nTechnicianUIDParameter, nQCApprovedByUIDParameter, nReturnedByUIDParameter, nSubContractorUIDParameter, cCallSheetTypeParameter, cCallSheetStatusParameter, cCallSheetNumberParameter, cIntervalParameter, cIntervalUOMParameter, cWorkOrderResultsParameter, tOpenDateParameter, tMaintDateParameter, tMaintNextDateParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Takes no arguments and returns the rows of a single nullable Guid column produced by the
        /// procedure. Rows are read from the database as the ObjectResult is enumerated, and an
        /// ObjectResult can be enumerated only once. A caller that needs the values twice should
        /// copy them first, for example with ToList.
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_CallSheetStandardLink_GetAllUIDs()
        {
            // The generic ExecuteFunction overload maps each result row to Nullable<Guid>, so a
            // database null in the column arrives as a Guid? with no value rather than raising an
            // error.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_CallSheetStandardLink_GetAllUIDs");
        }
    
        /// <summary>
        /// Runs a read procedure with a start date and a count and returns rows shaped as
        /// spl_Mobile_CallSheetStandardLink_GetAllUpdated_Result. Both filters are optional in C#;
        /// how a null start date or null count changes the rows returned is decided by the
        /// procedure. As with the other read wrapper, the result streams and can be enumerated only
        /// once.
        /// </summary>
        public virtual ObjectResult<spl_Mobile_CallSheetStandardLink_GetAllUpdated_Result> spl_Mobile_CallSheetStandardLink_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            // With startDate null, for example, the parameter is built as
            // ObjectParameter("startDate", typeof(DateTime)) with a null Value. The procedure
            // therefore receives a typed null date, not a default date.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            // Count follows the same rule. A count of 0 has a value and is sent as 0, which
            // differs from sending null.
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));
    
            // The generic ExecuteFunction overload materializes each row into the result type by
            // matching result columns to that type's properties. A column renamed in the procedure
            // without updating the result type breaks the mapping when the rows are read.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_CallSheetStandardLink_GetAllUpdated_Result>("spl_Mobile_CallSheetStandardLink_GetAllUpdated", startDateParameter, countParameter);
        }
    }
}
