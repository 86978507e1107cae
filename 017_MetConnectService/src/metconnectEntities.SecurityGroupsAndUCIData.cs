/*
 * Wraps stored procedures for security groups, their members and UCI data as typed methods on the
 * partial metconnectEntities context. Each method turns its arguments into Entity Framework
 * ObjectParameters. A null argument becomes a parameter that carries only its type, so the
 * database receives a null. The method then runs the procedure by name through the ObjectContext
 * that the DbContext wraps. Insert and update methods return the affected-row count, while the
 * GetAllUIDs and GetAllUpdated methods return a streamed ObjectResult of GUIDs or result rows. The
 * methods share no state beyond the context and need no call order, but every procedure and
 * parameter name must match the model's function imports.
 */
namespace MetConnectService {
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class metconnectEntities : DbContext {
        /// <summary>
        /// Sends one membership row's values to spl_Mobile_SecurityGroupMembers_Insert and returns
        /// the count from ExecuteFunction. All fourteen arguments are nullable, and a null is never
        /// dropped: it is passed as a typed null parameter, so the procedure always receives the
        /// full set. The method is virtual, so a subclass or test double can override it without
        /// reaching the database.
        /// </summary>
        public virtual int spl_Mobile_SecurityGroupMembers_Insert(Nullable<System.Guid> nSecurityGroupMemberUID, Nullable<System.Guid> nSecurityGroupUID, Nullable<System.Guid> nUserUID, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // Every argument follows this pattern. With a value, the parameter carries it, so a
            // given Guid yields a Guid parameter holding that Guid. Without one, the parameter is
            // built from typeof(Guid) alone, so Entity Framework still knows its type and sends a
            // database null. The string name must match the function import's parameter name in
            // the model, or execution fails.
            var nSecurityGroupMemberUIDParameter = nSecurityGroupMemberUID.HasValue ?
                new ObjectParameter("nSecurityGroupMemberUID", nSecurityGroupMemberUID) :
                new ObjectParameter("nSecurityGroupMemberUID", typeof(System.Guid));
    
            // Group key of the membership; a null goes through as a typed Guid null, and nothing
            // here checks that the key refers to an existing group.
            var nSecurityGroupUIDParameter = nSecurityGroupUID.HasValue ?
                new ObjectParameter("nSecurityGroupUID", nSecurityGroupUID) :
                new ObjectParameter("nSecurityGroupUID", typeof(System.Guid));
    
            // User key of the membership, handled exactly like the group key above.
            var nUserUIDParameter = nUserUID.HasValue ?
                new ObjectParameter("nUserUID", nUserUID) :
                new ObjectParameter("nUserUID", typeof(System.Guid));
    
            // The l-prefixed values are plain ints here and are passed as given: lActive = 1
            // becomes an int parameter holding 1, and lActive = null becomes an int parameter with
            // no value. No range check is made.
            var lActiveParameter = lActive.HasValue ?
                new ObjectParameter("lActive", lActive) :
                new ObjectParameter("lActive", typeof(int));
    
            // lDeleted, lApproved and lAdded below follow the same rule; nothing here makes the
            // flags consistent with each other.
            var lDeletedParameter = lDeleted.HasValue ?
                new ObjectParameter("lDeleted", lDeleted) :
                new ObjectParameter("lDeleted", typeof(int));
    
            var lApprovedParameter = lApproved.HasValue ?
                new ObjectParameter("lApproved", lApproved) :
                new ObjectParameter("lApproved", typeof(int));
    
            var lAddedParameter = lAdded.HasValue ?
                new ObjectParameter("lAdded", lAdded) :
                new ObjectParameter("lAdded", typeof(int));
    
            // The add facility, add user and add time arguments, and the update ones after them,
            // are forwarded unchanged; nothing here stamps the current time or user, so callers
            // must supply them or accept nulls.
            var nAddFacilityUIDParameter = nAddFacilityUID.HasValue ?
                new ObjectParameter("nAddFacilityUID", nAddFacilityUID) :
                new ObjectParameter("nAddFacilityUID", typeof(System.Guid));
    
            var nAddUserUIDParameter = nAddUserUID.HasValue ?
                new ObjectParameter("nAddUserUID", nAddUserUID) :
                new ObjectParameter("nAddUserUID", typeof(System.Guid));
    
            // A null tAddTime is sent as a typed DateTime null, not as DateTime.MinValue.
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
    
            // tMobileTime is built the same way and is the last parameter handed to
            // ExecuteFunction, matching its place in the argument list.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));
    
            // ExecuteFunction belongs to ObjectContext, not DbContext, so the context is cast to
            // IObjectContextAdapter to reach the ObjectContext it wraps. The non-generic overload
            // runs the procedure at once and returns the rows-affected count the store reports.
            // Database exceptions propagate to the caller.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_SecurityGroupMembers_Insert", nSecurityGroupMemberUIDParameter, nSecurityGroupUIDParameter, nUserUIDParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Takes the same fourteen arguments as the insert method and builds identical parameters;
        /// only the procedure name passed to ExecuteFunction differs, so how an existing row is
        /// matched and changed is decided inside spl_Mobile_SecurityGroupMembers_Update.
        /// </summary>
        public virtual int spl_Mobile_SecurityGroupMembers_Update(Nullable<System.Guid> nSecurityGroupMemberUID, Nullable<System.Guid> nSecurityGroupUID, Nullable<System.Guid> nUserUID, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // A null key is sent as a typed Guid null rather than skipped, so the procedure sees
            // it and decides what to do with it.
            var nSecurityGroupMemberUIDParameter = nSecurityGroupMemberUID.HasValue ?
                new ObjectParameter("nSecurityGroupMemberUID", nSecurityGroupMemberUID) :
                new ObjectParameter("nSecurityGroupMemberUID", typeof(System.Guid));
    
            var nSecurityGroupUIDParameter = nSecurityGroupUID.HasValue ?
                new ObjectParameter("nSecurityGroupUID", nSecurityGroupUID) :
                new ObjectParameter("nSecurityGroupUID", typeof(System.Guid));
    
            var nUserUIDParameter = nUserUID.HasValue ?
                new ObjectParameter("nUserUID", nUserUID) :
                new ObjectParameter("nUserUID", typeof(System.Guid));
    
            // Flags and audit fields are passed through as in the insert, including the add
            // fields, so an update call must still supply them or send nulls.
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
    
            // Same ObjectContext path as the insert. A change to this parameter list must be
            // mirrored in the model's function import, since parameter names are matched there.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_SecurityGroupMembers_Update", nSecurityGroupMemberUIDParameter, nSecurityGroupUIDParameter, nUserUIDParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Runs a parameterless procedure and returns its single-column rows as nullable Guids, so
        /// a null in that column comes back as null instead of failing conversion.
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_SecurityGroups_GetAllUIDs()
        {
            // The generic overload returns an ObjectResult that reads rows as it is enumerated,
            // and it can be enumerated only once. Calling Count() and then iterating the same
            // result enumerates it twice and throws, so copy it into a list when the values are
            // needed more than once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_SecurityGroups_GetAllUIDs");
        }
    
        /// <summary>
        /// Passes startDate and count to spl_Mobile_SecurityGroups_GetAllUpdated and returns its
        /// rows, mapped onto spl_Mobile_SecurityGroups_GetAllUpdated_Result by the model's function
        /// import. How the two values filter or limit the rows is decided by the procedure.
        /// </summary>
        public virtual ObjectResult<spl_Mobile_SecurityGroups_GetAllUpdated_Result> spl_Mobile_SecurityGroups_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            // A null startDate becomes a typed DateTime null, so the procedure receives a database
            // null rather than a default date.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            // count is forwarded as given; zero, negative or null values are not rejected here.
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));
    
            // Like the other reads, the returned ObjectResult streams its rows and can be
            // enumerated only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_SecurityGroups_GetAllUpdated_Result>("spl_Mobile_SecurityGroups_GetAllUpdated", startDateParameter, countParameter);
        }
    
