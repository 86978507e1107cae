/*
 * Holds one calibration point. It stores the measured values nUUT, nReference, nCardinalPoint,
 * nCorrection, nUUTRange and nSystemAccuracy, each with its own nullable unit and format GUID. It
 * also holds the key of its required parent CallSheetResult and seven child collections: the three
 * extension tables, readings, statistics, tolerances and uncertainties. The constructor creates
 * those collections empty, so children can be added to a new Point at once.
 */
using System;
using System.Collections.Generic;

namespace MetConnectService
{
    /// <summary>
    /// One calibration point of a call sheet result, keyed by nPointUID. Each measured value has
    /// a matching unit and format reference.
    /// </summary>
    public partial class Point
    {
        public Point()
        {
            // Each collection starts as an empty HashSet, so Add works on a new Point without null
            // checks. A setter can still replace any of them, with null as well.
            this.PointExLogicals = new HashSet<PointExLogical>();
            this.PointExNumerics = new HashSet<PointExNumeric>();
            this.PointExStrings = new HashSet<PointExString>();
            this.PointReadings = new HashSet<PointReading>();
            this.PointStatistics = new HashSet<PointStatistic>();
            this.PointTolerances = new HashSet<PointTolerance>();
            this.PointUncertainties = new HashSet<PointUncertainty>();
        }

        public System.Guid nPointUID { get; set; }
        /// <summary>
        /// This is required and must match the CallSheetResult navigation.
        /// </summary>
        public System.Guid nCallSheetResultUID { get; set; }
        public Nullable<System.Guid> nManualTemplateRowUID { get; set; }
        /// <summary>
        /// The unit/format pairs run down to nSystemAccuracyFormatUID. Each GUID is nullable, so a
        /// value may have no unit, no format, or neither.
        /// </summary>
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
        /// The ordinal is nullable, so points without one still store.
        /// </summary>
        public Nullable<int> nPointOrdinal { get; set; }
        public Nullable<System.DateTime> tPointDateTime { get; set; }
        public string cPointLabel { get; set; }
        public string cPointStatusFlags { get; set; }
        public string cPointPassFailStatus { get; set; }
        public string cFunctionSelectCode { get; set; }
        /// <summary>
        /// The measured values are nullable doubles, so null marks a missing value and stays
        /// distinct from 0.
        /// </summary>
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
        /// nClaim is the one measured value held as a decimal rather than a double, so it keeps
        /// exact decimal digits.
        /// </summary>
        public Nullable<decimal> nClaim { get; set; }
        /// <summary>
        /// These int flags are non-nullable and read 0 until set.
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
        /// <summary>
        /// Like the other non-nullable times here, this reads DateTime.MinValue when unset.
        /// </summary>
        public System.DateTime tAddTime { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }

        public virtual CallSheetResult CallSheetResult { get; set; }
        /// <summary>
        /// Point owns a collection of each extension type, so one point may carry several rows of
        /// each kind.
        /// </summary>
        public virtual ICollection<PointExLogical> PointExLogicals { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics { get; set; }
        public virtual ICollection<PointExString> PointExStrings { get; set; }
        public virtual ICollection<PointReading> PointReadings { get; set; }
        public virtual ICollection<PointStatistic> PointStatistics { get; set; }
        public virtual ICollection<PointTolerance> PointTolerances { get; set; }
        public virtual ICollection<PointUncertainty> PointUncertainties { get; set; }
    }
}
