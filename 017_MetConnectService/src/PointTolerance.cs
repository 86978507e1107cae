/*
 * Stores the tolerance settings of one point, identified by nPointToleranceUID and linked through
 * nPointUID. It keeps a single tolerance, separate positive and negative tolerances, a reference
 * tolerance, errors and several error percentages, each as a nullable double that may be left
 * unset. Six of these values carry a nullable unit key and format key. The six Format and six Unit
 * navigations, along with Point, give an object-relational layer a place to load the linked
 * records.
 */
using System;

namespace MetConnectService {
    public class PointTolerance {
        public Guid nPointToleranceUID { get; set; }
        public Guid nPointUID { get; set; }
        public Guid? nToleranceUnitUID { get; set; }
        public Guid? nToleranceFormatUID { get; set; }
        public Guid? nTolerancePositiveUnitUID { get; set; }
        public Guid? nTolerancePositiveFormatUID { get; set; }
        public Guid? nToleranceNegativeUnitUID { get; set; }
        public Guid? nToleranceNegativeFormatUID { get; set; }
        public Guid? nReferenceToleranceUnitUID { get; set; }
        public Guid? nReferenceToleranceFormatUID { get; set; }
        public Guid? nErrorUnitUID { get; set; }
        public Guid? nErrorFormatUID { get; set; }
        public Guid? nToleranceErrorUnitUID { get; set; }
        public Guid? nToleranceErrorFormatUID { get; set; }
        public double? nTolerance { get; set; }
        public double? nTolerancePositive { get; set; }
        public double? nToleranceNegative { get; set; }
        /// <summary>
        /// cToleranceReference is free text; the class does not compare it with nReferenceTolerance
        /// or any other numeric member.
        /// </summary>
        public string cToleranceReference { get; set; }
        public double? nReferenceTolerance { get; set; }
        /// <summary>
        /// The percentage members have no unit or format keys. Only nTolerance, nTolerancePositive,
        /// nToleranceNegative, nReferenceTolerance, nError and nToleranceError are paired with a
        /// unit and a format.
        /// </summary>
        public double? nReadingErrorPercent { get; set; }
        public double? nReadingErrorReferencePercent { get; set; }
        public double? nFullScaleErrorPercent { get; set; }
        public double? nFullScaleErrorReferencePercent { get; set; }
        public double? nSetErrorPercent { get; set; }
        public double? nSetFullScaleErrorPercent { get; set; }
        public double? nToleranceErrorPercent { get; set; }
        public double? nError { get; set; }
        public double? nToleranceError { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public Guid nAddFacilityUID { get; set; }
        public Guid nAddUserUID { get; set; }
        public DateTime tAddTime { get; set; }
        public Guid nUpdateFacilityUID { get; set; }
        public Guid nUpdateUserUID { get; set; }
        public DateTime tUpdateTime { get; set; }
        public DateTime tMobileTime { get; set; }
        public DateTime? tSystemUpdateTime { get; set; }
        public Guid? nImportUID { get; set; }
        /// <summary>
        /// Format through Format5 and Unit through Unit5 match the six key pairs in count. The
        /// numbering alone does not tie a navigation to a particular pair.
        /// </summary>
        public virtual Format Format{ get; set; }
        public virtual Format Format1{ get; set; }
        public virtual Format Format2{ get; set; }
        public virtual Format Format3{ get; set; }
        public virtual Format Format4{ get; set; }
        public virtual Format Format5{ get; set; }
        public virtual Point Point{ get; set; }
        public virtual Unit Unit{ get; set; }
        public virtual Unit Unit1{ get; set; }
        public virtual Unit Unit2{ get; set; }
        public virtual Unit Unit3{ get; set; }
        public virtual Unit Unit4{ get; set; }
        public virtual Unit Unit5{ get; set; }
    }
}
