/*
 * Gives the service typed access to one existing database through Entity Framework 6, using a
 * model that is defined outside C# code and named by a connection-string entry. Callers create one
 * metconnectEntities per unit of work, then read and write rows through the DbSet properties.
 * Calls made through a DbSet are tracked and saved in batches by the DbContext. The
 * splt_GetDatabaseInfo methods and InsertPoint skip the DbSets. They run mapped database functions
 * directly through the underlying ObjectContext, so their results and side effects go straight to
 * the database and never pass through change tracking or SaveChanges.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;

namespace MetConnectService
{
    public partial class metconnectEntities : DbContext
    {
        /// <summary>
        /// The "name=" form makes EF look up an entry called metconnectEntities in the
        /// application's configuration and fail if it is absent, rather than treating the text as a
        /// raw connection string or a database name. That entry has to carry the model mapping
        /// metadata along with the provider connection string, because this class builds no model
        /// in code.
        /// </summary>
        public metconnectEntities()
            : base("name=metconnectEntities")
        {
        }

        /// <summary>
        /// EF calls this only when it is about to build a model by Code First conventions. That
        /// happens when the connection string supplies no mapping metadata, so the override turns
        /// that situation into an immediate failure.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // If this throws, the configured connection string is a plain one without model
            // metadata. Removing the throw would let EF quietly infer a different schema from the
            // entity classes.
            throw new UnintentionalCodeFirstException();
        }

        /// <summary>
        /// DbContext finds DbSet properties with public setters and assigns them when the context
        /// is constructed, so these are never null on a new instance. Each property's name is also
        /// the name callers use, so renaming one changes every query that goes through it.
        /// </summary>
        public virtual DbSet<AssetEx> AssetExes { get; set; }
        public virtual DbSet<Asset> Assets { get; set; }
        public virtual DbSet<AssetService> AssetServices { get; set; }
        public virtual DbSet<CallSheetEx> CallSheetExes { get; set; }
        public virtual DbSet<CallSheetFile> CallSheetFiles { get; set; }
        public virtual DbSet<CallSheetResultEx> CallSheetResultExes { get; set; }
        public virtual DbSet<CallSheetResult> CallSheetResults { get; set; }
        public virtual DbSet<CallSheet> CallSheets { get; set; }
        public virtual DbSet<CallSheetStandardLink> CallSheetStandardLinks { get; set; }
        public virtual DbSet<Category> Categories { get; set; }
        public virtual DbSet<ConfigTable> ConfigTables { get; set; }
        public virtual DbSet<Facility> Facilities { get; set; }
        public virtual DbSet<File> Files { get; set; }
        public virtual DbSet<Format> Formats { get; set; }
        public virtual DbSet<JobNumber> JobNumbers { get; set; }
        public virtual DbSet<Labor> Labors { get; set; }
        public virtual DbSet<LicenseDetail> LicenseDetails { get; set; }
        public virtual DbSet<License> Licenses { get; set; }
        /// <summary>
        /// PointExLogicals, PointExNumerics and PointExStrings are separate sets with separate
        /// entity types, so a query against one of them never returns rows held by the other two.
        /// </summary>
        public virtual DbSet<PointExLogical> PointExLogicals { get; set; }
        public virtual DbSet<PointExNumeric> PointExNumerics { get; set; }
        public virtual DbSet<PointExString> PointExStrings { get; set; }
        /// <summary>
        /// PointReadings and Points are independent sets at this level. Any link between their rows
        /// comes only from the mapped entity types, and this class does not join or filter them.
        /// </summary>
        public virtual DbSet<PointReading> PointReadings { get; set; }
        public virtual DbSet<Point> Points { get; set; }
        public virtual DbSet<PointStatistic> PointStatistics { get; set; }
        public virtual DbSet<PointTolerance> PointTolerances { get; set; }
        public virtual DbSet<PointUncertainty> PointUncertainties { get; set; }
        public virtual DbSet<Procedure> Procedures { get; set; }
        public virtual DbSet<SecurityGroupMember> SecurityGroupMembers { get; set; }
        public virtual DbSet<SecurityGroup> SecurityGroups { get; set; }
        public virtual DbSet<Server> Servers { get; set; }
        public virtual DbSet<ServiceType> ServiceTypes { get; set; }
        public virtual DbSet<SystemDefault> SystemDefaults { get; set; }
        public virtual DbSet<TypeProcedureDefault> TypeProcedureDefaults { get; set; }
        public virtual DbSet<Unit> Units { get; set; }
        public virtual DbSet<User> Users { get; set; }
        public virtual DbSet<Version> Versions { get; set; }
        public virtual DbSet<ConfigFile> ConfigFiles { get; set; }
        /// <summary>
        /// Some set properties use plural names and others, such as this one, UCIData,
        /// PackageHistory and Workstations, repeat the entity type name exactly. Code has to use
        /// these property names as written.
        /// </summary>
        public virtual DbSet<SecurityGroupFieldLinks> SecurityGroupFieldLinks { get; set; }
        public virtual DbSet<UCIData> UCIData { get; set; }
        public virtual DbSet<PackageHistory> PackageHistory { get; set; }
        public virtual DbSet<Workstations> Workstations { get; set; }
        public virtual DbSet<CallSheetResultStandardLink> CallSheetResultStandardLinks { get; set; }
        /// <summary>
        /// This set is queried like the others. Whether writes through it can succeed depends on
        /// how its entity is mapped, because this class adds no rule for it.
        /// </summary>
        public virtual DbSet<vw_METCONNECT_RESULTS> vw_METCONNECT_RESULTS { get; set; }
        public virtual DbSet<PointReadingImageUrls> PointReadingImageUrls { get; set; }

        /// <summary>
        /// Runs the function import splt_GetDatabaseInfo1 with no arguments and materializes each
        /// returned row as a splt_GetDatabaseInfo1_Result. The returned ObjectResult can be
        /// enumerated only once, so callers that need the rows twice must copy them, for example
        /// with ToList.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<splt_GetDatabaseInfo1_Result> splt_GetDatabaseInfo1()
        {
            // DbContext does not expose ExecuteFunction itself. The cast to IObjectContextAdapter
            // reaches the ObjectContext underneath, which shares this context's connection and
            // transaction.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<splt_GetDatabaseInfo1_Result>("splt_GetDatabaseInfo1");
        }
    
        /// <summary>
        /// Same pattern as splt_GetDatabaseInfo1 but maps rows to splt_GetDatabaseInfo2_Result. The
        /// string passed below must match the function import's name in the model, or the call
        /// fails at run time.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<splt_GetDatabaseInfo2_Result> splt_GetDatabaseInfo2()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<splt_GetDatabaseInfo2_Result>("splt_GetDatabaseInfo2");
        }
    
        /// <summary>
        /// Rows are materialized as bare strings, so the function must return a single scalar
        /// column. Each row gives one element, and a database null comes back as a null string.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<string> splt_GetDatabaseInfo3()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("splt_GetDatabaseInfo3");
        }
    
        /// <summary>
        /// Element type is Nullable&lt;Guid&gt;, so a row whose single column is null yields an
        /// element with HasValue false rather than Guid.Empty. Callers should check HasValue before
        /// using .Value.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<System.Guid>> splt_GetDatabaseInfo4()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("splt_GetDatabaseInfo4");
        }
    
        /// <summary>
        /// Calls the InsertPoint function import with 48 arguments, one ObjectParameter for each,
        /// in the same order as the method signature. Each nullable argument that is null is still
        /// sent as a parameter, typed but holding no value, so the function receives every
        /// parameter name on every call.
        /// </summary>
        public virtual int InsertPoint(Nullable<System.Guid> nPointUID, Nullable<System.Guid> nCallSheetResultUID, Nullable<System.Guid> nManualTemplateRowUID, Nullable<System.Guid> nUUTUnitUID, Nullable<System.Guid> nUUTFormatUID, Nullable<System.Guid> nReferenceUnitUID, Nullable<System.Guid> nReferenceFormatUID, Nullable<System.Guid> nCardinalPointUnitUID, Nullable<System.Guid> nCardinalPointFormatUID, Nullable<System.Guid> nCorrectionUnitUID, Nullable<System.Guid> nCorrectionFormatUID, Nullable<System.Guid> nUUTRangeUnitUID, Nullable<System.Guid> nUUTRangeFormatUID, Nullable<System.Guid> nSystemAccuracyUnitUID, Nullable<System.Guid> nSystemAccuracyFormatUID, Nullable<System.Guid> nTemplateItemUID, Nullable<int> nPointOrdinal, Nullable<System.DateTime> tPointDateTime, string cPointLabel, string cPointStatusFlags, string cPointPassFailStatus, string cFunctionSelectCode, Nullable<double> nUUT, Nullable<double> nReference, Nullable<double> nCardinalPoint, Nullable<double> nCorrection, string cPointDescription, string cRemarks, string cOverrideRemarks, string cDesignation, string cTagId, Nullable<double> nUUTRange, Nullable<double> nSetTime, string cCondition, Nullable<double> nSystemAccuracy, Nullable<decimal> nClaim, Nullable<int> lAccredited, Nullable<int> lPrinted, Nullable<int> lUUTIsFixed, Nullable<int> lOverride, Nullable<int> lHeader, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.Guid> nImportUID)
        {
            // Every parameter follows this pattern. A present value becomes a parameter carrying
            // that value. A missing one becomes a parameter built from its CLR type alone, which
            // gives it a null value while still telling the provider its type (Guid here). Without
            // the typeof form, null parameters would have no type to send.
            var nPointUIDParameter = nPointUID.HasValue ?
                new ObjectParameter("nPointUID", nPointUID) :
                new ObjectParameter("nPointUID", typeof(System.Guid));
    
            var nCallSheetResultUIDParameter = nCallSheetResultUID.HasValue ?
                new ObjectParameter("nCallSheetResultUID", nCallSheetResultUID) :
                new ObjectParameter("nCallSheetResultUID", typeof(System.Guid));
    
            var nManualTemplateRowUIDParameter = nManualTemplateRowUID.HasValue ?
                new ObjectParameter("nManualTemplateRowUID", nManualTemplateRowUID) :
                new ObjectParameter("nManualTemplateRowUID", typeof(System.Guid));
    
            var nUUTUnitUIDParameter = nUUTUnitUID.HasValue ?
                new ObjectParameter("nUUTUnitUID", nUUTUnitUID) :
                new ObjectParameter("nUUTUnitUID", typeof(System.Guid));
    
            var nUUTFormatUIDParameter = nUUTFormatUID.HasValue ?
                new ObjectParameter("nUUTFormatUID", nUUTFormatUID) :
                new ObjectParameter("nUUTFormatUID", typeof(System.Guid));
    
            var nReferenceUnitUIDParameter = nReferenceUnitUID.HasValue ?
                new ObjectParameter("nReferenceUnitUID", nReferenceUnitUID) :
                new ObjectParameter("nReferenceUnitUID", typeof(System.Guid));
    
            var nReferenceFormatUIDParameter = nReferenceFormatUID.HasValue ?
                new ObjectParameter("nReferenceFormatUID", nReferenceFormatUID) :
                new ObjectParameter("nReferenceFormatUID", typeof(System.Guid));
    
            var nCardinalPointUnitUIDParameter = nCardinalPointUnitUID.HasValue ?
                new ObjectParameter("nCardinalPointUnitUID", nCardinalPointUnitUID) :
                new ObjectParameter("nCardinalPointUnitUID", typeof(System.Guid));
    
            var nCardinalPointFormatUIDParameter = nCardinalPointFormatUID.HasValue ?
                new ObjectParameter("nCardinalPointFormatUID", nCardinalPointFormatUID) :
                new ObjectParameter("nCardinalPointFormatUID", typeof(System.Guid));
    
            var nCorrectionUnitUIDParameter = nCorrectionUnitUID.HasValue ?
                new ObjectParameter("nCorrectionUnitUID", nCorrectionUnitUID) :
                new ObjectParameter("nCorrectionUnitUID", typeof(System.Guid));
    
            var nCorrectionFormatUIDParameter = nCorrectionFormatUID.HasValue ?
                new ObjectParameter("nCorrectionFormatUID", nCorrectionFormatUID) :
                new ObjectParameter("nCorrectionFormatUID", typeof(System.Guid));
    
            var nUUTRangeUnitUIDParameter = nUUTRangeUnitUID.HasValue ?
                new ObjectParameter("nUUTRangeUnitUID", nUUTRangeUnitUID) :
                new ObjectParameter("nUUTRangeUnitUID", typeof(System.Guid));
    
            var nUUTRangeFormatUIDParameter = nUUTRangeFormatUID.HasValue ?
                new ObjectParameter("nUUTRangeFormatUID", nUUTRangeFormatUID) :
                new ObjectParameter("nUUTRangeFormatUID", typeof(System.Guid));
    
            var nSystemAccuracyUnitUIDParameter = nSystemAccuracyUnitUID.HasValue ?
                new ObjectParameter("nSystemAccuracyUnitUID", nSystemAccuracyUnitUID) :
                new ObjectParameter("nSystemAccuracyUnitUID", typeof(System.Guid));
    
            var nSystemAccuracyFormatUIDParameter = nSystemAccuracyFormatUID.HasValue ?
                new ObjectParameter("nSystemAccuracyFormatUID", nSystemAccuracyFormatUID) :
                new ObjectParameter("nSystemAccuracyFormatUID", typeof(System.Guid));
    
            var nTemplateItemUIDParameter = nTemplateItemUID.HasValue ?
                new ObjectParameter("nTemplateItemUID", nTemplateItemUID) :
                new ObjectParameter("nTemplateItemUID", typeof(System.Guid));
    
            // Numeric and date arguments use the same HasValue test. For example, nPointOrdinal of
            // 3 is sent as the int 3, while a null ordinal is sent as an int-typed null. Zero is a
            // real value and is passed through, not treated as missing.
            var nPointOrdinalParameter = nPointOrdinal.HasValue ?
                new ObjectParameter("nPointOrdinal", nPointOrdinal) :
                new ObjectParameter("nPointOrdinal", typeof(int));
    
            var tPointDateTimeParameter = tPointDateTime.HasValue ?
                new ObjectParameter("tPointDateTime", tPointDateTime) :
                new ObjectParameter("tPointDateTime", typeof(System.DateTime));
    
            // Strings are reference types, so the test is != null rather than HasValue. An empty
            // string is therefore sent as an empty string, and only a null reference becomes a
            // string-typed null parameter.
            var cPointLabelParameter = cPointLabel != null ?
                new ObjectParameter("cPointLabel", cPointLabel) :
                new ObjectParameter("cPointLabel", typeof(string));
    
            var cPointStatusFlagsParameter = cPointStatusFlags != null ?
                new ObjectParameter("cPointStatusFlags", cPointStatusFlags) :
                new ObjectParameter("cPointStatusFlags", typeof(string));
    
            var cPointPassFailStatusParameter = cPointPassFailStatus != null ?
                new ObjectParameter("cPointPassFailStatus", cPointPassFailStatus) :
                new ObjectParameter("cPointPassFailStatus", typeof(string));
    
            var cFunctionSelectCodeParameter = cFunctionSelectCode != null ?
                new ObjectParameter("cFunctionSelectCode", cFunctionSelectCode) :
                new ObjectParameter("cFunctionSelectCode", typeof(string));
    
            // Double arguments are forwarded as they are, with no rounding, range check or unit
            // conversion in this method. Values such as NaN reach the provider unchanged, and the
            // provider decides whether to accept them.
            var nUUTParameter = nUUT.HasValue ?
                new ObjectParameter("nUUT", nUUT) :
                new ObjectParameter("nUUT", typeof(double));
    
            var nReferenceParameter = nReference.HasValue ?
                new ObjectParameter("nReference", nReference) :
                new ObjectParameter("nReference", typeof(double));
    
            var nCardinalPointParameter = nCardinalPoint.HasValue ?
                new ObjectParameter("nCardinalPoint", nCardinalPoint) :
                new ObjectParameter("nCardinalPoint", typeof(double));
    
            var nCorrectionParameter = nCorrection.HasValue ?
                new ObjectParameter("nCorrection", nCorrection) :
                new ObjectParameter("nCorrection", typeof(double));
    
            var cPointDescriptionParameter = cPointDescription != null ?
                new ObjectParameter("cPointDescription", cPointDescription) :
                new ObjectParameter("cPointDescription", typeof(string));
    
            var cRemarksParameter = cRemarks != null ?
                new ObjectParameter("cRemarks", cRemarks) :
                new ObjectParameter("cRemarks", typeof(string));
    
            var cOverrideRemarksParameter = cOverrideRemarks != null ?
                new ObjectParameter("cOverrideRemarks", cOverrideRemarks) :
                new ObjectParameter("cOverrideRemarks", typeof(string));
    
            var cDesignationParameter = cDesignation != null ?
                new ObjectParameter("cDesignation", cDesignation) :
                new ObjectParameter("cDesignation", typeof(string));
    
            var cTagIdParameter = cTagId != null ?
                new ObjectParameter("cTagId", cTagId) :
                new ObjectParameter("cTagId", typeof(string));
    
            var nUUTRangeParameter = nUUTRange.HasValue ?
                new ObjectParameter("nUUTRange", nUUTRange) :
                new ObjectParameter("nUUTRange", typeof(double));
    
            var nSetTimeParameter = nSetTime.HasValue ?
                new ObjectParameter("nSetTime", nSetTime) :
                new ObjectParameter("nSetTime", typeof(double));
    
            var cConditionParameter = cCondition != null ?
                new ObjectParameter("cCondition", cCondition) :
                new ObjectParameter("cCondition", typeof(string));
    
            var nSystemAccuracyParameter = nSystemAccuracy.HasValue ?
                new ObjectParameter("nSystemAccuracy", nSystemAccuracy) :
                new ObjectParameter("nSystemAccuracy", typeof(double));
    
            // nClaim is the only decimal argument, and its null form is typed as decimal so the
            // provider does not fall back to double for it.
            var nClaimParameter = nClaim.HasValue ?
                new ObjectParameter("nClaim", nClaim) :
                new ObjectParameter("nClaim", typeof(decimal));
    
            // The l-prefixed arguments are plain ints and are passed without conversion or
            // validation. A value of 2 or -1 reaches the function exactly as given, and any
            // meaning attached to particular values lives in the function, not here.
            var lAccreditedParameter = lAccredited.HasValue ?
                new ObjectParameter("lAccredited", lAccredited) :
                new ObjectParameter("lAccredited", typeof(int));
    
            var lPrintedParameter = lPrinted.HasValue ?
                new ObjectParameter("lPrinted", lPrinted) :
                new ObjectParameter("lPrinted", typeof(int));
    
            var lUUTIsFixedParameter = lUUTIsFixed.HasValue ?
                new ObjectParameter("lUUTIsFixed", lUUTIsFixed) :
                new ObjectParameter("lUUTIsFixed", typeof(int));
    
            var lOverrideParameter = lOverride.HasValue ?
                new ObjectParameter("lOverride", lOverride) :
                new ObjectParameter("lOverride", typeof(int));
    
            var lHeaderParameter = lHeader.HasValue ?
                new ObjectParameter("lHeader", lHeader) :
                new ObjectParameter("lHeader", typeof(int));
    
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
    
            // The nAdd-prefixed Guid arguments follow the same rule: Guid.Empty counts as a
            // present value and is sent as that Guid, and only a null Nullable<Guid> becomes a
            // typed null.
            var nAddFacilityUIDParameter = nAddFacilityUID.HasValue ?
                new ObjectParameter("nAddFacilityUID", nAddFacilityUID) :
                new ObjectParameter("nAddFacilityUID", typeof(System.Guid));
    
            var nAddUserUIDParameter = nAddUserUID.HasValue ?
                new ObjectParameter("nAddUserUID", nAddUserUID) :
                new ObjectParameter("nAddUserUID", typeof(System.Guid));
    
            // Building each parameter has no side effect, so the order of these declarations does
            // not matter. Only the name strings have to match the parameter names of the mapped
            // function.
            var nImportUIDParameter = nImportUID.HasValue ?
                new ObjectParameter("nImportUID", nImportUID) :
                new ObjectParameter("nImportUID", typeof(System.Guid));
    
            // The non-generic ExecuteFunction runs the function as a command that returns no rows,
            // and yields the affected-row count the provider reports. A procedure that suppresses
            // row counts gives -1 here. A database error surfaces as an exception, and nothing in
            // this method catches it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertPoint", nPointUIDParameter, nCallSheetResultUIDParameter, nManualTemplateRowUIDParameter, nUUTUnitUIDParameter, nUUTFormatUIDParameter, nReferenceUnitUIDParameter, nReferenceFormatUIDParameter, nCardinalPointUnitUIDParameter, nCardinalPointFormatUIDParameter, nCorrectionUnitUIDParameter, nCorrectionFormatUIDParameter, nUUTRangeUnitUIDParameter, nUUTRangeFormatUIDParameter, nSystemAccuracyUnitUIDParameter, nSystemAccuracyFormatUIDParameter, nTemplateItemUIDParameter, nPointOrdinalParameter, tPointDateTimeParameter, cPointLabelParameter, cPointStatusFlagsParameter, cPointPassFailStatusParameter, cFunctionSelectCodeParameter, nUUTParameter, nReferenceParameter, nCardinalPointParameter, nCorrectionParameter, cPointDescriptionParameter, cRemarksParameter, cOverrideRemarksParameter, cDesignationParameter, cTagIdParameter, nUUTRangeParameter, nSetTimeParameter, cConditionParameter, nSystemAccuracyParameter, nClaimParameter, lAccreditedParameter, lPrintedParameter, lUUTIsFixedParameter, lOverrideParameter, lHeaderParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, nImportUIDParameter);
        }
    }
}
