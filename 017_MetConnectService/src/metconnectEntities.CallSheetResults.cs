/*
 * Exposes stored procedures for call sheet extension rows and call sheet result rows as typed
 * methods on the Entity Framework context, so callers pass ordinary nullable .NET values instead
 * of building database commands by hand. Each method turns every argument into an ObjectParameter,
 * using a typed null when the argument has no value, and hands the set to the underlying
 * ObjectContext under the procedure's function name. The Insert and Update methods return the
 * affected-row count the provider reports, while the GetAllUIDs and GetAllUpdated methods return a
 * streamed ObjectResult. These methods keep no state of their own and need no particular call
 * order.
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
        /// Runs spl_Mobile_CallSheetEx_Insert with twenty-four parameters, one per argument and in
        /// the same order, and returns the count that ExecuteFunction reports for the call. Every
        /// argument is nullable, so a caller can leave any of them unset and the procedure still
        /// receives all twenty-four parameters, with nulls where no value was given. The method is
        /// virtual, so a derived context can override it.
        /// </summary>
        public virtual int spl_Mobile_CallSheetEx_Insert(Nullable<System.Guid> nCallSheetExUID, Nullable<System.Guid> nCallSheetUID, string cField4, string cField5, Nullable<System.DateTime> tField6, Nullable<decimal> nField3, Nullable<decimal> nField11, Nullable<decimal> nField12, Nullable<decimal> nField13, Nullable<decimal> nField14, Nullable<decimal> nField29, Nullable<int> lField3, Nullable<int> lField6, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // A Guid with a value becomes the parameter value, and a null Guid gets the type-only
            // constructor. The parameter is still sent, typed as Guid, carrying a database null,
            // so the procedure always sees the full parameter list.
            var nCallSheetExUIDParameter = nCallSheetExUID.HasValue ?
                new ObjectParameter("nCallSheetExUID", nCallSheetExUID) :
                new ObjectParameter("nCallSheetExUID", typeof(System.Guid));
    
            // The string passed to ObjectParameter is the parameter name EF uses. Renaming the C#
            // argument does not change it, so the literal must be edited on its own if the
            // function's parameter is renamed.
            var nCallSheetUIDParameter = nCallSheetUID.HasValue ?
                new ObjectParameter("nCallSheetUID", nCallSheetUID) :
                new ObjectParameter("nCallSheetUID", typeof(System.Guid));
    
            // Strings are checked against null only. Any non-null string, whatever its length, is
            // sent as given, and only null becomes a typed string null.
            var cField4Parameter = cField4 != null ?
                new ObjectParameter("cField4", cField4) :
                new ObjectParameter("cField4", typeof(string));
    
            var cField5Parameter = cField5 != null ?
                new ObjectParameter("cField5", cField5) :
                new ObjectParameter("cField5", typeof(string));
    
            // A DateTime is forwarded as it is, with no conversion to another time zone or
            // precision here. Null becomes a DateTime-typed null.
            var tField6Parameter = tField6.HasValue ?
                new ObjectParameter("tField6", tField6) :
                new ObjectParameter("tField6", typeof(System.DateTime));
    
            // Decimals follow the same rule. For example, nField3 = 0m has HasValue true, so the
            // procedure receives a real 0, which stays distinct from passing null.
            var nField3Parameter = nField3.HasValue ?
                new ObjectParameter("nField3", nField3) :
                new ObjectParameter("nField3", typeof(decimal));
    
            var nField11Parameter = nField11.HasValue ?
                new ObjectParameter("nField11", nField11) :
                new ObjectParameter("nField11", typeof(decimal));
    
            var nField12Parameter = nField12.HasValue ?
                new ObjectParameter("nField12", nField12) :
                new ObjectParameter("nField12", typeof(decimal));
    
            var nField13Parameter = nField13.HasValue ?
                new ObjectParameter("nField13", nField13) :
                new ObjectParameter("nField13", typeof(decimal));
    
            var nField14Parameter = nField14.HasValue ?
                new ObjectParameter("nField14", nField14) :
                new ObjectParameter("nField14", typeof(decimal));
    
            var nField29Parameter = nField29.HasValue ?
                new ObjectParameter("nField29", nField29) :
                new ObjectParameter("nField29", typeof(decimal));
    
            // The l-prefixed arguments are nullable ints, not bools. For example, lField3 = 0
            // sends 0 and lField3 = null sends a typed int null, so callers have to pick between
            // the two deliberately.
            var lField3Parameter = lField3.HasValue ?
                new ObjectParameter("lField3", lField3) :
                new ObjectParameter("lField3", typeof(int));
    
            var lField6Parameter = lField6.HasValue ?
                new ObjectParameter("lField6", lField6) :
                new ObjectParameter("lField6", typeof(int));
    
            // lActive, lDeleted, lApproved and lAdded are passed straight through. Nothing here
            // checks their range or how they relate to each other, so whatever rules they carry
            // live in the procedure or the caller.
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
    
            // The Add and Update Guid and time arguments are forwarded unchanged, and no value is
            // filled in here. If the caller leaves them null, any stamp has to come from the
            // procedure itself.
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
    
            // tMobileTime is the last parameter built, and it is also the last one handed to
            // ExecuteFunction below.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));
    
            // DbContext exposes its ObjectContext only through the IObjectContextAdapter
            // interface, so the cast is needed to reach ExecuteFunction. The non-generic overload
            // runs the function right away and returns the affected-row count the provider
            // reports, which depends on how the procedure reports its row counts.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_CallSheetEx_Insert", nCallSheetExUIDParameter, nCallSheetUIDParameter, cField4Parameter, cField5Parameter, tField6Parameter, nField3Parameter, nField11Parameter, nField12Parameter, nField13Parameter, nField14Parameter, nField29Parameter, lField3Parameter, lField6Parameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Takes exactly the same twenty-four arguments, with the same names, types and order, as
        /// spl_Mobile_CallSheetEx_Insert. The only difference is the function name passed to
        /// ExecuteFunction, so the same values can be routed to the update procedure instead.
        /// </summary>
        public virtual int spl_Mobile_CallSheetEx_Update(Nullable<System.Guid> nCallSheetExUID, Nullable<System.Guid> nCallSheetUID, string cField4, string cField5, Nullable<System.DateTime> tField6, Nullable<decimal> nField3, Nullable<decimal> nField11, Nullable<decimal> nField12, Nullable<decimal> nField13, Nullable<decimal> nField14, Nullable<decimal> nField29, Nullable<int> lField3, Nullable<int> lField6, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // Same typed-null rule as in the insert. A null Guid still yields a Guid-typed
            // parameter rather than being left out of the call.
            var nCallSheetExUIDParameter = nCallSheetExUID.HasValue ?
                new ObjectParameter("nCallSheetExUID", nCallSheetExUID) :
                new ObjectParameter("nCallSheetExUID", typeof(System.Guid));
    
            var nCallSheetUIDParameter = nCallSheetUID.HasValue ?
                new ObjectParameter("nCallSheetUID", nCallSheetUID) :
                new ObjectParameter("nCallSheetUID", typeof(System.Guid));
    
            // As in the insert, only null strings become typed nulls. Every non-null string is
            // passed on as given.
            var cField4Parameter = cField4 != null ?
                new ObjectParameter("cField4", cField4) :
                new ObjectParameter("cField4", typeof(string));
    
            var cField5Parameter = cField5 != null ?
                new ObjectParameter("cField5", cField5) :
                new ObjectParameter("cField5", typeof(string));
    
            var tField6Parameter = tField6.HasValue ?
                new ObjectParameter("tField6", tField6) :
                new ObjectParameter("tField6", typeof(System.DateTime));
    
            // A decimal of 0 is sent as 0 and a null as a decimal-typed null, which are two
            // different inputs to the procedure.
            var nField3Parameter = nField3.HasValue ?
                new ObjectParameter("nField3", nField3) :
                new ObjectParameter("nField3", typeof(decimal));
    
            var nField11Parameter = nField11.HasValue ?
                new ObjectParameter("nField11", nField11) :
                new ObjectParameter("nField11", typeof(decimal));
    
            var nField12Parameter = nField12.HasValue ?
                new ObjectParameter("nField12", nField12) :
                new ObjectParameter("nField12", typeof(decimal));
    
            var nField13Parameter = nField13.HasValue ?
                new ObjectParameter("nField13", nField13) :
                new ObjectParameter("nField13", typeof(decimal));
    
            var nField14Parameter = nField14.HasValue ?
                new ObjectParameter("nField14", nField14) :
                new ObjectParameter("nField14", typeof(decimal));
    
            var nField29Parameter = nField29.HasValue ?
                new ObjectParameter("nField29", nField29) :
                new ObjectParameter("nField29", typeof(decimal));
    
            // The nullable int arguments keep 0 and null apart here as well, so the procedure can
            // tell them apart.
            var lField3Parameter = lField3.HasValue ?
                new ObjectParameter("lField3", lField3) :
                new ObjectParameter("lField3", typeof(int));
    
            var lField6Parameter = lField6.HasValue ?
                new ObjectParameter("lField6", lField6) :
                new ObjectParameter("lField6", typeof(int));
    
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
    
            // The Add and Update values are forwarded exactly as supplied, so the Add fields given
            // to the update procedure are the caller's values and not values read back from the
            // database.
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
    
            // tMobileTime is again the final parameter, and its position matches its place in the
            // argument list of the ExecuteFunction call below.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));
    
            // The update runs when this line is reached, not later. The returned int is the
            // affected-row count from the provider, and a caller can read it to see whether any
            // row was touched, as far as the procedure reports counts.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_CallSheetEx_Update", nCallSheetExUIDParameter, nCallSheetUIDParameter, cField4Parameter, cField5Parameter, tField6Parameter, nField3Parameter, nField11Parameter, nField12Parameter, nField13Parameter, nField14Parameter, nField29Parameter, lField3Parameter, lField6Parameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Takes no parameters and returns the rows of spl_Mobile_CallSheetResultEx_GetAllUIDs as
        /// nullable Guids, so a null value in a result row arrives as null rather than failing.
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_CallSheetResultEx_GetAllUIDs()
        {
            // The generic ExecuteFunction runs the procedure immediately and returns a
            // reader-backed ObjectResult. It can be enumerated only once and should be fully read
            // or disposed, so callers that need the values twice must copy them into a list first.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_CallSheetResultEx_GetAllUIDs");
        }
    
        /// <summary>
        /// Calls spl_Mobile_CallSheetResultEx_GetAllUpdated with a start date and a count, and maps
        /// each returned row to spl_Mobile_CallSheetResultEx_GetAllUpdated_Result. Either argument
        /// may be null.
        /// </summary>
        public virtual ObjectResult<spl_Mobile_CallSheetResultEx_GetAllUpdated_Result> spl_Mobile_CallSheetResultEx_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            // A null startDate is still passed, as a DateTime-typed null. How the procedure treats
            // that null is decided by the procedure, not here.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            // count is forwarded as is. There is no check here for zero or negative values, so,
            // for example, count = 0 reaches the procedure unchanged.
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));
    
            // The row columns are mapped onto the result type through the model's function import.
            // The ObjectResult is single-use and stays tied to the open reader until it is
            // enumerated to the end or disposed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_CallSheetResultEx_GetAllUpdated_Result>("spl_Mobile_CallSheetResultEx_GetAllUpdated", startDateParameter, countParameter);
        }
    
        /// <summary>
        /// Runs spl_Mobile_CallSheetResultEx_Insert with sixteen parameters, one per argument and
        /// in order. It takes the result-extension key and its parent result key, two c-prefixed
        /// strings, mField001, the four int flags, and the Add, Update and mobile time values.
        /// </summary>
        public virtual int spl_Mobile_CallSheetResultEx_Insert(Nullable<System.Guid> nCallSheetResultExUID, Nullable<System.Guid> nCallSheetResultUID, string cField049, string cField050, string mField001, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // A null key is sent as a Guid-typed database null, not skipped. Whether a null key is
            // accepted is up to the procedure.
            var nCallSheetResultExUIDParameter = nCallSheetResultExUID.HasValue ?
                new ObjectParameter("nCallSheetResultExUID", nCallSheetResultExUID) :
                new ObjectParameter("nCallSheetResultExUID", typeof(System.Guid));
    
            var nCallSheetResultUIDParameter = nCallSheetResultUID.HasValue ?
                new ObjectParameter("nCallSheetResultUID", nCallSheetResultUID) :
                new ObjectParameter("nCallSheetResultUID", typeof(System.Guid));
    
            var cField049Parameter = cField049 != null ?
                new ObjectParameter("cField049", cField049) :
                new ObjectParameter("cField049", typeof(string));
    
            var cField050Parameter = cField050 != null ?
                new ObjectParameter("cField050", cField050) :
                new ObjectParameter("cField050", typeof(string));
    
            // mField001 is a string as well, so it uses the same null-only check. Any non-null
            // content is sent whole, with no trimming or length limit applied here.
            var mField001Parameter = mField001 != null ?
                new ObjectParameter("mField001", mField001) :
                new ObjectParameter("mField001", typeof(string));
    
            // The four flags are nullable ints, and 0 and null are sent as different values, just
            // as in the CallSheetEx methods.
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
    
            // tMobileTime closes the list, matching the last argument of the ExecuteFunction call
            // below.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));
    
            // Executes the insert immediately through the underlying ObjectContext and returns the
            // affected-row count the provider reports for it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_CallSheetResultEx_Insert", nCallSheetResultExUIDParameter, nCallSheetResultUIDParameter, cField049Parameter, cField050Parameter, mField001Parameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Takes the same sixteen arguments in the same order as
        /// spl_Mobile_CallSheetResultEx_Insert. Only the function name given to ExecuteFunction
        /// differs.
        /// </summary>
        public virtual int spl_Mobile_CallSheetResultEx_Update(Nullable<System.Guid> nCallSheetResultExUID, Nullable<System.Guid> nCallSheetResultUID, string cField049, string cField050, string mField001, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // Same typed-null handling as the insert, so every one of the sixteen parameters is
            // always sent, whether or not the caller supplied a value.
            var nCallSheetResultExUIDParameter = nCallSheetResultExUID.HasValue ?
                new ObjectParameter("nCallSheetResultExUID", nCallSheetResultExUID) :
                new ObjectParameter("nCallSheetResultExUID", typeof(System.Guid));
    
            var nCallSheetResultUIDParameter = nCallSheetResultUID.HasValue ?
                new ObjectParameter("nCallSheetResultUID", nCallSheetResultUID) :
                new ObjectParameter("nCallSheetResultUID", typeof(System.Guid));
    
            var cField049Parameter = cField049 != null ?
                new ObjectParameter("cField049", cField049) :
                new ObjectParameter("cField049", typeof(string));
    
            var cField050Parameter = cField050 != null ?
                new ObjectParameter("cField050", cField050) :
                new ObjectParameter("cField050", typeof(string));
    
            // mField001 follows the null-only string rule here as well.
            var mField001Parameter = mField001 != null ?
                new ObjectParameter("mField001", mField001) :
                new ObjectParameter("mField001", typeof(string));
    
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
    
            // The update runs when this line executes, and the returned int is the provider's
            // affected-row count for it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_CallSheetResultEx_Update", nCallSheetResultExUIDParameter, nCallSheetResultUIDParameter, cField049Parameter, cField050Parameter, mField001Parameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Same shape as spl_Mobile_CallSheetResultEx_GetAllUIDs, but it targets
        /// spl_Mobile_CallSheetResults_GetAllUIDs and takes no parameters. Each row comes back as a
        /// nullable Guid.
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_CallSheetResults_GetAllUIDs()
        {
            // The returned ObjectResult can be read only once and holds the reader until it is
            // fully enumerated or disposed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_CallSheetResults_GetAllUIDs");
        }
    
        /// <summary>
        /// Calls spl_Mobile_CallSheetResults_GetAllUpdated with the same two nullable arguments as
        /// the ResultEx version. Rows map to spl_Mobile_CallSheetResults_GetAllUpdated_Result
        /// instead.
        /// </summary>
        public virtual ObjectResult<spl_Mobile_CallSheetResults_GetAllUpdated_Result> spl_Mobile_CallSheetResults_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            // A null startDate becomes a DateTime-typed null, so the parameter is present in every
            // call.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            // A null count becomes an int-typed null. Any supplied number, including 0 or a
            // negative value, is sent unchanged.
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));
    
            // Executes immediately and streams the rows as the result type. Copy the rows into a
            // list before reading them more than once, because the ObjectResult can be enumerated
            // only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_CallSheetResults_GetAllUpdated_Result>("spl_Mobile_CallSheetResults_GetAllUpdated", startDateParameter, countParameter);
        }
    }
}
