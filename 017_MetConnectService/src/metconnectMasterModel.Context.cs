/*
 * Exposes four database stored procedures as typed methods on this Entity Framework context. Two
 * methods pass a full set of column values to a procedure and return the row count that
 * ExecuteFunction reports. The other two read data back: a list of nullable Guids, or result rows
 * chosen by a start date and a count. Every method turns each argument into a named
 * ObjectParameter, with a missing value becoming a typed database null, and hands the set to the
 * context's underlying ObjectContext. They keep no state of their own beyond the context, build
 * fresh parameters on every call, and need no order of calls.
 */
namespace MetConnectService
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    
    public partial class metconnectEntities : DbContext
    {
        /// <summary>
        /// Runs spl_Mobile_PointReadings_Update with all 22 arguments and returns ExecuteFunction's
        /// count of rows affected. Every argument is optional on the C# side, but none is ever left
        /// out. A null reaches the procedure as a database null, so the procedure always receives
        /// the full set of 22 parameters. The method is virtual, so a subclass can override it in
        /// place of a real database call.
        /// </summary>
        public virtual int spl_Mobile_PointReadings_Update(Nullable<System.Guid> nPointReadingUID, Nullable<System.Guid> nPointUID, Nullable<System.Guid> nAssetUID, Nullable<System.Guid> nReadingUnitUID, Nullable<System.Guid> nReadingFormatUID, Nullable<System.DateTime> tReadingDateTime, Nullable<int> nReadingOrdinal, Nullable<double> nReading, string cReadingUnit, string cReadingLabel, string cReadingType, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // A Nullable with a value becomes a parameter that carries that value. An empty one
            // becomes a parameter built from the type alone, whose value stays null and goes out
            // as a database null. The type must be given because there is no value to infer it
            // from. For example, a Guid argument yields a Guid parameter holding it, while null
            // yields a Guid-typed parameter with no value.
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
    
            // The DateTime goes through unchanged, with no conversion of time zone or Kind, so the
            // procedure receives exactly the clock value the caller supplied.
            var tReadingDateTimeParameter = tReadingDateTime.HasValue ?
                new ObjectParameter("tReadingDateTime", tReadingDateTime) :
                new ObjectParameter("tReadingDateTime", typeof(System.DateTime));
    
            var nReadingOrdinalParameter = nReadingOrdinal.HasValue ?
                new ObjectParameter("nReadingOrdinal", nReadingOrdinal) :
                new ObjectParameter("nReadingOrdinal", typeof(int));
    
            // The double is passed without rounding. For example, nReading = 12.5 gives a
            // parameter holding 12.5, while nReading = null gives a double-typed parameter with a
            // null value.
            var nReadingParameter = nReading.HasValue ?
                new ObjectParameter("nReading", nReading) :
                new ObjectParameter("nReading", typeof(double));
    
            // Strings are checked against null rather than HasValue. An empty string is not null,
            // so "" is sent as an empty string and not as a database null, and no trimming or
            // length check happens here.
            var cReadingUnitParameter = cReadingUnit != null ?
                new ObjectParameter("cReadingUnit", cReadingUnit) :
                new ObjectParameter("cReadingUnit", typeof(string));
    
            var cReadingLabelParameter = cReadingLabel != null ?
                new ObjectParameter("cReadingLabel", cReadingLabel) :
                new ObjectParameter("cReadingLabel", typeof(string));
    
            var cReadingTypeParameter = cReadingType != null ?
                new ObjectParameter("cReadingType", cReadingType) :
                new ObjectParameter("cReadingType", typeof(string));
    
            // The l-prefixed values are plain ints passed unchanged. Nothing here limits them to 0
            // or 1, so any int, including a negative one, reaches the procedure as given.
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
    
            // tMobileTime is sent separately from tUpdateTime, and no relation between the two is
            // enforced or derived here. Each one is null or set exactly as the caller passed it.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));
    
            // The cast is needed because DbContext implements IObjectContextAdapter explicitly,
            // and that is the only way to reach its ObjectContext. The procedure name and each
            // ObjectParameter name must match the function import in the model, or the call fails
            // at run time. The non-generic ExecuteFunction returns the number of rows affected,
            // and this method passes that number straight back.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_PointReadings_Update", nPointReadingUIDParameter, nPointUIDParameter, nAssetUIDParameter, nReadingUnitUIDParameter, nReadingFormatUIDParameter, tReadingDateTimeParameter, nReadingOrdinalParameter, nReadingParameter, cReadingUnitParameter, cReadingLabelParameter, cReadingTypeParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        /// <summary>
        /// Takes no arguments and returns one nullable Guid per row the procedure yields. An
        /// element can be null if the procedure returns a null value in that row.
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_Points_GetAllUIDs()
        {
            // The generic ExecuteFunction materializes each row as a nullable Guid. The returned
            // ObjectResult can be enumerated only once, so a caller that needs the values twice
            // should first copy them, for example with ToList, while this context is still open.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_Points_GetAllUIDs");
        }
    
        /// <summary>
        /// Returns rows materialized into spl_Mobile_Points_GetAllUpdated_Result from a start date
        /// and a count. Both arguments are optional, and a null for either goes out as a database
        /// null. Which rows come back for a given date or count, and what a null means for either,
        /// is decided by the procedure and not by this method.
        /// </summary>
        public virtual ObjectResult<spl_Mobile_Points_GetAllUpdated_Result> spl_Mobile_Points_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            // startDate is passed with no adjustment of time zone or Kind, so the caller's value
            // is the one the procedure compares against.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            // count is not checked here. A value of 0 or a negative number goes through unchanged,
            // and null is sent as a typed int null.
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));
    
            // As with the other reading method, the ObjectResult can be enumerated only once and
            // should be consumed or copied before this context is disposed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_Points_GetAllUpdated_Result>("spl_Mobile_Points_GetAllUpdated", startDateParameter, countParameter);
        }
    
        /// <summary>
        /// Runs spl_Mobile_Points_Insert with all 52 arguments and returns ExecuteFunction's count
        /// of rows affected. Each argument follows the same null rule as the update method: a
        /// missing Guid, number, date or flag becomes a typed database null, and a null string
        /// becomes a string-typed null. Adding a column means adding a method parameter, building
        /// its ObjectParameter, and including it in the final call.
        /// </summary>
        public virtual int spl_Mobile_Points_Insert(Nullable<System.Guid> nPointUID, Nullable<System.Guid> nCallSheetResultUID, Nullable<System.Guid> nManualTemplateRowUID, Nullable<System.Guid> nUUTUnitUID, Nullable<System.Guid> nUUTFormatUID, Nullable<System.Guid> nReferenceUnitUID, Nullable<System.Guid> nReferenceFormatUID, Nullable<System.Guid> nCardinalPointUnitUID, Nullable<System.Guid> nCardinalPointFormatUID, Nullable<System.Guid> nCorrectionUnitUID, Nullable<System.Guid> nCorrectionFormatUID, Nullable<System.Guid> nUUTRangeUnitUID, Nullable<System.Guid> nUUTRangeFormatUID, Nullable<System.Guid> nSystemAccuracyUnitUID, Nullable<System.Guid> nSystemAccuracyFormatUID, Nullable<System.Guid> nTemplateItemUID, Nullable<int> nPointOrdinal, Nullable<System.DateTime> tPointDateTime, string cPointLabel, string cPointStatusFlags, string cPointPassFailStatus, string cFunctionSelectCode, Nullable<double> nUUT, Nullable<double> nReference, Nullable<double> nCardinalPoint, Nullable<double> nCorrection, string cPointDescription, string cRemarks, string cOverrideRemarks, string cDesignation, string cTagId, Nullable<double> nUUTRange, Nullable<double> nSetTime, string cCondition, Nullable<double> nSystemAccuracy, Nullable<decimal> nClaim, Nullable<int> lAccredited, Nullable<int> lPrinted, Nullable<int> lUUTIsFixed, Nullable<int> lOverride, Nullable<int> lHeader, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // Each Guid identifier below is wrapped the same way. A set value is sent as is, and
            // null becomes a Guid-typed database null, so callers can leave out any unit, format
            // or template link.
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
    
            // nPointOrdinal is passed unchanged. Nothing here checks for duplicates or gaps, so
            // two inserts with the same ordinal both send that same value to the procedure.
            var nPointOrdinalParameter = nPointOrdinal.HasValue ?
                new ObjectParameter("nPointOrdinal", nPointOrdinal) :
                new ObjectParameter("nPointOrdinal", typeof(int));
    
            var tPointDateTimeParameter = tPointDateTime.HasValue ?
                new ObjectParameter("tPointDateTime", tPointDateTime) :
                new ObjectParameter("tPointDateTime", typeof(System.DateTime));
    
            // The text values are sent exactly as given. An empty string stays empty rather than
            // becoming null, and no maximum length is applied here, so any truncation or rejection
            // happens on the database side.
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
    
            // The measured and reference values are doubles passed without rounding or validation.
            // For example, nUUT = 9.995 is sent as that exact double value.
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
    
            // nClaim is the only decimal among the numeric values, while the others are doubles.
            // It is therefore sent with exact decimal digits, and its parameter type must stay
            // decimal to match what the function import declares.
            var nClaimParameter = nClaim.HasValue ?
                new ObjectParameter("nClaim", nClaim) :
                new ObjectParameter("nClaim", typeof(decimal));
    
            // The flag-style ints that follow, from lAccredited through lAdded, are passed through
            // unchanged. Null becomes an int-typed database null, not 0.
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
    
            // The audit values are not filled in here. A null tAddTime or nAddUserUID stays null
            // and is not replaced by the current time or user, so any default has to come from the
            // caller or the procedure.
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
    
            // tMobileTime is the last parameter built, and its slot at the end of the
            // ExecuteFunction argument list matches its place in the method signature.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));
    
            // The argument list follows the order of the method's parameters, and each entry is
            // the ObjectParameter built above for that argument. A parameter that is built but
            // left out of this list is never sent to the procedure.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_Points_Insert", nPointUIDParameter, nCallSheetResultUIDParameter, nManualTemplateRowUIDParameter, nUUTUnitUIDParameter, nUUTFormatUIDParameter, nReferenceUnitUIDParameter, nReferenceFormatUIDParameter, nCardinalPointUnitUIDParameter, nCardinalPointFormatUIDParameter, nCorrectionUnitUIDParameter, nCorrectionFormatUIDParameter, nUUTRangeUnitUIDParameter, nUUTRangeFormatUIDParameter, nSystemAccuracyUnitUIDParameter, nSystemAccuracyFormatUIDParameter, nTemplateItemUIDParameter, nPointOrdinalParameter, tPointDateTimeParameter, cPointLabelParameter, cPointStatusFlagsParameter, cPointPassFailStatusParameter, cFunctionSelectCodeParameter, nUUTParameter, nReferenceParameter, nCardinalPointParameter, nCorrectionParameter, cPointDescriptionParameter, cRemarksParameter, cOverrideRemarksParameter, cDesignationParameter, cTagIdParameter, nUUTRangeParameter, nSetTimeParameter, cConditionParameter, nSystemAccuracyParameter, nClaimParameter, lAccreditedParameter, lPrintedParameter, lUUTIsFixedParameter, lOverrideParameter, lHeaderParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    }
}
