/*
 * Exposes database stored procedures for unit-of-measure records, user records and one UCI data
 * table as typed methods on the Entity Framework context. Every method follows the same path: it
 * wraps each argument in an ObjectParameter, then reaches the underlying ObjectContext through the
 * IObjectContextAdapter cast and calls ExecuteFunction with the procedure name. The write methods
 * (UCI data update, unit insert and update, user insert) return the integer from ExecuteFunction.
 * The read methods return an ObjectResult stream of Guids or of a result type. The methods share
 * no state beyond the context and its connection, so they can be called in any order.
 */
namespace MetConnectService
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    using System.Net.Http;
    using System.Security;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    
    public partial class metconnectEntities : DbContext
    {
        /// <summary>
        /// Sends all sixteen arguments to the spl_Mobile_UCIData_Update procedure and returns the
        /// integer that ExecuteFunction reports. EF normally reports this as the affected row
        /// count, but if the procedure suppresses row counts the value is -1. The method is
        /// virtual, so a derived context can override it without touching the database. Each
        /// argument may be null; nothing is validated here, so any required-field rule must live in
        /// the procedure or the caller.
        /// </summary>
        public virtual int spl_Mobile_UCIData_Update(Nullable<System.Guid> nUCIDataUID, string cModel, string cField, string cProperty, string cValue, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // A null Guid still yields a parameter, built from the type alone so its value stays
            // null and the procedure receives a typed database NULL. For example, passing null for
            // nUCIDataUID gives ObjectParameter("nUCIDataUID", typeof(Guid)) with a null Value.
            // Dropping the parameter instead would break the call, because the function import
            // expects every named parameter.
            var nUCIDataUIDParameter = nUCIDataUID.HasValue ?
                new ObjectParameter("nUCIDataUID", nUCIDataUID) :
                new ObjectParameter("nUCIDataUID", typeof(System.Guid));
    
            // Strings are tested with != null only, so an empty string "" is sent as an empty
            // value and not as NULL. Callers wanting NULL must pass null.
            var cModelParameter = cModel != null ?
                new ObjectParameter("cModel", cModel) :
                new ObjectParameter("cModel", typeof(string));
    
            var cFieldParameter = cField != null ?
                new ObjectParameter("cField", cField) :
                new ObjectParameter("cField", typeof(string));
    
            var cPropertyParameter = cProperty != null ?
                new ObjectParameter("cProperty", cProperty) :
                new ObjectParameter("cProperty", typeof(string));
    
            var cValueParameter = cValue != null ?
                new ObjectParameter("cValue", cValue) :
                new ObjectParameter("cValue", typeof(string));
    
            // The l-prefixed flags are plain nullable ints passed through unchanged. Values such
            // as 0, 1 or any other integer reach the procedure as given, with no range check here.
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
    
            // DateTime values are forwarded as given, with no time-zone conversion. tAddTime,
            // tUpdateTime and tMobileTime therefore carry whatever Kind and offset the caller
            // used.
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
    
            // The string names in every ObjectParameter and the procedure name must match the
            // function import in the EDM model. A renamed parameter fails at run time, not at
            // compile time. The non-generic ExecuteFunction overload runs the command immediately
            // and returns its integer result.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_UCIData_Update", nUCIDataUIDParameter, cModelParameter, cFieldParameter, cPropertyParameter, cValueParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Runs spl_Mobile_Units_GetAllUIDs with no parameters and returns each row as a nullable
        /// Guid. The ObjectResult reads from an open data reader, so it can be enumerated only
        /// once. It should be fully enumerated or disposed before the connection is reused.
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_Units_GetAllUIDs()
        {
            // The generic ExecuteFunction overload maps the single result column to Guid?. A NULL
            // in that column becomes a null element rather than an error.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_Units_GetAllUIDs");
        }
    
        /// <summary>
        /// Passes startDate and count to spl_Mobile_Units_GetAllUpdated and materialises each row
        /// as spl_Mobile_Units_GetAllUpdated_Result. How the procedure uses the two values is
        /// decided in the database. This method only forwards them, with null becoming a typed
        /// NULL.
        /// </summary>
        public virtual ObjectResult<spl_Mobile_Units_GetAllUpdated_Result> spl_Mobile_Units_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            // Passing null for startDate sends a typed DateTime NULL, not DateTime.MinValue. The
            // procedure therefore sees an absent date and not the year-one value.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            // count is not checked here, so zero or a negative number reaches the procedure
            // unchanged. For example, count = 0 is sent as 0, and its meaning rests entirely on
            // the procedure.
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));
    
            // Like the other query methods, the returned ObjectResult holds a live reader and
            // supports a single enumeration. Call ToList() on it if the rows are needed more than
            // once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_Units_GetAllUpdated_Result>("spl_Mobile_Units_GetAllUpdated", startDateParameter, countParameter);
        }
    
        /// <summary>
        /// Sends twenty-one unit fields to spl_Mobile_Units_Insert and returns the integer from
        /// ExecuteFunction. The parameter list matches spl_Mobile_Units_Update one for one, so any
        /// column added to one procedure usually has to be added to both methods and to the model.
        /// </summary>
        public virtual int spl_Mobile_Units_Insert(Nullable<System.Guid> nUnitUID, Nullable<decimal> nUnitType, string cUnitSymbol, string cBaseUnit, string cPrefix, string cAtTemperature, string cReferenceImpedence, Nullable<int> nCode, Nullable<decimal> nConversionFactor, Nullable<decimal> nScale, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // nUnitUID is supplied by the caller and is not generated here. Passing null sends a
            // typed Guid NULL, and whatever happens with that NULL is up to the procedure.
            var nUnitUIDParameter = nUnitUID.HasValue ?
                new ObjectParameter("nUnitUID", nUnitUID) :
                new ObjectParameter("nUnitUID", typeof(System.Guid));
    
            // nUnitType, nConversionFactor and nScale are decimals. Precision and scale are set by
            // the model's function import, so a value with more digits than the model allows may
            // be rounded or rejected by the provider.
            var nUnitTypeParameter = nUnitType.HasValue ?
                new ObjectParameter("nUnitType", nUnitType) :
                new ObjectParameter("nUnitType", typeof(decimal));
    
            var cUnitSymbolParameter = cUnitSymbol != null ?
                new ObjectParameter("cUnitSymbol", cUnitSymbol) :
                new ObjectParameter("cUnitSymbol", typeof(string));
    
            var cBaseUnitParameter = cBaseUnit != null ?
                new ObjectParameter("cBaseUnit", cBaseUnit) :
                new ObjectParameter("cBaseUnit", typeof(string));
    
            var cPrefixParameter = cPrefix != null ?
                new ObjectParameter("cPrefix", cPrefix) :
                new ObjectParameter("cPrefix", typeof(string));
    
            var cAtTemperatureParameter = cAtTemperature != null ?
                new ObjectParameter("cAtTemperature", cAtTemperature) :
                new ObjectParameter("cAtTemperature", typeof(string));
    
            var cReferenceImpedenceParameter = cReferenceImpedence != null ?
                new ObjectParameter("cReferenceImpedence", cReferenceImpedence) :
                new ObjectParameter("cReferenceImpedence", typeof(string));
    
            // nCode is an int, whereas nUnitType is a decimal; the two must not be swapped when
            // the call is built.
            var nCodeParameter = nCode.HasValue ?
                new ObjectParameter("nCode", nCode) :
                new ObjectParameter("nCode", typeof(int));
    
            var nConversionFactorParameter = nConversionFactor.HasValue ?
                new ObjectParameter("nConversionFactor", nConversionFactor) :
                new ObjectParameter("nConversionFactor", typeof(decimal));
    
            var nScaleParameter = nScale.HasValue ?
                new ObjectParameter("nScale", nScale) :
                new ObjectParameter("nScale", typeof(decimal));
    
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
    
            // Arguments are passed by parameter name, so the order in this call does not change
            // which value binds to which procedure parameter. Each name must still match the model
            // exactly, including the spelling cReferenceImpedence.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_Units_Insert", nUnitUIDParameter, nUnitTypeParameter, cUnitSymbolParameter, cBaseUnitParameter, cPrefixParameter, cAtTemperatureParameter, cReferenceImpedenceParameter, nCodeParameter, nConversionFactorParameter, nScaleParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Sends the same twenty-one fields as the insert method, but to spl_Mobile_Units_Update.
        /// The add-side fields (nAddFacilityUID, nAddUserUID, tAddTime) are still sent on update;
        /// whether the procedure overwrites them is decided in the database.
        /// </summary>
        public virtual int spl_Mobile_Units_Update(Nullable<System.Guid> nUnitUID, Nullable<decimal> nUnitType, string cUnitSymbol, string cBaseUnit, string cPrefix, string cAtTemperature, string cReferenceImpedence, Nullable<int> nCode, Nullable<decimal> nConversionFactor, Nullable<decimal> nScale, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // nUnitUID is sent like every other value. Nothing in this method checks that a
            // matching row exists, so an update of an unknown UID simply returns whatever count
            // the procedure reports.
            var nUnitUIDParameter = nUnitUID.HasValue ?
                new ObjectParameter("nUnitUID", nUnitUID) :
                new ObjectParameter("nUnitUID", typeof(System.Guid));
    
            var nUnitTypeParameter = nUnitType.HasValue ?
                new ObjectParameter("nUnitType", nUnitType) :
                new ObjectParameter("nUnitType", typeof(decimal));
    
            var cUnitSymbolParameter = cUnitSymbol != null ?
                new ObjectParameter("cUnitSymbol", cUnitSymbol) :
                new ObjectParameter("cUnitSymbol", typeof(string));
    
            var cBaseUnitParameter = cBaseUnit != null ?
                new ObjectParameter("cBaseUnit", cBaseUnit) :
                new ObjectParameter("cBaseUnit", typeof(string));
    
            var cPrefixParameter = cPrefix != null ?
                new ObjectParameter("cPrefix", cPrefix) :
                new ObjectParameter("cPrefix", typeof(string));
    
            var cAtTemperatureParameter = cAtTemperature != null ?
                new ObjectParameter("cAtTemperature", cAtTemperature) :
                new ObjectParameter("cAtTemperature", typeof(string));
    
            var cReferenceImpedenceParameter = cReferenceImpedence != null ?
                new ObjectParameter("cReferenceImpedence", cReferenceImpedence) :
                new ObjectParameter("cReferenceImpedence", typeof(string));
    
            var nCodeParameter = nCode.HasValue ?
                new ObjectParameter("nCode", nCode) :
                new ObjectParameter("nCode", typeof(int));
    
            var nConversionFactorParameter = nConversionFactor.HasValue ?
                new ObjectParameter("nConversionFactor", nConversionFactor) :
                new ObjectParameter("nConversionFactor", typeof(decimal));
    
            var nScaleParameter = nScale.HasValue ?
                new ObjectParameter("nScale", nScale) :
                new ObjectParameter("nScale", typeof(decimal));
    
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
    
            // The integer result is the only sign of success; no exception is raised here when
            // zero rows change. Callers that need to detect a missing row must inspect the
            // returned value.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_Units_Update", nUnitUIDParameter, nUnitTypeParameter, cUnitSymbolParameter, cBaseUnitParameter, cPrefixParameter, cAtTemperatureParameter, cReferenceImpedenceParameter, nCodeParameter, nConversionFactorParameter, nScaleParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Runs spl_Mobile_Users_GetAllUIDs and returns each row as a nullable Guid, in the same
        /// single-pass ObjectResult form as the unit UID query.
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_Users_GetAllUIDs()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_Users_GetAllUIDs");
        }
    
        /// <summary>
        /// Forwards startDate and count to spl_Mobile_Users_GetAllUpdated and maps rows to
        /// spl_Mobile_Users_GetAllUpdated_Result. Null handling is the same as in the unit variant:
        /// each null becomes a typed database NULL.
        /// </summary>
        public virtual ObjectResult<spl_Mobile_Users_GetAllUpdated_Result> spl_Mobile_Users_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));
    
            // The result streams from an open reader. Enumerating it after the context is disposed
            // fails, so consume it while the context is alive.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_Users_GetAllUpdated_Result>("spl_Mobile_Users_GetAllUpdated", startDateParameter, countParameter);
        }
    
        /// <summary>
        /// Sends eighteen user fields to spl_Mobile_Users_Insert and returns the integer from
        /// ExecuteFunction. nUserUID comes from the caller, and null sends a typed Guid NULL.
        /// </summary>
        public virtual int spl_Mobile_Users_Insert(Nullable<System.Guid> nUserUID, string cFirstName, string cLastName, string cInitials, string cUsername, string cPassword, Nullable<System.DateTime> tLastLogin, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            var nUserUIDParameter = nUserUID.HasValue ?
                new ObjectParameter("nUserUID", nUserUID) :
                new ObjectParameter("nUserUID", typeof(System.Guid));
    
            var cFirstNameParameter = cFirstName != null ?
                new ObjectParameter("cFirstName", cFirstName) :
                new ObjectParameter("cFirstName", typeof(string));
    
            var cLastNameParameter = cLastName != null ?
                new ObjectParameter("cLastName", cLastName) :
                new ObjectParameter("cLastName", typeof(string));
    
            var cInitialsParameter = cInitials != null ?
                new ObjectParameter("cInitials", cInitials) :
                new ObjectParameter("cInitials", typeof(string));
    
            var cUsernameParameter = cUsername != null ?
                new ObjectParameter("cUsername", cUsername) :
                new ObjectParameter("cUsername", typeof(string));
    
            // cPassword is forwarded exactly as received, with no hashing or other change in this
            // method. Any transformation has to happen before the call or inside the procedure.
            var cPasswordParameter = cPassword != null ?
                new ObjectParameter("cPassword", cPassword) :
                new ObjectParameter("cPassword", typeof(string));
    
            // tLastLogin may be null, and a null value reaches the procedure as a typed DateTime
            // NULL.
            var tLastLoginParameter = tLastLogin.HasValue ?
                new ObjectParameter("tLastLogin", tLastLogin) :
                new ObjectParameter("tLastLogin", typeof(System.DateTime));
    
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
    
            // As with the other write methods, a mismatch between these parameter names and the
            // function import shows up only when this line runs.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_Users_Insert", nUserUIDParameter, cFirstNameParameter, cLastNameParameter, cInitialsParameter, cUsernameParameter, cPasswordParameter, tLastLoginParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    }
}