        /// <summary>
        /// Inserts a security group from a name and an lSystemGroup value, plus the same status and
        /// audit arguments as the membership methods. That makes fourteen arguments in all, and the
        /// method returns the count from ExecuteFunction.
        /// </summary>
        public virtual int spl_Mobile_SecurityGroups_Insert(Nullable<System.Guid> nSecurityGroupUID, string cGroupName, Nullable<int> lSystemGroup, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            var nSecurityGroupUIDParameter = nSecurityGroupUID.HasValue ?
                new ObjectParameter("nSecurityGroupUID", nSecurityGroupUID) :
                new ObjectParameter("nSecurityGroupUID", typeof(System.Guid));
    
            // Strings have no HasValue, so the test is a null check; a null cGroupName becomes a
            // typed string parameter with no value, which reaches the procedure as a database
            // null.
            var cGroupNameParameter = cGroupName != null ?
                new ObjectParameter("cGroupName", cGroupName) :
                new ObjectParameter("cGroupName", typeof(string));
    
            // lSystemGroup is an int like the other l-values and is passed without any check.
            var lSystemGroupParameter = lSystemGroup.HasValue ?
                new ObjectParameter("lSystemGroup", lSystemGroup) :
                new ObjectParameter("lSystemGroup", typeof(int));
    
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
    
            // Parameters are handed over in the same order as the method's arguments; keep both in
            // step with the function import when adding or removing one.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_SecurityGroups_Insert", nSecurityGroupUIDParameter, cGroupNameParameter, lSystemGroupParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Builds the same arguments and parameters as the group insert; only the procedure name
        /// differs, so the two methods must change together when the group columns change.
        /// </summary>
        public virtual int spl_Mobile_SecurityGroups_Update(Nullable<System.Guid> nSecurityGroupUID, string cGroupName, Nullable<int> lSystemGroup, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            var nSecurityGroupUIDParameter = nSecurityGroupUID.HasValue ?
                new ObjectParameter("nSecurityGroupUID", nSecurityGroupUID) :
                new ObjectParameter("nSecurityGroupUID", typeof(System.Guid));
    
            // Same null test for the group name as in the insert: a null becomes a typed string
            // null.
            var cGroupNameParameter = cGroupName != null ?
                new ObjectParameter("cGroupName", cGroupName) :
                new ObjectParameter("cGroupName", typeof(string));
    
            var lSystemGroupParameter = lSystemGroup.HasValue ?
                new ObjectParameter("lSystemGroup", lSystemGroup) :
                new ObjectParameter("lSystemGroup", typeof(int));
    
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
    
            // Runs spl_Mobile_SecurityGroups_Update through the wrapped ObjectContext and returns
            // the store's affected-row count.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_SecurityGroups_Update", nSecurityGroupUIDParameter, cGroupNameParameter, lSystemGroupParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// UCI data counterpart of the group UID list: runs a parameterless procedure and returns
        /// its rows as nullable Guids.
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_UCIData_GetAllUIDs()
        {
            // The returned ObjectResult streams its rows and can be enumerated once, as with the
            // group UIDs.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_UCIData_GetAllUIDs");
        }
    
        /// <summary>
        /// Same shape as the group version, but its rows are mapped onto
        /// spl_Mobile_UCIData_GetAllUpdated_Result, and what startDate and count select is up to
        /// the procedure.
        /// </summary>
        public virtual ObjectResult<spl_Mobile_UCIData_GetAllUpdated_Result> spl_Mobile_UCIData_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            // startDate and count get the same null handling as in the group method: a missing
            // value becomes a typed null.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));
    
            // Returns a one-pass ObjectResult; enumerate it once or copy it into a list.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_UCIData_GetAllUpdated_Result>("spl_Mobile_UCIData_GetAllUpdated", startDateParameter, countParameter);
        }
    
        /// <summary>
        /// Inserts a UCI data row made of four strings, cModel, cField, cProperty and cValue, plus
        /// the shared status and audit arguments. That makes sixteen arguments in all, and the
        /// method returns the count from ExecuteFunction.
        /// </summary>
        public virtual int spl_Mobile_UCIData_Insert(Nullable<System.Guid> nUCIDataUID, string cModel, string cField, string cProperty, string cValue, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            var nUCIDataUIDParameter = nUCIDataUID.HasValue ?
                new ObjectParameter("nUCIDataUID", nUCIDataUID) :
                new ObjectParameter("nUCIDataUID", typeof(System.Guid));
    
            // Each of the four strings gets its own null check, so any of them may be null
            // independently and is sent as a typed string null.
            var cModelParameter = cModel != null ?
                new ObjectParameter("cModel", cModel) :
                new ObjectParameter("cModel", typeof(string));
    
            var cFieldParameter = cField != null ?
                new ObjectParameter("cField", cField) :
                new ObjectParameter("cField", typeof(string));
    
            var cPropertyParameter = cProperty != null ?
                new ObjectParameter("cProperty", cProperty) :
                new ObjectParameter("cProperty", typeof(string));
    
            // cValue is passed as a string whatever it holds; no length or format check is made
            // here, so any limit is the procedure parameter's.
            var cValueParameter = cValue != null ?
                new ObjectParameter("cValue", cValue) :
                new ObjectParameter("cValue", typeof(string));
    
            // The flags and audit values from here on are built exactly as in the group and
            // membership methods.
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
    
            // Sixteen parameters go to ExecuteFunction in argument order, and the rows-affected
            // count from the store is returned.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_UCIData_Insert", nUCIDataUIDParameter, cModelParameter, cFieldParameter, cPropertyParameter, cValueParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    }
}
