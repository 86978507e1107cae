/*
 * Exposes stored procedures as methods on an Entity Framework 6 DbContext by going through the
 * ObjectContext it wraps. Three record sets are covered: procedures, security group field links
 * and security group members. Each set gets a read of all identifiers and a read of updated rows
 * that takes a start date and a count. The first two sets also get insert and update calls that
 * take a full row of values. Every method turns each nullable argument into an ObjectParameter
 * that carries either the value or a typed NULL, then hands the parameters to ExecuteFunction by
 * procedure name.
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
        /// Runs the procedure with no parameters and maps each row's single value to a nullable
        /// Guid. The ObjectResult is read lazily from an open data reader, so it can be enumerated
        /// only once and keeps the connection busy until it is fully read or disposed. Call ToList
        /// when the identifiers are needed more than once.
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_Procedures_GetAllUIDs()
        {
            // The cast through IObjectContextAdapter reaches the ObjectContext that DbContext
            // wraps, because the function-import API is on ObjectContext rather than on DbContext
            // itself.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_Procedures_GetAllUIDs");
        }
    
        /// <summary>
        /// Reads rows shaped as spl_Mobile_Procedures_GetAllUpdated_Result and passes the start
        /// date and count to the procedure unchanged. The database decides how they filter or limit
        /// the rows, not this code. Like the identifier reader, the result streams and can be
        /// enumerated only once.
        /// </summary>
        public virtual ObjectResult<spl_Mobile_Procedures_GetAllUpdated_Result> spl_Mobile_Procedures_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            // A missing start date becomes a parameter with no value and a declared DateTime type,
            // which EF sends as a database NULL. For example, startDate null with count 50 gives
            // startDate = NULL and count = 50. The type is needed because a null value alone gives
            // EF nothing to infer the parameter's type from.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));

            // Count follows the same rule: a value such as 100 is boxed and sent as that int,
            // while null is sent as a NULL typed as int.
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));

            // The string name must match the function import, and each ObjectParameter name must
            // match one of its parameters. Changing either string breaks the call at run time
            // rather than at compile time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_Procedures_GetAllUpdated_Result>("spl_Mobile_Procedures_GetAllUpdated", startDateParameter, countParameter);
        }
    
        /// <summary>
        /// Sends eighteen values for one procedure row to the insert procedure and returns the int
        /// that ExecuteFunction gives for a call with no mapped result set. Nothing is checked or
        /// defaulted in C#: every argument may be null, and whether NULL is accepted is up to the
        /// procedure.
        /// </summary>
        public virtual int spl_Mobile_Procedures_Insert(Nullable<System.Guid> nProcedureUID, Nullable<System.Guid> nCategoryUID, string cProcedureName, string cProcedureType, string cRevision, Nullable<System.DateTime> tProcedureDate, Nullable<System.DateTime> tRevisionDate, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // Guid arguments use the HasValue test. A Guid that is present is sent exactly as
            // given, and only a null Guid? becomes a typed NULL.
            var nProcedureUIDParameter = nProcedureUID.HasValue ?
                new ObjectParameter("nProcedureUID", nProcedureUID) :
                new ObjectParameter("nProcedureUID", typeof(System.Guid));
    
            var nCategoryUIDParameter = nCategoryUID.HasValue ?
                new ObjectParameter("nCategoryUID", nCategoryUID) :
                new ObjectParameter("nCategoryUID", typeof(System.Guid));
    
            // Strings use a null check instead of HasValue. An empty string is sent as a real
            // empty value, and only null becomes a NULL string parameter. No trimming or length
            // check happens here.
            var cProcedureNameParameter = cProcedureName != null ?
                new ObjectParameter("cProcedureName", cProcedureName) :
                new ObjectParameter("cProcedureName", typeof(string));
    
            var cProcedureTypeParameter = cProcedureType != null ?
                new ObjectParameter("cProcedureType", cProcedureType) :
                new ObjectParameter("cProcedureType", typeof(string));
    
            var cRevisionParameter = cRevision != null ?
                new ObjectParameter("cRevision", cRevision) :
                new ObjectParameter("cRevision", typeof(string));
    
            // Dates pass through as DateTime values with whatever Kind they carry. No conversion
            // to UTC or local time happens before they reach the database.
            var tProcedureDateParameter = tProcedureDate.HasValue ?
                new ObjectParameter("tProcedureDate", tProcedureDate) :
                new ObjectParameter("tProcedureDate", typeof(System.DateTime));
    
            var tRevisionDateParameter = tRevisionDate.HasValue ?
                new ObjectParameter("tRevisionDate", tRevisionDate) :
                new ObjectParameter("tRevisionDate", typeof(System.DateTime));
    
            // The four int values are sent exactly as given. Nothing here limits them to 0 or 1 or
            // to any other range, so any int, including a negative one, reaches the procedure.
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
    
            // The caller supplies the add and update facility, user and time values. This method
            // does not stamp the current time or user on its own.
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
    
            // tMobileTime follows the same rule as the other dates: a value passes through, and
            // null becomes a NULL typed as DateTime.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));
    
            // The non-generic ExecuteFunction runs the procedure without mapping a result set. The
            // parameter objects are created fresh on each call, so repeated calls never share
            // them.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_Procedures_Insert", nProcedureUIDParameter, nCategoryUIDParameter, cProcedureNameParameter, cProcedureTypeParameter, cRevisionParameter, tProcedureDateParameter, tRevisionDateParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Takes the same eighteen arguments in the same order as the insert method and builds them
        /// the same way; only the procedure name sent to ExecuteFunction differs. A change to one
        /// parameter list must be matched in the other, or the two methods will stop accepting the
        /// same row. The procedure, not this code, decides which row changes.
        /// </summary>
        public virtual int spl_Mobile_Procedures_Update(Nullable<System.Guid> nProcedureUID, Nullable<System.Guid> nCategoryUID, string cProcedureName, string cProcedureType, string cRevision, Nullable<System.DateTime> tProcedureDate, Nullable<System.DateTime> tRevisionDate, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // nProcedureUID is handled like every other argument, so a null here reaches the
            // update procedure as NULL instead of being rejected in C#.
            var nProcedureUIDParameter = nProcedureUID.HasValue ?
                new ObjectParameter("nProcedureUID", nProcedureUID) :
                new ObjectParameter("nProcedureUID", typeof(System.Guid));
    
            var nCategoryUIDParameter = nCategoryUID.HasValue ?
                new ObjectParameter("nCategoryUID", nCategoryUID) :
                new ObjectParameter("nCategoryUID", typeof(System.Guid));
    
            // As with insert, an empty name stays an empty value and only null becomes NULL.
            var cProcedureNameParameter = cProcedureName != null ?
                new ObjectParameter("cProcedureName", cProcedureName) :
                new ObjectParameter("cProcedureName", typeof(string));
    
            var cProcedureTypeParameter = cProcedureType != null ?
                new ObjectParameter("cProcedureType", cProcedureType) :
                new ObjectParameter("cProcedureType", typeof(string));
    
            var cRevisionParameter = cRevision != null ?
                new ObjectParameter("cRevision", cRevision) :
                new ObjectParameter("cRevision", typeof(string));
    
            var tProcedureDateParameter = tProcedureDate.HasValue ?
                new ObjectParameter("tProcedureDate", tProcedureDate) :
                new ObjectParameter("tProcedureDate", typeof(System.DateTime));
    
            var tRevisionDateParameter = tRevisionDate.HasValue ?
                new ObjectParameter("tRevisionDate", tRevisionDate) :
                new ObjectParameter("tRevisionDate", typeof(System.DateTime));
    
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
    
            // Returns the int from ExecuteFunction unchanged. The method does not inspect it, so a
            // caller that needs to know whether a row was affected must check the value itself.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_Procedures_Update", nProcedureUIDParameter, nCategoryUIDParameter, cProcedureNameParameter, cProcedureTypeParameter, cRevisionParameter, tProcedureDateParameter, tRevisionDateParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Same pattern as the procedure identifier reader, applied to security group field links:
        /// no parameters, one nullable Guid per row, and a result that can be enumerated only once.
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_SecurityGroupFieldLinks_GetAllUIDs()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_SecurityGroupFieldLinks_GetAllUIDs");
        }
    
        /// <summary>
        /// Pairs a start date with a count in the same way as the procedures reader and maps rows
        /// to spl_Mobile_SecurityGroupFieldLinks_GetAllUpdated_Result.
        /// </summary>
        public virtual ObjectResult<spl_Mobile_SecurityGroupFieldLinks_GetAllUpdated_Result> spl_Mobile_SecurityGroupFieldLinks_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            // A null start date becomes a NULL typed as DateTime. For example, a date with count
            // null sends that date and count = NULL.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));

            // A count such as 25 is sent as that int. Zero or a negative count is passed on
            // unchanged, so how the procedure treats it is decided in the database.
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));

            // The procedure name and the parameter names startDate and count must match the
            // function import for this read to bind.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_SecurityGroupFieldLinks_GetAllUpdated_Result>("spl_Mobile_SecurityGroupFieldLinks_GetAllUpdated", startDateParameter, countParameter);
        }
    
        /// <summary>
        /// Sends fourteen values for one field link row. Three leading Guids are followed by the
        /// same four int values and the same add, update and mobile time group as the procedure
        /// insert. Returns the ExecuteFunction int without checking it.
        /// </summary>
        public virtual int spl_Mobile_SecurityGroupFieldLinks_Insert(Nullable<System.Guid> nSecurityGroupFieldLinkUID, Nullable<System.Guid> nSecurityGroupUID, Nullable<System.Guid> nUCIDataUID, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // Each of the three leading Guids is sent as given or as a typed NULL. Nothing in C#
            // requires any of them to be present.
            var nSecurityGroupFieldLinkUIDParameter = nSecurityGroupFieldLinkUID.HasValue ?
                new ObjectParameter("nSecurityGroupFieldLinkUID", nSecurityGroupFieldLinkUID) :
                new ObjectParameter("nSecurityGroupFieldLinkUID", typeof(System.Guid));
    
            var nSecurityGroupUIDParameter = nSecurityGroupUID.HasValue ?
                new ObjectParameter("nSecurityGroupUID", nSecurityGroupUID) :
                new ObjectParameter("nSecurityGroupUID", typeof(System.Guid));
    
            var nUCIDataUIDParameter = nUCIDataUID.HasValue ?
                new ObjectParameter("nUCIDataUID", nUCIDataUID) :
                new ObjectParameter("nUCIDataUID", typeof(System.Guid));
    
            // The int values are passed exactly as given, with no range check, just as in the
            // procedure methods.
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
    
            // The add time is supplied by the caller and is not filled in here when it is null; it
            // reaches the procedure as NULL.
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
    
            // The procedure name and all fourteen parameter names must match the function import.
            // A rename on either side fails only when the call runs.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_SecurityGroupFieldLinks_Insert", nSecurityGroupFieldLinkUIDParameter, nSecurityGroupUIDParameter, nUCIDataUIDParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Takes the same fourteen arguments in the same order as the field link insert and differs
        /// only in the procedure name. Keep the two lists in step when either changes.
        /// </summary>
        public virtual int spl_Mobile_SecurityGroupFieldLinks_Update(Nullable<System.Guid> nSecurityGroupFieldLinkUID, Nullable<System.Guid> nSecurityGroupUID, Nullable<System.Guid> nUCIDataUID, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // A null link identifier is not rejected here; it reaches the update procedure as
            // NULL, like every other argument.
            var nSecurityGroupFieldLinkUIDParameter = nSecurityGroupFieldLinkUID.HasValue ?
                new ObjectParameter("nSecurityGroupFieldLinkUID", nSecurityGroupFieldLinkUID) :
                new ObjectParameter("nSecurityGroupFieldLinkUID", typeof(System.Guid));
    
            var nSecurityGroupUIDParameter = nSecurityGroupUID.HasValue ?
                new ObjectParameter("nSecurityGroupUID", nSecurityGroupUID) :
                new ObjectParameter("nSecurityGroupUID", typeof(System.Guid));
    
            var nUCIDataUIDParameter = nUCIDataUID.HasValue ?
                new ObjectParameter("nUCIDataUID", nUCIDataUID) :
                new ObjectParameter("nUCIDataUID", typeof(System.Guid));
    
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
    
            // Returns the int from ExecuteFunction unchanged for the caller to interpret.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_SecurityGroupFieldLinks_Update", nSecurityGroupFieldLinkUIDParameter, nSecurityGroupUIDParameter, nUCIDataUIDParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Returns the security group member identifiers as nullable Guids, one per row. The same
        /// single-enumeration rule as the other readers applies.
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_SecurityGroupMembers_GetAllUIDs()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_SecurityGroupMembers_GetAllUIDs");
        }
    
        /// <summary>
        /// Reads updated security group member rows shaped as
        /// spl_Mobile_SecurityGroupMembers_GetAllUpdated_Result, with the start date and count
        /// passed through unchanged.
        /// </summary>
        public virtual ObjectResult<spl_Mobile_SecurityGroupMembers_GetAllUpdated_Result> spl_Mobile_SecurityGroupMembers_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            // A null start date is sent as a NULL typed as DateTime, so the procedure receives a
            // NULL rather than a default date.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));

            // A null count is sent as a NULL typed as int; a value is sent exactly as given.
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));

            // Streams the mapped rows from the open reader. Materialize them before the context is
            // disposed or before another query needs the same connection.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_SecurityGroupMembers_GetAllUpdated_Result>("spl_Mobile_SecurityGroupMembers_GetAllUpdated", startDateParameter, countParameter);
        }
    }
}
