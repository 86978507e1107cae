/*
 * Wraps function imports of the Entity Framework model as typed methods on the context. They cover
 * security settings, groups, items and memberships, and the mobile asset, asset service and call
 * sheet procedures. Each method turns its arguments into ObjectParameter objects and passes them
 * to the underlying ObjectContext, reached through the IObjectContextAdapter cast, by calling
 * ExecuteFunction. Query methods return an ObjectResult whose rows are read as it is enumerated,
 * while insert and update methods return the int that ExecuteFunction reports. The methods share
 * no state besides the context itself and need no particular call order among themselves.
 */
namespace MetConnectService
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.ModelConfiguration.Conventions;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Data.Entity.Core.Metadata.Edm;

    public partial class metconnectEntities : DbContext
    {
        /// <summary>
        /// Sends one user GUID to the GetSecuritySettingsForUser import and yields
        /// GetSecuritySettingsForUser_Result rows. Entity Framework lets an ObjectResult be
        /// enumerated only once, so call ToList if the rows must be walked twice, and do it before
        /// the context is disposed.
        /// </summary>
        public virtual ObjectResult<GetSecuritySettingsForUser_Result> GetSecuritySettingsForUser(Nullable<System.Guid> nUserUID)
        {
            // A null Guid? still produces a parameter. The second branch gives only the CLR type,
            // so the parameter has no value and goes to the database as NULL, with the same name
            // the import expects. Example: nUserUID = null builds ObjectParameter("nUserUID",
            // typeof(Guid)) with Value null.
            var nUserUIDParameter = nUserUID.HasValue ?
                new ObjectParameter("nUserUID", nUserUID) :
                new ObjectParameter("nUserUID", typeof(System.Guid));
            // The import name is a plain string checked only at run time, so a mismatch with the
            // model throws when the method runs, not when it compiles.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetSecuritySettingsForUser_Result>("GetSecuritySettingsForUser", nUserUIDParameter);
        }
    
        /// <summary>
        /// Builds no parameters and calls ExecuteFunction with the import name alone, yielding
        /// GetSecurityGroups_Result rows.
        /// </summary>
        public virtual ObjectResult<GetSecurityGroups_Result> GetSecurityGroups()
        {
            // The cast to IObjectContextAdapter reaches the ObjectContext under this DbContext,
            // because ExecuteFunction lives there and not on DbContext.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetSecurityGroups_Result>("GetSecurityGroups");
        }
    
        /// <summary>
        /// Takes a security group GUID and yields GetSecurityItemsForGroup_Result rows for it.
        /// </summary>
        public virtual ObjectResult<GetSecurityItemsForGroup_Result> GetSecurityItemsForGroup(Nullable<System.Guid> nSecurityGroupUID)
        {
            // Same null rule as the other GUID arguments: null becomes a typed, valueless Guid
            // parameter, which the import receives as NULL.
            var nSecurityGroupUIDParameter = nSecurityGroupUID.HasValue ?
                new ObjectParameter("nSecurityGroupUID", nSecurityGroupUID) :
                new ObjectParameter("nSecurityGroupUID", typeof(System.Guid));
            // The parameter name inside the ObjectParameter, not the C# argument name, is what
            // ties the value to the import's parameter.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetSecurityItemsForGroup_Result>("GetSecurityItemsForGroup", nSecurityGroupUIDParameter);
        }
    
        /// <summary>
        /// Same argument shape as GetSecurityItemsForGroup, but it calls a different import and
        /// yields GetSecurityMembersForGroup_Result rows.
        /// </summary>
        public virtual ObjectResult<GetSecurityMembersForGroup_Result> GetSecurityMembersForGroup(Nullable<System.Guid> nSecurityGroupUID)
        {
            // Example: a caller passing a group GUID gets ObjectParameter("nSecurityGroupUID",
            // thatGuid), while passing null gets the typed empty parameter.
            var nSecurityGroupUIDParameter = nSecurityGroupUID.HasValue ?
                new ObjectParameter("nSecurityGroupUID", nSecurityGroupUID) :
                new ObjectParameter("nSecurityGroupUID", typeof(System.Guid));
            // The rows are read from the database as the result is enumerated, so the context must
            // still be alive at that point.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetSecurityMembersForGroup_Result>("GetSecurityMembersForGroup", nSecurityGroupUIDParameter);
        }
    
        /// <summary>
        /// Looks up by user GUID, like GetSecuritySettingsForUser, but calls the memberships import
        /// and yields GetSecurityMembershipsForUser_Result rows.
        /// </summary>
        public virtual ObjectResult<GetSecurityMembershipsForUser_Result> GetSecurityMembershipsForUser(Nullable<System.Guid> nUserUID)
        {
            // A null nUserUID is not rejected here; it is sent as NULL and the import decides what
            // that returns.
            var nUserUIDParameter = nUserUID.HasValue ?
                new ObjectParameter("nUserUID", nUserUID) :
                new ObjectParameter("nUserUID", typeof(System.Guid));
            // Returns the ObjectResult directly, without buffering, so any filtering the caller
            // adds runs in memory over the streamed rows.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetSecurityMembershipsForUser_Result>("GetSecurityMembershipsForUser", nUserUIDParameter);
        }
    
        /// <summary>
        /// Yields bare Guid? values instead of a complex type, so each element can be null if the
        /// import returns a NULL; check HasValue before using one.
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_Assets_GetAllUIDs()
        {
            // The generic argument Nullable<Guid> tells ExecuteFunction to read a single scalar
            // column per row.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_Assets_GetAllUIDs");
        }
    
        /// <summary>
        /// Takes an optional start time and an optional count; either may be null and is then sent
        /// as NULL. How the import uses them is decided in the database.
        /// </summary>
        public virtual ObjectResult<spl_Mobile_Assets_GetAllUpdated_Result> spl_Mobile_Assets_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            // The DateTime is passed as given; this method does no time-zone or kind conversion.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            // Example: count = 100 builds ObjectParameter("count", 100) typed int; count = null
            // builds a typed int parameter with no value.
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));
    
            // Parameters are passed as a params array, and binding to the import relies on their
            // names, which must match the function import in the model.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_Assets_GetAllUpdated_Result>("spl_Mobile_Assets_GetAllUpdated", startDateParameter, countParameter);
        }
    
        /// <summary>
        /// Sixteen arguments in a fixed order, many sharing the type Guid? or DateTime?. Swapping
        /// two of the same type, such as nAddUserUID and nUpdateUserUID, still compiles but sends
        /// each value to the wrong import parameter. Returns the int from ExecuteFunction instead
        /// of rows.
        /// </summary>
        public virtual int spl_Mobile_Assets_Insert(Nullable<System.Guid> nAssetUID, Nullable<System.Guid> nFacilityUID, Nullable<System.Guid> nTypeUID, string cBarcode, string cID, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // The asset GUID is supplied by the caller, not generated here, and a null one is sent
            // as NULL.
            var nAssetUIDParameter = nAssetUID.HasValue ?
                new ObjectParameter("nAssetUID", nAssetUID) :
                new ObjectParameter("nAssetUID", typeof(System.Guid));
    
            var nFacilityUIDParameter = nFacilityUID.HasValue ?
                new ObjectParameter("nFacilityUID", nFacilityUID) :
                new ObjectParameter("nFacilityUID", typeof(System.Guid));
    
            var nTypeUIDParameter = nTypeUID.HasValue ?
                new ObjectParameter("nTypeUID", nTypeUID) :
                new ObjectParameter("nTypeUID", typeof(System.Guid));
    
            // Strings are checked with != null instead of HasValue because string is a reference
            // type. Only a null reference becomes a typed NULL; any other string is sent
            // unchanged.
            var cBarcodeParameter = cBarcode != null ?
                new ObjectParameter("cBarcode", cBarcode) :
                new ObjectParameter("cBarcode", typeof(string));
    
            var cIDParameter = cID != null ?
                new ObjectParameter("cID", cID) :
                new ObjectParameter("cID", typeof(string));
    
            // The int? flags follow the same rule: a value of 0 is sent as 0, which is distinct
            // from null, which is sent as NULL.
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
    
            // Facility and user GUIDs for the add side and the update side are separate arguments,
            // so each pair must be filled independently.
            var nAddFacilityUIDParameter = nAddFacilityUID.HasValue ?
                new ObjectParameter("nAddFacilityUID", nAddFacilityUID) :
                new ObjectParameter("nAddFacilityUID", typeof(System.Guid));
    
            var nAddUserUIDParameter = nAddUserUID.HasValue ?
                new ObjectParameter("nAddUserUID", nAddUserUID) :
                new ObjectParameter("nAddUserUID", typeof(System.Guid));
    
            // Like the other DateTime arguments, tAddTime is sent exactly as given, with no
            // defaulting to the current time in this method.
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
    
            // tMobileTime is the last argument, and it must stay last in any call written against
            // this signature.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));
    
            // The non-generic ExecuteFunction overload reads no result set and returns the number
            // of rows affected as the provider reports it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_Assets_Insert", nAssetUIDParameter, nFacilityUIDParameter, nTypeUIDParameter, cBarcodeParameter, cIDParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Takes the same sixteen arguments, in the same order, as spl_Mobile_Assets_Insert, so one
        /// argument list fits both. Only the import name passed to ExecuteFunction differs.
        /// </summary>
        public virtual int spl_Mobile_Assets_Update(Nullable<System.Guid> nAssetUID, Nullable<System.Guid> nFacilityUID, Nullable<System.Guid> nTypeUID, string cBarcode, string cID, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // nAssetUID is passed like every other argument; any matching of rows by it happens
            // inside the import, not here.
            var nAssetUIDParameter = nAssetUID.HasValue ?
                new ObjectParameter("nAssetUID", nAssetUID) :
                new ObjectParameter("nAssetUID", typeof(System.Guid));
    
            var nFacilityUIDParameter = nFacilityUID.HasValue ?
                new ObjectParameter("nFacilityUID", nFacilityUID) :
                new ObjectParameter("nFacilityUID", typeof(System.Guid));
    
            var nTypeUIDParameter = nTypeUID.HasValue ?
                new ObjectParameter("nTypeUID", nTypeUID) :
                new ObjectParameter("nTypeUID", typeof(System.Guid));
    
            // Null versus non-null barcode is decided only by the reference check, so the method
            // applies no trimming or length check.
            var cBarcodeParameter = cBarcode != null ?
                new ObjectParameter("cBarcode", cBarcode) :
                new ObjectParameter("cBarcode", typeof(string));
    
            var cIDParameter = cID != null ?
                new ObjectParameter("cID", cID) :
                new ObjectParameter("cID", typeof(string));
    
            // A null lActive is sent as NULL, not as 0, so callers wanting a definite value must
            // pass one.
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
    
            // The returned int comes straight from ExecuteFunction; the method itself does not
            // check for zero rows.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_Assets_Update", nAssetUIDParameter, nFacilityUIDParameter, nTypeUIDParameter, cBarcodeParameter, cIDParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Same scalar-GUID shape as spl_Mobile_Assets_GetAllUIDs, applied to the asset services
        /// import.
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_AssetServices_GetAllUIDs()
        {
            // Each element is a Guid? and may be null.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_AssetServices_GetAllUIDs");
        }
    
        /// <summary>
        /// Mirrors spl_Mobile_Assets_GetAllUpdated, but yields
        /// spl_Mobile_AssetServices_GetAllUpdated_Result rows.
        /// </summary>
        public virtual ObjectResult<spl_Mobile_AssetServices_GetAllUpdated_Result> spl_Mobile_AssetServices_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            // A null startDate is sent as a typed DateTime NULL, not as DateTime.MinValue.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            // A null count is sent as NULL; no default count is substituted in this method.
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));
    
            // The result streams like the other queries and can be enumerated only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_AssetServices_GetAllUpdated_Result>("spl_Mobile_AssetServices_GetAllUpdated", startDateParameter, countParameter);
        }
    
        /// <summary>
        /// Sixteen arguments again, but the leading three are nAssetServiceUID, nAssetUID and
        /// nServiceTypeUID, followed by two interval strings. The remaining eleven keep the same
        /// order as in the asset insert and update methods.
        /// </summary>
        public virtual int spl_Mobile_AssetServices_Insert(Nullable<System.Guid> nAssetServiceUID, Nullable<System.Guid> nAssetUID, Nullable<System.Guid> nServiceTypeUID, string cInterval, string cIntervalUOM, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // The asset service GUID comes first and is supplied by the caller; null is sent as
            // NULL.
            var nAssetServiceUIDParameter = nAssetServiceUID.HasValue ?
                new ObjectParameter("nAssetServiceUID", nAssetServiceUID) :
                new ObjectParameter("nAssetServiceUID", typeof(System.Guid));
    
            var nAssetUIDParameter = nAssetUID.HasValue ?
                new ObjectParameter("nAssetUID", nAssetUID) :
                new ObjectParameter("nAssetUID", typeof(System.Guid));
    
            var nServiceTypeUIDParameter = nServiceTypeUID.HasValue ?
                new ObjectParameter("nServiceTypeUID", nServiceTypeUID) :
                new ObjectParameter("nServiceTypeUID", typeof(System.Guid));
    
            // cInterval is a string, not a number, and is sent without parsing or validation.
            var cIntervalParameter = cInterval != null ?
                new ObjectParameter("cInterval", cInterval) :
                new ObjectParameter("cInterval", typeof(string));
    
            // cIntervalUOM follows the same reference-null rule as cInterval.
            var cIntervalUOMParameter = cIntervalUOM != null ?
                new ObjectParameter("cIntervalUOM", cIntervalUOM) :
                new ObjectParameter("cIntervalUOM", typeof(string));
    
            // Same int? flag handling as the asset methods, from lActive through lAdded.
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
    
            // tAddTime is passed unchanged; a null one becomes a typed DateTime NULL.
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
    
            // Returns the affected-row count from ExecuteFunction and reads no rows.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_AssetServices_Insert", nAssetServiceUIDParameter, nAssetUIDParameter, nServiceTypeUIDParameter, cIntervalParameter, cIntervalUOMParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Takes the same argument list and order as spl_Mobile_AssetServices_Insert and differs
        /// only in the import name it calls.
        /// </summary>
        public virtual int spl_Mobile_AssetServices_Update(Nullable<System.Guid> nAssetServiceUID, Nullable<System.Guid> nAssetUID, Nullable<System.Guid> nServiceTypeUID, string cInterval, string cIntervalUOM, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // nAssetServiceUID is sent like any other argument; a null value is not rejected here.
            var nAssetServiceUIDParameter = nAssetServiceUID.HasValue ?
                new ObjectParameter("nAssetServiceUID", nAssetServiceUID) :
                new ObjectParameter("nAssetServiceUID", typeof(System.Guid));
    
            var nAssetUIDParameter = nAssetUID.HasValue ?
                new ObjectParameter("nAssetUID", nAssetUID) :
                new ObjectParameter("nAssetUID", typeof(System.Guid));
    
            var nServiceTypeUIDParameter = nServiceTypeUID.HasValue ?
                new ObjectParameter("nServiceTypeUID", nServiceTypeUID) :
                new ObjectParameter("nServiceTypeUID", typeof(System.Guid));
    
            // An interval string is forwarded as given, and null becomes a typed string NULL.
            var cIntervalParameter = cInterval != null ?
                new ObjectParameter("cInterval", cInterval) :
                new ObjectParameter("cInterval", typeof(string));
    
            var cIntervalUOMParameter = cIntervalUOM != null ?
                new ObjectParameter("cIntervalUOM", cIntervalUOM) :
                new ObjectParameter("cIntervalUOM", typeof(string));
    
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
    
            // The name string must match the update import in the model, or the call throws at run
            // time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_AssetServices_Update", nAssetServiceUIDParameter, nAssetUIDParameter, nServiceTypeUIDParameter, cIntervalParameter, cIntervalUOMParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Same scalar-GUID shape as the other GetAllUIDs methods, applied to the call sheet
        /// import.
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_CallSheetEx_GetAllUIDs()
        {
            // Elements are Guid? and may be null.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_CallSheetEx_GetAllUIDs");
        }
    
        /// <summary>
        /// Same startDate and count pattern as the asset and asset service GetAllUpdated methods,
        /// yielding spl_Mobile_CallSheetEx_GetAllUpdated_Result rows.
        /// </summary>
        public virtual ObjectResult<spl_Mobile_CallSheetEx_GetAllUpdated_Result> spl_Mobile_CallSheetEx_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            // A null startDate becomes a typed DateTime NULL.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            // A null count becomes a typed int NULL.
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));
    
            // Rows are read as the result is enumerated, so enumerate before the context is
            // disposed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_CallSheetEx_GetAllUpdated_Result>("spl_Mobile_CallSheetEx_GetAllUpdated", startDateParameter, countParameter);
        }
    }
}
