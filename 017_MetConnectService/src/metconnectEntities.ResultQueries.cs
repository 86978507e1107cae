/*
 * Extends the metconnectEntities context with typed wrappers around database stored procedures and
 * functions for call sheet result standard links, calibration results, point readings, work order
 * summaries and point reading image URLs. Each wrapper turns every plain argument into a named
 * ObjectParameter, carrying the value when one is present or only its CLR type when the argument
 * is null, and hands the set to the underlying ObjectContext. Procedures that change data go
 * through ExecuteFunction and return an int. Reading procedures go through ExecuteFunction<T> and
 * return an ObjectResult. Functions marked with DbFunctionAttribute go through CreateQuery and
 * return a composable IQueryable. No state is kept beyond the context, so the calls need no fixed
 * order, and output values come back through ObjectParameter objects that the caller creates and
 * reads afterwards.
 */
namespace MetConnectService
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using System.Linq;

    public partial class metconnectEntities : DbContext
    {
        #region Framework: CallSheetResultStandardLink Stored Procs & UDFs
        /// <summary>
        /// Sends all fourteen columns of a link row to the insert procedure, including both the add
        /// and update audit fields and the mobile timestamp. The row key
        /// nCallSheetResultStandardLinkUID is an input here, so the caller supplies it rather than
        /// getting it back. The int result is the count ExecuteFunction reports for the call.
        /// </summary>
        public virtual int spl_Mobile_CallSheetResultStandardLink_Insert(Nullable<System.Guid> nCallSheetResultStandardLinkUID, Nullable<System.Guid> nCallSheetResultUID, Nullable<System.Guid> nCallSheetStandardLinkUID, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // Null handling used for every argument below: a Guid g gives ObjectParameter(name,
            // g), while null gives a parameter that carries only typeof(Guid). The procedure still
            // receives the named parameter, with a database null and a known type, instead of the
            // parameter being dropped.
            var nCallSheetResultStandardLinkUIDParameter = nCallSheetResultStandardLinkUID.HasValue ?
                new ObjectParameter("nCallSheetResultStandardLinkUID", nCallSheetResultStandardLinkUID) :
                new ObjectParameter("nCallSheetResultStandardLinkUID", typeof(System.Guid));

            var nCallSheetResultUIDParameter = nCallSheetResultUID.HasValue ?
                new ObjectParameter("nCallSheetResultUID", nCallSheetResultUID) :
                new ObjectParameter("nCallSheetResultUID", typeof(System.Guid));

            var nCallSheetStandardLinkUIDParameter = nCallSheetStandardLinkUID.HasValue ?
                new ObjectParameter("nCallSheetStandardLinkUID", nCallSheetStandardLinkUID) :
                new ObjectParameter("nCallSheetStandardLinkUID", typeof(System.Guid));

            // Flags with the l prefix are passed as int, not bool. For example, lActive = 1
            // becomes an int parameter with value 1, and lActive = null becomes a typed int null.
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

            // DateTime values are forwarded unchanged and no conversion between local and
            // universal time happens here, so the caller decides which kind of time reaches the
            // database.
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

            // tMobileTime is a separate timestamp alongside tAddTime and tUpdateTime and follows
            // the same pattern, becoming a typed DateTime null when absent.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));

            // The cast to IObjectContextAdapter is needed because DbContext itself does not expose
            // ExecuteFunction. The procedure name string and the names given to each
            // ObjectParameter must match the function import in the model, and a mismatch only
            // shows up at run time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_CallSheetResultStandardLink_Insert", nCallSheetResultStandardLinkUIDParameter, nCallSheetResultUIDParameter, nCallSheetStandardLinkUIDParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }

        /// <summary>
        /// Takes the same fourteen arguments in the same order as the insert wrapper, add-audit
        /// fields included, so a caller can pass a full row to either one. Which columns are
        /// actually overwritten is decided by the procedure, not by this method.
        /// </summary>
        public virtual int spl_Mobile_CallSheetResultStandardLink_Update(Nullable<System.Guid> nCallSheetResultStandardLinkUID, Nullable<System.Guid> nCallSheetResultUID, Nullable<System.Guid> nCallSheetStandardLinkUID, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // nCallSheetResultStandardLinkUID identifies the row to change. A null here is still
            // sent, as a typed Guid null, and this method does not check for it.
            var nCallSheetResultStandardLinkUIDParameter = nCallSheetResultStandardLinkUID.HasValue ?
                new ObjectParameter("nCallSheetResultStandardLinkUID", nCallSheetResultStandardLinkUID) :
                new ObjectParameter("nCallSheetResultStandardLinkUID", typeof(System.Guid));

            var nCallSheetResultUIDParameter = nCallSheetResultUID.HasValue ?
                new ObjectParameter("nCallSheetResultUID", nCallSheetResultUID) :
                new ObjectParameter("nCallSheetResultUID", typeof(System.Guid));

            var nCallSheetStandardLinkUIDParameter = nCallSheetStandardLinkUID.HasValue ?
                new ObjectParameter("nCallSheetStandardLinkUID", nCallSheetStandardLinkUID) :
                new ObjectParameter("nCallSheetStandardLinkUID", typeof(System.Guid));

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

            // The update audit fields are built the same way as the add fields above. Passing null
            // for them sends typed nulls rather than leaving the earlier values untouched on this
            // side.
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

            // Same call shape as the insert, with only the procedure name differing. The int
            // returned is the count EF reports, so callers that compare it with 1 depend on what
            // the procedure reports.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_CallSheetResultStandardLink_Update", nCallSheetResultStandardLinkUIDParameter, nCallSheetResultUIDParameter, nCallSheetStandardLinkUIDParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
        #endregion
        #region Framework: METCAL Stored Procs & UDFs
        /// <summary>
        /// DbFunctionAttribute ties this method to the store function in the metconnectEntities
        /// model namespace. Because of this, the method can also appear inside a LINQ to Entities
        /// query and be translated to SQL there, not only be called directly.
        /// </summary>
        [DbFunctionAttribute("metconnectEntities", "udf_GetMETCAL_Results_FullData")]
        public virtual IQueryable<udf_GetMETCAL_Results_FullData_Result> udf_GetMETCAL_Results_FullData(Nullable<System.Guid> nCallSheetResultUID)
        {
            // A null result UID becomes a typed Guid null and is still passed to the function as
            // @nCallSheetResultUID.
            var nCallSheetResultUIDParameter = nCallSheetResultUID.HasValue ?
                new ObjectParameter("nCallSheetResultUID", nCallSheetResultUID) :
                new ObjectParameter("nCallSheetResultUID", typeof(System.Guid));

            // CreateQuery builds an Entity SQL query that calls the function with
            // @nCallSheetResultUID. Nothing runs until the returned IQueryable is enumerated, and
            // later Where or Select calls are folded into the same database query.
            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<udf_GetMETCAL_Results_FullData_Result>("[metconnectEntities].[udf_GetMETCAL_Results_FullData](@nCallSheetResultUID)", nCallSheetResultUIDParameter);
        }

        /// <summary>
        /// Reads a work order summary through a stored procedure keyed by barcode and work order
        /// number. Unlike the udf wrappers, the procedure runs at once, and the ObjectResult can be
        /// enumerated only once, so a caller that needs the rows twice has to copy them, for
        /// example with ToList.
        /// </summary>
        public virtual ObjectResult<GetWorkOrderSummary_Result> GetWorkOrderSummary(string barcode, string wonumber)
        {
            // Strings use a null check instead of HasValue. A null barcode is sent as a typed
            // string null, so the procedure receives both parameters whichever one the caller
            // fills in.
            var barcodeParameter = barcode != null ?
                new ObjectParameter("barcode", barcode) :
                new ObjectParameter("barcode", typeof(string));

            var wonumberParameter = wonumber != null ?
                new ObjectParameter("wonumber", wonumber) :
                new ObjectParameter("wonumber", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetWorkOrderSummary_Result>("GetWorkOrderSummary", barcodeParameter, wonumberParameter);
        }

        /// <summary>
        /// Returns the readings for one point as a composable query. It takes the same nPointUID as
        /// udf_GetPointReadingsCount below, so both can be built for one point and run separately.
        /// </summary>
        [DbFunctionAttribute("metconnectEntities", "udf_GetPointReadings")]
        public virtual IQueryable<udf_GetPointReadings_Result> udf_GetPointReadings(Nullable<System.Guid> nPointUID)
        {
            // A null point UID is still sent, as a typed Guid null, and the function receives
            // @nPointUID either way.
            var nPointUIDParameter = nPointUID.HasValue ?
                new ObjectParameter("nPointUID", nPointUID) :
                new ObjectParameter("nPointUID", typeof(System.Guid));

            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<udf_GetPointReadings_Result>("[metconnectEntities].[udf_GetPointReadings](@nPointUID)", nPointUIDParameter);
        }

        /// <summary>
        /// The count is exposed as IQueryable&lt;int?&gt;, not as a plain int. A caller gets the
        /// number by enumerating the query, for example with FirstOrDefault, and must handle both a
        /// null element and an empty result.
        /// </summary>
        [DbFunctionAttribute("metconnectEntities", "udf_GetPointReadingsCount")]
        public virtual IQueryable<Nullable<int>> udf_GetPointReadingsCount(Nullable<System.Guid> nPointUID)
        {
            var nPointUIDParameter = nPointUID.HasValue ?
                new ObjectParameter("nPointUID", nPointUID) :
                new ObjectParameter("nPointUID", typeof(System.Guid));

            // Deferred like the other CreateQuery wrappers: the count is fetched only when the
            // query is enumerated, not when this method returns.
            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<Nullable<int>>("[metconnectEntities].[udf_GetPointReadingsCount](@nPointUID)", nPointUIDParameter);
        }
        #endregion

        #region Framework: Utility Stored Procs & UDFs
        [DbFunctionAttribute("metconnectEntities", "udf_GetWorkOrderSummaryByGroupRunId")]
        public virtual IQueryable<udf_GetWorkOrderSummaryByGroupRunId_Result> udf_GetWorkOrderSummaryByGroupRunId(string groupRunId)
        {
            var groupRunIdParameter = groupRunId != null ?
                new ObjectParameter("groupRunId", groupRunId) :
                new ObjectParameter("groupRunId", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<udf_GetWorkOrderSummaryByGroupRunId_Result>("[metconnectEntities].[udf_GetWorkOrderSummaryByGroupRunId](@groupRunId)", groupRunIdParameter);
        }

        /// <summary>
        /// Yields a query of plain strings, one per row the function returns for the given asset
        /// and work order numbers. A null for either argument becomes a typed string null rather
        /// than an error.
        /// </summary>
        [DbFunctionAttribute("metconnectEntities", "udf_GetStandardsUsedByAssetNumberAndWorkOrderNumber")]
        public virtual IQueryable<string> udf_GetStandardsUsedByAssetNumberAndWorkOrderNumber(string assetNumber, string workOrderNumber)
        {
            var assetNumberParameter = assetNumber != null ?
                new ObjectParameter("assetNumber", assetNumber) :
                new ObjectParameter("assetNumber", typeof(string));

            var workOrderNumberParameter = workOrderNumber != null ?
                new ObjectParameter("workOrderNumber", workOrderNumber) :
                new ObjectParameter("workOrderNumber", typeof(string));

            // The Entity SQL text names @assetNumber and @workOrderNumber, matching the
            // ObjectParameter names built above. Renaming one side without the other breaks the
            // query at run time.
            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<string>("[metconnectEntities].[udf_GetStandardsUsedByAssetNumberAndWorkOrderNumber](@assetNumber, @workOrderNumber)", assetNumberParameter, workOrderNumberParameter);
        }
        #endregion

        #region Framework: PointReadingImageUrl Stored Procs & UDFs
        /// <summary>
        /// retMsg is an ObjectParameter that the caller builds and passes in unchanged, unlike the
        /// other arguments. After the call, its Value holds what the procedure writes back to that
        /// output parameter. The update user and facility UIDs are sent alongside the key.
        /// </summary>
        public virtual int spl_PointReadingImageUrls_DELETE(Nullable<System.Guid> nPointReadingImageUrlUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.Guid> nUpdateFacilityUID, ObjectParameter retMsg)
        {
            var nPointReadingImageUrlUIDParameter = nPointReadingImageUrlUID.HasValue ?
                new ObjectParameter("nPointReadingImageUrlUID", nPointReadingImageUrlUID) :
                new ObjectParameter("nPointReadingImageUrlUID", typeof(System.Guid));

            var nUpdateUserUIDParameter = nUpdateUserUID.HasValue ?
                new ObjectParameter("nUpdateUserUID", nUpdateUserUID) :
                new ObjectParameter("nUpdateUserUID", typeof(System.Guid));

            var nUpdateFacilityUIDParameter = nUpdateFacilityUID.HasValue ?
                new ObjectParameter("nUpdateFacilityUID", nUpdateFacilityUID) :
                new ObjectParameter("nUpdateFacilityUID", typeof(System.Guid));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_PointReadingImageUrls_DELETE", nPointReadingImageUrlUIDParameter, nUpdateUserUIDParameter, nUpdateFacilityUIDParameter, retMsg);
        }

        /// <summary>
        /// nPointReadingImageUrlUID is not wrapped here: the caller constructs that ObjectParameter
        /// with the name and type the procedure expects and reads its Value after the call. The
        /// other arguments follow the usual value-or-typed-null pattern.
        /// </summary>
        public virtual int spl_PointReadingImageUrls_INSERT(Nullable<System.Guid> nPointReadingUID, string cImageUrl, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.Guid> nImportUID, ObjectParameter nPointReadingImageUrlUID)
        {
            var nPointReadingUIDParameter = nPointReadingUID.HasValue ?
                new ObjectParameter("nPointReadingUID", nPointReadingUID) :
                new ObjectParameter("nPointReadingUID", typeof(System.Guid));

            // cImageUrl is passed as given, with no format or length check. A null sends a typed
            // string null.
            var cImageUrlParameter = cImageUrl != null ?
                new ObjectParameter("cImageUrl", cImageUrl) :
                new ObjectParameter("cImageUrl", typeof(string));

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

            // nImportUID is optional like the rest and becomes a typed Guid null when absent.
            var nImportUIDParameter = nImportUID.HasValue ?
                new ObjectParameter("nImportUID", nImportUID) :
                new ObjectParameter("nImportUID", typeof(System.Guid));

            // The output ObjectParameter is passed last, after the nine built parameters. Its
            // Value is filled in by EF when ExecuteFunction returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_PointReadingImageUrls_INSERT", nPointReadingUIDParameter, cImageUrlParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, nImportUIDParameter, nPointReadingImageUrlUID);
        }

        /// <summary>
        /// includeInactive is an int, not a bool. Leaving it null sends a typed int null, and what
        /// that means for the listed rows is decided by the procedure.
        /// </summary>
        public virtual ObjectResult<spl_PointReadingImageUrls_LIST_Result> spl_PointReadingImageUrls_LIST(Nullable<int> includeInactive)
        {
            var includeInactiveParameter = includeInactive.HasValue ?
                new ObjectParameter("includeInactive", includeInactive) :
                new ObjectParameter("includeInactive", typeof(int));

            // Returns a one-pass ObjectResult that is executed immediately, so filtering it
            // afterwards happens in memory, not in the database.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_PointReadingImageUrls_LIST_Result>("spl_PointReadingImageUrls_LIST", includeInactiveParameter);
        }

        /// <summary>
        /// Fetches rows for one image URL key through a procedure. As with the other ObjectResult
        /// wrappers, the result can be enumerated only once.
        /// </summary>
        public virtual ObjectResult<spl_PointReadingImageUrls_RETRIEVE_Result> spl_PointReadingImageUrls_RETRIEVE(Nullable<System.Guid> nPointReadingImageUrlUID)
        {
            var nPointReadingImageUrlUIDParameter = nPointReadingImageUrlUID.HasValue ?
                new ObjectParameter("nPointReadingImageUrlUID", nPointReadingImageUrlUID) :
                new ObjectParameter("nPointReadingImageUrlUID", typeof(System.Guid));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_PointReadingImageUrls_RETRIEVE_Result>("spl_PointReadingImageUrls_RETRIEVE", nPointReadingImageUrlUIDParameter);
        }

        /// <summary>
        /// Unlike the call sheet link update, this one takes only update audit fields, with no add
        /// fields and no output parameter, so the row to change is named by the
        /// nPointReadingImageUrlUID input.
        /// </summary>
        public virtual int spl_PointReadingImageUrls_UPDATE(Nullable<System.Guid> nPointReadingImageUrlUID, Nullable<System.Guid> nPointReadingUID, string cImageUrl, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.Guid> nImportUID)
        {
            var nPointReadingImageUrlUIDParameter = nPointReadingImageUrlUID.HasValue ?
                new ObjectParameter("nPointReadingImageUrlUID", nPointReadingImageUrlUID) :
                new ObjectParameter("nPointReadingImageUrlUID", typeof(System.Guid));

            var nPointReadingUIDParameter = nPointReadingUID.HasValue ?
                new ObjectParameter("nPointReadingUID", nPointReadingUID) :
                new ObjectParameter("nPointReadingUID", typeof(System.Guid));

            var cImageUrlParameter = cImageUrl != null ?
                new ObjectParameter("cImageUrl", cImageUrl) :
                new ObjectParameter("cImageUrl", typeof(string));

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

            var nUpdateFacilityUIDParameter = nUpdateFacilityUID.HasValue ?
                new ObjectParameter("nUpdateFacilityUID", nUpdateFacilityUID) :
                new ObjectParameter("nUpdateFacilityUID", typeof(System.Guid));

            var nUpdateUserUIDParameter = nUpdateUserUID.HasValue ?
                new ObjectParameter("nUpdateUserUID", nUpdateUserUID) :
                new ObjectParameter("nUpdateUserUID", typeof(System.Guid));

            var nImportUIDParameter = nImportUID.HasValue ?
                new ObjectParameter("nImportUID", nImportUID) :
                new ObjectParameter("nImportUID", typeof(System.Guid));

            // The argument order matches the method signature. The int result is the count EF
            // reports for the procedure, as with the other non-generic ExecuteFunction calls.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_PointReadingImageUrls_UPDATE", nPointReadingImageUrlUIDParameter, nPointReadingUIDParameter, cImageUrlParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, nImportUIDParameter);
        }
        #endregion
    }
}
