/*
 * Holds one set of summary statistics for a point, identified by nPointStatisticUID and tied to
 * its point by nPointUID. Each measured quantity is a nullable double with its own nullable unit
 * key and format key, so a value and its unit and format can each be set or left null separately.
 * The virtual Point, Format and Unit properties give an object-relational layer a place to load
 * the linked records. The class has no logic and does not check that a key agrees with its
 * navigation. The facility, user and time members at the end form the same audit block as the
 * other records here.
 */
using System;

namespace MetConnectService {

    public class PointStatistic {
        public Guid nPointStatisticUID { get; set; }
        public Guid nPointUID { get; set; }
        /// <summary>
        /// Unit and format keys come in pairs, one pair for each of the eleven nullable measured
        /// values below, from nMinimumUUT through nSampleRate; each key may be null whether or not
        /// its value is set.
        /// </summary>
        public Guid? nMinimumUUTUnitUID { get; set; }
        public Guid? nMinimumUUTFormatUID { get; set; }
        public Guid? nMaximumUUTUnitUID { get; set; }
        public Guid? nMaximumUUTFormatUID { get; set; }
        public Guid? nMinimumReferenceUnitUID { get; set; }
        public Guid? nMinimumReferenceFormatUID { get; set; }
        public Guid? nMaximumReferenceUnitUID { get; set; }
        public Guid? nMaximumReferenceFormatUID { get; set; }
        public Guid? nUUTStandardDeviationUnitUID { get; set; }
        public Guid? nUUTStandardDeviationFormatUID { get; set; }
        public Guid? nUUTRawStandardDeviationUnitUID { get; set; }
        public Guid? nUUTRawStandardDeviationFormatUID { get; set; }
        public Guid? nReferenceStandardDeviationUnitUID { get; set; }
        public Guid? nReferenceStandardDeviationFormatUID { get; set; }
        public Guid? nReference2StandardDeviationUnitUID { get; set; }
        public Guid? nReference2StandardDeviationFormatUID { get; set; }
        public Guid? nReferenceRawStandardDeviationUnitUID { get; set; }
        public Guid? nReferenceRawStandardDeviationFormatUID { get; set; }
        public Guid? nReferenceRaw2StandardDeviationUnitUID { get; set; }
        public Guid? nReferenceRaw2StandardDeviationFormatUID { get; set; }
        public Guid? nSampleRateUnitUID { get; set; }
        public Guid? nSampleRateFormatUID { get; set; }
        public double? nMinimumUUT { get; set; }
        public double? nMaximumUUT { get; set; }
        public double? nMinimumReference { get; set; }
        public double? nMaximumReference { get; set; }
        public double? nUUTStandardDeviation { get; set; }
        public double? nUUTRawStandardDeviation { get; set; }
        public double? nReferenceStandardDeviation { get; set; }
        public double? nReference2StandardDeviation { get; set; }
        public double? nReferenceRawStandardDeviation { get; set; }
        public double? nReferenceRaw2StandardDeviation { get; set; }
        /// <summary>
        /// nNumberOfSamplesReference is nullable but nNumberOfSamplesUUT and
        /// nNumberOfSamplesDiscarded are not, so an unset UUT or discarded count reads as 0. Only
        /// the reference count can tell "not recorded" apart from "zero samples".
        /// </summary>
        public int? nNumberOfSamplesReference { get; set; }
        public int nNumberOfSamplesUUT { get; set; }
        public int nNumberOfSamplesDiscarded { get; set; }
        public double? nSampleRate { get; set; }
        public double? nChiSquared { get; set; }
        /// <summary>
        /// lNoisy, lReliable and the other l-prefixed members are flags held as int rather than
        /// bool; the class places no limit on their values.
        /// </summary>
        public int lNoisy { get; set; }
        public int lReliable { get; set; }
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
        /// <summary>
        /// DateTime members without ? are never null; an unset one holds DateTime.MinValue, not
        /// null.
        /// </summary>
        public DateTime tMobileTime { get; set; }
        public DateTime? tSystemUpdateTime { get; set; }
        public Guid? nImportUID { get; set; }
        /// <summary>
        /// There are eleven Format and eleven Unit navigations, matching the eleven unit and format
        /// key pairs in count. Nothing in this class says which numbered navigation goes with which
        /// key, so do not pair them by declaration order.
        /// </summary>
        public virtual Format Format { get; set; }
        public virtual Format Format1 { get; set; }
        public virtual Format Format2 { get; set; }
        public virtual Format Format3 { get; set; }
        public virtual Format Format4 { get; set; }
        public virtual Format Format5 { get; set; }
        public virtual Format Format6 { get; set; }
        public virtual Format Format7 { get; set; }
        public virtual Format Format8 { get; set; }
        public virtual Format Format9 { get; set; }
        public virtual Format Format10 { get; set; }
        public virtual Point Point { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual Unit Unit1 { get; set; }
        public virtual Unit Unit2 { get; set; }
        public virtual Unit Unit3 { get; set; }
        public virtual Unit Unit4 { get; set; }
        public virtual Unit Unit5 { get; set; }
        public virtual Unit Unit6 { get; set; }
        public virtual Unit Unit7 { get; set; }
        public virtual Unit Unit8 { get; set; }
        public virtual Unit Unit9 { get; set; }
        public virtual Unit Unit10 { get; set; }
    }
}
