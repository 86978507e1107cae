/*
 * Wraps stored procedures as typed methods on the Entity Framework 6 context, covering
 * extended-string records and readings tied to points. Each method turns its arguments into
 * ObjectParameter objects and hands them, with the procedure name, to the ObjectContext behind the
 * DbContext. A nullable argument with no value, or a null string, becomes a typed parameter with
 * no value. The GetAllUIDs and GetAllUpdated methods return ObjectResult sequences of GUIDs or
 * mapped result rows. The Insert and Update methods return the integer count the provider reports.
 * No state is kept here beyond the context itself, so the calls need no particular order, but all
 * of them share that context's connection.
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
        /// Takes no arguments and returns one element per row the procedure yields. The element
        /// type is Nullable&lt;Guid&gt;, so a row whose value is NULL in the database comes back as
        /// null rather than being skipped or raising an error.
        /// </summary>
        public virtual ObjectResult<System.Nullable<System.Guid>> spl_Mobile_PointExStrings_GetAllUIDs()
        {
            // DbContext implements IObjectContextAdapter explicitly, so this cast is how the
            // method reaches the underlying ObjectContext that runs function imports. The returned
            // ObjectResult can be enumerated only once, because a second enumeration throws. Copy
            // it with ToList if the rows are needed more than once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<System.Nullable<System.Guid>>("spl_Mobile_PointExStrings_GetAllUIDs");
        }
    
        /// <summary>
        /// Passes startDate and count straight to the procedure and maps each returned row onto
        /// spl_Mobile_PointExStrings_GetAllUpdated_Result. How the two values narrow the rows, and
        /// what NULL means for either of them, is decided in the database and not here.
        /// </summary>
        public virtual ObjectResult<spl_Mobile_PointExStrings_GetAllUpdated_Result> spl_Mobile_PointExStrings_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            // When startDate is null, the parameter is built from the type alone, so it carries no
            // value but still tells Entity Framework it is a DateTime, and the procedure receives
            // NULL. For example, calling with (null, 50) sends startDate as NULL and count as 50.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            // The same pattern applies to count. A missing value becomes a typed int parameter
            // with no value rather than zero, so null and 0 reach the procedure as different
            // inputs.
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));
    
            // The string names given to the parameters above must match the parameter names of the
            // function import in the model. A renamed or misspelt name fails at run time, not at
            // compile time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_PointExStrings_GetAllUpdated_Result>("spl_Mobile_PointExStrings_GetAllUpdated", startDateParameter, countParameter);
        }
    
        /// <summary>
        /// Sends 27 values in one call: two GUID keys, the fourteen strings cField001 to cField014,
        /// four l-prefixed ints, add and update audit data (facility, user, time) and tMobileTime.
        /// None of the arguments is checked here, so any rule about which of them may be null lives
        /// in the procedure or the table.
        /// </summary>
        public virtual int spl_Mobile_PointExStrings_Insert(Nullable<System.Guid> nPointExStringUID, Nullable<System.Guid> nPointUID, string cField001, string cField002, string cField003, string cField004, string cField005, string cField006, string cField007, string cField008, string cField009, string cField010, string cField011, string cField012, string cField013, string cField014, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // Even the first key is optional at this layer. A null nPointExStringUID still
            // produces a typed Guid parameter, and whether a row can be inserted without it
            // depends on the database.
            var nPointExStringUIDParameter = nPointExStringUID.HasValue ?
                new ObjectParameter("nPointExStringUID", nPointExStringUID) :
                new ObjectParameter("nPointExStringUID", typeof(System.Guid));
    
            var nPointUIDParameter = nPointUID.HasValue ?
                new ObjectParameter("nPointUID", nPointUID) :
                new ObjectParameter("nPointUID", typeof(System.Guid));
    
            // Strings are tested against null instead of using HasValue. Only null becomes NULL;
            // an empty string has a value and is sent as an empty string. Callers that want NULL
            // for blank input must convert it before calling, and this holds for cField002 through
            // cField014 as well.
            var cField001Parameter = cField001 != null ?
                new ObjectParameter("cField001", cField001) :
                new ObjectParameter("cField001", typeof(string));
    
            var cField002Parameter = cField002 != null ?
                new ObjectParameter("cField002", cField002) :
                new ObjectParameter("cField002", typeof(string));
    
            var cField003Parameter = cField003 != null ?
                new ObjectParameter("cField003", cField003) :
                new ObjectParameter("cField003", typeof(string));
    
            var cField004Parameter = cField004 != null ?
                new ObjectParameter("cField004", cField004) :
                new ObjectParameter("cField004", typeof(string));
    
            var cField005Parameter = cField005 != null ?
                new ObjectParameter("cField005", cField005) :
                new ObjectParameter("cField005", typeof(string));
    
            var cField006Parameter = cField006 != null ?
                new ObjectParameter("cField006", cField006) :
                new ObjectParameter("cField006", typeof(string));
    
            var cField007Parameter = cField007 != null ?
                new ObjectParameter("cField007", cField007) :
                new ObjectParameter("cField007", typeof(string));
    
            var cField008Parameter = cField008 != null ?
                new ObjectParameter("cField008", cField008) :
                new ObjectParameter("cField008", typeof(string));
    
            var cField009Parameter = cField009 != null ?
                new ObjectParameter("cField009", cField009) :
                new ObjectParameter("cField009", typeof(string));
    
            var cField010Parameter = cField010 != null ?
                new ObjectParameter("cField010", cField010) :
                new ObjectParameter("cField010", typeof(string));
    
            var cField011Parameter = cField011 != null ?
                new ObjectParameter("cField011", cField011) :
                new ObjectParameter("cField011", typeof(string));
    
            var cField012Parameter = cField012 != null ?
                new ObjectParameter("cField012", cField012) :
                new ObjectParameter("cField012", typeof(string));
    
            var cField013Parameter = cField013 != null ?
                new ObjectParameter("cField013", cField013) :
                new ObjectParameter("cField013", typeof(string));
    
            var cField014Parameter = cField014 != null ?
                new ObjectParameter("cField014", cField014) :
                new ObjectParameter("cField014", typeof(string));
    
            // The four l-prefixed values are plain nullable ints. Any int, including a negative
            // one, is passed as given, because no range is enforced before the call.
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
    
            // DateTime values travel as given, with no conversion of time zone or Kind. Any range
            // check on a value such as DateTime.MinValue happens in the provider or the database,
            // not in this method.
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
    
            // tMobileTime comes after the add and update audit groups both here and in the Update
            // method.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));
    
            // The non-generic ExecuteFunction runs the procedure without mapping any rows and
            // returns the count the provider reports. That count depends on how the procedure
            // reports rows, so it may differ from the number of rows written. Database errors
            // surface as exceptions thrown from this call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_PointExStrings_Insert", nPointExStringUIDParameter, nPointUIDParameter, cField001Parameter, cField002Parameter, cField003Parameter, cField004Parameter, cField005Parameter, cField006Parameter, cField007Parameter, cField008Parameter, cField009Parameter, cField010Parameter, cField011Parameter, cField012Parameter, cField013Parameter, cField014Parameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Takes exactly the same 27 parameters as the Insert method, with the same names and
        /// order, and builds them the same way; only the procedure name differs. Which columns the
        /// procedure actually changes, including whether the add audit values are overwritten, is
        /// decided by the procedure.
        /// </summary>
        public virtual int spl_Mobile_PointExStrings_Update(Nullable<System.Guid> nPointExStringUID, Nullable<System.Guid> nPointUID, string cField001, string cField002, string cField003, string cField004, string cField005, string cField006, string cField007, string cField008, string cField009, string cField010, string cField011, string cField012, string cField013, string cField014, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // A null nPointExStringUID is not caught here. It becomes a typed Guid parameter with
            // no value and reaches the procedure as NULL.
            var nPointExStringUIDParameter = nPointExStringUID.HasValue ?
                new ObjectParameter("nPointExStringUID", nPointExStringUID) :
                new ObjectParameter("nPointExStringUID", typeof(System.Guid));
    
            var nPointUIDParameter = nPointUID.HasValue ?
                new ObjectParameter("nPointUID", nPointUID) :
                new ObjectParameter("nPointUID", typeof(System.Guid));
    
            // As in Insert, only a null string becomes NULL. An empty string is passed through as
            // a value, and this holds for every cField parameter.
            var cField001Parameter = cField001 != null ?
                new ObjectParameter("cField001", cField001) :
                new ObjectParameter("cField001", typeof(string));
    
            var cField002Parameter = cField002 != null ?
                new ObjectParameter("cField002", cField002) :
                new ObjectParameter("cField002", typeof(string));
    
            var cField003Parameter = cField003 != null ?
                new ObjectParameter("cField003", cField003) :
                new ObjectParameter("cField003", typeof(string));
    
            var cField004Parameter = cField004 != null ?
                new ObjectParameter("cField004", cField004) :
                new ObjectParameter("cField004", typeof(string));
    
            var cField005Parameter = cField005 != null ?
                new ObjectParameter("cField005", cField005) :
                new ObjectParameter("cField005", typeof(string));
    
            var cField006Parameter = cField006 != null ?
                new ObjectParameter("cField006", cField006) :
                new ObjectParameter("cField006", typeof(string));
    
            var cField007Parameter = cField007 != null ?
                new ObjectParameter("cField007", cField007) :
                new ObjectParameter("cField007", typeof(string));
    
            var cField008Parameter = cField008 != null ?
                new ObjectParameter("cField008", cField008) :
                new ObjectParameter("cField008", typeof(string));
    
            var cField009Parameter = cField009 != null ?
                new ObjectParameter("cField009", cField009) :
                new ObjectParameter("cField009", typeof(string));
    
            var cField010Parameter = cField010 != null ?
                new ObjectParameter("cField010", cField010) :
                new ObjectParameter("cField010", typeof(string));
    
            var cField011Parameter = cField011 != null ?
                new ObjectParameter("cField011", cField011) :
                new ObjectParameter("cField011", typeof(string));
    
            var cField012Parameter = cField012 != null ?
                new ObjectParameter("cField012", cField012) :
                new ObjectParameter("cField012", typeof(string));
    
            var cField013Parameter = cField013 != null ?
                new ObjectParameter("cField013", cField013) :
                new ObjectParameter("cField013", typeof(string));
    
            var cField014Parameter = cField014 != null ?
                new ObjectParameter("cField014", cField014) :
                new ObjectParameter("cField014", typeof(string));
    
            // The int, GUID and DateTime groups below mirror Insert one for one. When a
            // procedure's signature changes, both the matching method's parameter list and its
            // ExecuteFunction argument list need the same change.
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
    
            // Returns the same provider-reported count as Insert. No exception is raised here just
            // because the count is zero, so a caller that needs to know whether anything changed
            // must test the value.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_PointExStrings_Update", nPointExStringUIDParameter, nPointUIDParameter, cField001Parameter, cField002Parameter, cField003Parameter, cField004Parameter, cField005Parameter, cField006Parameter, cField007Parameter, cField008Parameter, cField009Parameter, cField010Parameter, cField011Parameter, cField012Parameter, cField013Parameter, cField014Parameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Works like the extended-string GetAllUIDs method but calls the readings procedure. The
        /// result again holds Nullable&lt;Guid&gt; elements, one per returned row.
        /// </summary>
        public virtual ObjectResult<System.Nullable<System.Guid>> spl_Mobile_PointReadings_GetAllUIDs()
        {
            // The query runs as soon as this is called, and the returned ObjectResult holds an
            // open reader on the context's connection. Finish enumerating or dispose it before
            // issuing other commands on the same context, unless the connection allows several
            // open readers.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<System.Nullable<System.Guid>>("spl_Mobile_PointReadings_GetAllUIDs");
        }
    
        /// <summary>
        /// Has the same shape as the extended-string GetAllUpdated method, but the rows map to
        /// spl_Mobile_PointReadings_GetAllUpdated_Result.
        /// </summary>
        public virtual ObjectResult<spl_Mobile_PointReadings_GetAllUpdated_Result> spl_Mobile_PointReadings_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            // With startDate null, the procedure gets NULL rather than DateTime.MinValue. A
            // startDate that holds DateTime.MinValue as a value is sent as that date instead.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            // count follows the same rule: null gives NULL, while a value such as 0 or a negative
            // number is forwarded unchanged.
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));
    
            // The rows are materialized as the ObjectResult is enumerated. Read it fully or
            // dispose it so the reader is released.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_PointReadings_GetAllUpdated_Result>("spl_Mobile_PointReadings_GetAllUpdated", startDateParameter, countParameter);
        }
    
        /// <summary>
        /// Sends 22 values: a reading key; the point, asset, unit and format keys; the reading's
        /// time, ordinal and numeric value; and three strings. These are followed by the same
        /// l-prefixed ints, add and update audit data and tMobileTime that the extended-string
        /// methods use.
        /// </summary>
        public virtual int spl_Mobile_PointReadings_Insert(Nullable<System.Guid> nPointReadingUID, Nullable<System.Guid> nPointUID, Nullable<System.Guid> nAssetUID, Nullable<System.Guid> nReadingUnitUID, Nullable<System.Guid> nReadingFormatUID, Nullable<System.DateTime> tReadingDateTime, Nullable<int> nReadingOrdinal, Nullable<double> nReading, string cReadingUnit, string cReadingLabel, string cReadingType, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            var nPointReadingUIDParameter = nPointReadingUID.HasValue ?
                new ObjectParameter("nPointReadingUID", nPointReadingUID) :
                new ObjectParameter("nPointReadingUID", typeof(System.Guid));
    
            var nPointUIDParameter = nPointUID.HasValue ?
                new ObjectParameter("nPointUID", nPointUID) :
                new ObjectParameter("nPointUID", typeof(System.Guid));
    
            var nAssetUIDParameter = nAssetUID.HasValue ?
                new ObjectParameter("nAssetUID", nAssetUID) :
                new ObjectParameter("nAssetUID", typeof(System.Guid));
    
            var nReadingUnitUIDParameter = nReadingUnitUID.HasValue ?
                new ObjectParameter("nReadingUnitUID", nReadingUnitUID) :
                new ObjectParameter("nReadingUnitUID", typeof(System.Guid));
    
            var nReadingFormatUIDParameter = nReadingFormatUID.HasValue ?
                new ObjectParameter("nReadingFormatUID", nReadingFormatUID) :
                new ObjectParameter("nReadingFormatUID", typeof(System.Guid));
    
            // tReadingDateTime is a value separate from tAddTime, tUpdateTime and tMobileTime. It
            // is forwarded unchanged, and null sends NULL.
            var tReadingDateTimeParameter = tReadingDateTime.HasValue ?
                new ObjectParameter("tReadingDateTime", tReadingDateTime) :
                new ObjectParameter("tReadingDateTime", typeof(System.DateTime));
    
            // nReadingOrdinal is forwarded as is, and null sends NULL instead of 0.
            var nReadingOrdinalParameter = nReadingOrdinal.HasValue ?
                new ObjectParameter("nReadingOrdinal", nReadingOrdinal) :
                new ObjectParameter("nReadingOrdinal", typeof(int));
    
            // A null nReading sends NULL, while 0.0 is sent as a real reading of zero, so 0 cannot
            // stand for "no reading". Any double, such as 12.5, is passed without rounding, and
            // how it is stored depends on the column type.
            var nReadingParameter = nReading.HasValue ?
                new ObjectParameter("nReading", nReading) :
                new ObjectParameter("nReading", typeof(double));
    
            // cReadingUnit is free text sent alongside the nReadingUnitUID key. Both are sent as
            // given, and nothing here checks that they agree. As with the other strings, an empty
            // string is sent as an empty string and not as NULL.
            var cReadingUnitParameter = cReadingUnit != null ?
                new ObjectParameter("cReadingUnit", cReadingUnit) :
                new ObjectParameter("cReadingUnit", typeof(string));
    
            var cReadingLabelParameter = cReadingLabel != null ?
                new ObjectParameter("cReadingLabel", cReadingLabel) :
                new ObjectParameter("cReadingLabel", typeof(string));
    
            var cReadingTypeParameter = cReadingType != null ?
                new ObjectParameter("cReadingType", cReadingType) :
                new ObjectParameter("cReadingType", typeof(string));
    
            // From here down, the parameters match those of the extended-string Insert one for one
            // and are built the same way.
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
    
            // Returns the provider-reported count, like the other Insert. No validation happens
            // before this call, so any check on the 22 values, such as rejecting a missing
            // nPointUID, can only happen inside the procedure.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_PointReadings_Insert", nPointReadingUIDParameter, nPointUIDParameter, nAssetUIDParameter, nReadingUnitUIDParameter, nReadingFormatUIDParameter, tReadingDateTimeParameter, nReadingOrdinalParameter, nReadingParameter, cReadingUnitParameter, cReadingLabelParameter, cReadingTypeParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    }
}
