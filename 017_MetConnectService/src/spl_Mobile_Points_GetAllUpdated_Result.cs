/*
 * Holds one row describing a point as plain properties with no behaviour, keyed by nPointUID and
 * linked upward by the non-nullable nCallSheetResultUID. Measured and derived values are nullable
 * doubles, each paired with nullable unit and format Guids. These are the UUT, reference, cardinal
 * point, correction, range and system accuracy values; nClaim alone is a nullable decimal. The
 * statistics, tolerance and uncertainty result classes in this namespace each carry an nPointUID
 * matching this key by name.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MetConnectService
{
    public class spl_Mobile_Points_GetAllUpdated_Result
    {
        public System.Guid nPointUID { get; set; }
        public System.Guid nCallSheetResultUID { get; set; }
        public Nullable<System.Guid> nManualTemplateRowUID { get; set; }
        public Nullable<System.Guid> nUUTUnitUID { get; set; }
        public Nullable<System.Guid> nUUTFormatUID { get; set; }
        public Nullable<System.Guid> nReferenceUnitUID { get; set; }
        public Nullable<System.Guid> nReferenceFormatUID { get; set; }
        public Nullable<System.Guid> nCardinalPointUnitUID { get; set; }
        public Nullable<System.Guid> nCardinalPointFormatUID { get; set; }
        public Nullable<System.Guid> nCorrectionUnitUID { get; set; }
        public Nullable<System.Guid> nCorrectionFormatUID { get; set; }
        public Nullable<System.Guid> nUUTRangeUnitUID { get; set; }
        public Nullable<System.Guid> nUUTRangeFormatUID { get; set; }
        public Nullable<System.Guid> nSystemAccuracyUnitUID { get; set; }
        public Nullable<System.Guid> nSystemAccuracyFormatUID { get; set; }
        public Nullable<System.Guid> nTemplateItemUID { get; set; }
        /// <summary>
        /// nPointOrdinal is nullable, so sorting rows by it must deal with nulls; with values 2,
        /// null and 1, an ascending sort using the default comparer for int? yields null, 1, 2.
        /// </summary>
        public Nullable<int> nPointOrdinal { get; set; }
        public Nullable<System.DateTime> tPointDateTime { get; set; }
        /// <summary>
        /// The label, status, pass/fail and code properties are plain strings; nothing here limits
        /// them to known values, and each reads as null when unset.
        /// </summary>
        public string cPointLabel { get; set; }
        public string cPointStatusFlags { get; set; }
        public string cPointPassFailStatus { get; set; }
        public string cFunctionSelectCode { get; set; }
        public Nullable<double> nUUT { get; set; }
        public Nullable<double> nReference { get; set; }
        public Nullable<double> nCardinalPoint { get; set; }
        public Nullable<double> nCorrection { get; set; }
        public string cPointDescription { get; set; }
        public string cRemarks { get; set; }
        public string cOverrideRemarks { get; set; }
        public string cDesignation { get; set; }
        public string cTagId { get; set; }
        public Nullable<double> nUUTRange { get; set; }
        public Nullable<double> nSetTime { get; set; }
        public string cCondition { get; set; }
        public Nullable<double> nSystemAccuracy { get; set; }
        /// <summary>
        /// nClaim is decimal while the other measurements are double, so arithmetic mixing it with
        /// them needs an explicit cast.
        /// </summary>
        public Nullable<decimal> nClaim { get; set; }
        /// <summary>
        /// These flags are ints, not bools; any int can be stored and nothing here maps them to
        /// true or false.
        /// </summary>
        public int lAccredited { get; set; }
        public int lPrinted { get; set; }
        public int lUUTIsFixed { get; set; }
        public int lOverride { get; set; }
        public int lHeader { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public System.Guid nAddFacilityUID { get; set; }
        public System.Guid nAddUserUID { get; set; }
        public Nullable<System.Guid> nImportUID { get; set; }
        public System.DateTime tAddTime { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }
    }
}
