/*
 * Exposes three database stored procedures as methods on the Entity Framework context: one writes
 * a point row, and two read from the point statistics procedures. Each method turns its arguments
 * into named ObjectParameter objects and hands them to ObjectContext.ExecuteFunction, which it
 * reaches by casting the context to IObjectContextAdapter. A nullable argument with no value
 * becomes a parameter that carries only its CLR type, so the procedure receives a typed database
 * null rather than a missing argument. The class is partial, so these members join the rest of the
 * context and share its connection and ObjectContext.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;

namespace MetConnectService
{
    public partial class metconnectEntities : DbContext
    {
        /// <summary>
        /// Sends one point row to spl_Mobile_Points_Update, passing every argument through as a
        /// named parameter with no checks or conversions. The int returned is what the non-generic
        /// ExecuteFunction reports, which in Entity Framework is the provider's affected-row count,
        /// not a value the procedure selects or returns. The method is virtual, so a derived
        /// context can override it.
        /// </summary>
        public virtual int spl_Mobile_Points_Update(Nullable<System.Guid> nPointUID, Nullable<System.Guid> nCallSheetResultUID, Nullable<System.Guid> nManualTemplateRowUID, Nullable<System.Guid> nUUTUnitUID, Nullable<System.Guid> nUUTFormatUID, Nullable<System.Guid> nReferenceUnitUID, Nullable<System.Guid> nReferenceFormatUID, Nullable<System.Guid> nCardinalPointUnitUID, Nullable<System.Guid> nCardinalPointFormatUID, Nullable<System.Guid> nCorrectionUnitUID, Nullable<System.Guid> nCorrectionFormatUID, Nullable<System.Guid> nUUTRangeUnitUID, Nullable<System.Guid> nUUTRangeFormatUID, Nullable<System.Guid> nSystemAccuracyUnitUID, Nullable<System.Guid> nSystemAccuracyFormatUID, Nullable<System.Guid> nTemplateItemUID, Nullable<int> nPointOrdinal, Nullable<System.DateTime> tPointDateTime, string cPointLabel, string cPointStatusFlags, string cPointPassFailStatus, string cFunctionSelectCode, Nullable<double> nUUT, Nullable<double> nReference, Nullable<double> nCardinalPoint, Nullable<double> nCorrection, string cPointDescription, string cRemarks, string cOverrideRemarks, string cDesignation, string cTagId, Nullable<double> nUUTRange, Nullable<double> nSetTime, string cCondition, Nullable<double> nSystemAccuracy, Nullable<decimal> nClaim, Nullable<int> lAccredited, Nullable<int> lPrinted, Nullable<int> lUUTIsFixed, Nullable<int> lOverride, Nullable<int> lHeader, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // With nPointUID = null, HasValue is false, so the second constructor builds a
            // parameter named nPointUID whose type is Guid and whose value is null. A bare null
            // carries no type from which a parameter could be built, so typeof(Guid) is needed.
            // Every Guid, int, double, decimal and DateTime argument below follows this same
            // pattern, each naming its own CLR type.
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

            // The ordinal is forwarded as given, and nothing here checks that it is positive or
            // unique among points. Zero, negative or duplicate ordinals therefore reach the
            // procedure unchanged.
            var nPointOrdinalParameter = nPointOrdinal.HasValue ?
                new ObjectParameter("nPointOrdinal", nPointOrdinal) :
                new ObjectParameter("nPointOrdinal", typeof(int));

            // DateTime values are sent with whatever Kind they carry, with no conversion to UTC or
            // local time. tPointDateTime, tAddTime, tUpdateTime and tMobileTime must already be in
            // the form the database stores.
            var tPointDateTimeParameter = tPointDateTime.HasValue ?
                new ObjectParameter("tPointDateTime", tPointDateTime) :
                new ObjectParameter("tPointDateTime", typeof(System.DateTime));

            // String arguments are tested against null instead of HasValue. Only a null reference
            // takes the typed-null branch, and any non-null string, however short, is sent as
            // given with no trimming or length check.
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

            // Readings travel as double. A value with no exact binary form reaches the database as
            // its nearest double: for example, 0.1 is sent as the double closest to one tenth, not
            // as an exact decimal.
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

            // nClaim is the only decimal among the numeric arguments; the others are double. Its
            // typed null therefore names decimal, and that type must stay in step with the
            // argument's declared type.
            var nClaimParameter = nClaim.HasValue ?
                new ObjectParameter("nClaim", nClaim) :
                new ObjectParameter("nClaim", typeof(decimal));

            // The l-prefixed arguments are ints rather than bools, so any integer value, not just
            // 0 or 1, is passed through. How those values are read is up to the procedure.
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

            // The add and update audit values come entirely from the caller. Nothing here fills in
            // a current user, facility or clock, so a null for any of them reaches the procedure
            // as a typed null.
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

            // tMobileTime is the last parameter built and the last one passed below. Like the
            // other DateTime arguments, it becomes a typed DateTime null when absent.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));

            // ExecuteFunction finds the function import named spl_Mobile_Points_Update in the
            // context's model and binds each ObjectParameter by its name. Every name string above
            // must therefore match that import's parameter names exactly, and a misspelling fails
            // at run time rather than compile time. The parameter objects are local and discarded
            // afterwards, so any output value the procedure sets is not passed back to the caller.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_Points_Update", nPointUIDParameter, nCallSheetResultUIDParameter, nManualTemplateRowUIDParameter, nUUTUnitUIDParameter, nUUTFormatUIDParameter, nReferenceUnitUIDParameter, nReferenceFormatUIDParameter, nCardinalPointUnitUIDParameter, nCardinalPointFormatUIDParameter, nCorrectionUnitUIDParameter, nCorrectionFormatUIDParameter, nUUTRangeUnitUIDParameter, nUUTRangeFormatUIDParameter, nSystemAccuracyUnitUIDParameter, nSystemAccuracyFormatUIDParameter, nTemplateItemUIDParameter, nPointOrdinalParameter, tPointDateTimeParameter, cPointLabelParameter, cPointStatusFlagsParameter, cPointPassFailStatusParameter, cFunctionSelectCodeParameter, nUUTParameter, nReferenceParameter, nCardinalPointParameter, nCorrectionParameter, cPointDescriptionParameter, cRemarksParameter, cOverrideRemarksParameter, cDesignationParameter, cTagIdParameter, nUUTRangeParameter, nSetTimeParameter, cConditionParameter, nSystemAccuracyParameter, nClaimParameter, lAccreditedParameter, lPrintedParameter, lUUTIsFixedParameter, lOverrideParameter, lHeaderParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }

        /// <summary>
        /// Returns the single nullable Guid column produced by
        /// spl_Mobile_PointStatistics_GetAllUIDs, which takes no arguments. Because each element is
        /// Nullable&lt;Guid&gt;, a row holding a database null yields a null element instead of
        /// throwing during materialization.
        /// </summary>
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_PointStatistics_GetAllUIDs()
        {
            // The ObjectResult reads lazily from an open data reader and can be enumerated only
            // once. A caller that needs the values twice must copy them into a list first, and
            // should finish enumerating or dispose the result so the reader and connection are
            // released.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_PointStatistics_GetAllUIDs");
        }

        /// <summary>
        /// Reads rows shaped as spl_Mobile_PointStatistics_GetAllUpdated_Result and forwards
        /// startDate and count unchanged. This method adds no defaults, so how either value, or a
        /// null in its place, affects the rows returned is decided entirely by the procedure.
        /// </summary>
        public virtual ObjectResult<spl_Mobile_PointStatistics_GetAllUpdated_Result> spl_Mobile_PointStatistics_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            // A null startDate is sent as a typed DateTime null rather than being replaced by a
            // minimum or current date. Callers that want "everything" must pass a date themselves
            // if the procedure does not treat null that way.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));

            // count is passed as given: zero, negative or null values are not rejected, and no
            // upper cap is applied before the call.
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));

            // As with the UID list, this result streams from the reader during enumeration and can
            // be read only once. Each row is materialized into a new
            // spl_Mobile_PointStatistics_GetAllUpdated_Result instance as it is reached.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_PointStatistics_GetAllUpdated_Result>("spl_Mobile_PointStatistics_GetAllUpdated", startDateParameter, countParameter);
        }
    }
}
