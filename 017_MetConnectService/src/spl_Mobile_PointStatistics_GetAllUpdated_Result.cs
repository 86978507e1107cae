/*
 * Holds one row of point statistics as plain get/set properties with no logic, so whatever fills
 * it supplies every value and nothing is checked or derived here. Each measured quantity has its
 * own pair of nullable Guid properties for a unit and a format, kept apart from the number. The
 * quantities are the minimum and maximum UUT and reference values, the several standard deviations
 * and the sample rate, and each is a nullable double. The row is tied to a point by nPointUID and
 * ends with the same twelve record-keeping properties that every other result class in this
 * namespace declares.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MetConnectService
{
    /// <summary>
    /// Unset value types keep their defaults: non-nullable Guids read as Guid.Empty, ints as 0 and
    /// DateTimes as DateTime.MinValue, while every Nullable&lt;T&gt; property reads as null. So a
    /// reader can tell a missing double from a stored 0 but cannot do so for the plain int counts.
    /// </summary>
    public class spl_Mobile_PointStatistics_GetAllUpdated_Result
    {
        public System.Guid nPointStatisticUID { get; set; }
        public System.Guid nPointUID { get; set; }
        /// <summary>
        /// Unit and format Guids are independent of the value they describe; nothing here requires
        /// nMinimumUUTUnitUID to be set when nMinimumUUT is, or the reverse.
        /// </summary>
        public Nullable<System.Guid> nMinimumUUTUnitUID { get; set; }
        public Nullable<System.Guid> nMinimumUUTFormatUID { get; set; }
        public Nullable<System.Guid> nMaximumUUTUnitUID { get; set; }
        public Nullable<System.Guid> nMaximumUUTFormatUID { get; set; }
        public Nullable<System.Guid> nMinimumReferenceUnitUID { get; set; }
        public Nullable<System.Guid> nMinimumReferenceFormatUID { get; set; }
        public Nullable<System.Guid> nMaximumReferenceUnitUID { get; set; }
        public Nullable<System.Guid> nMaximumReferenceFormatUID { get; set; }
        public Nullable<System.Guid> nUUTStandardDeviationUnitUID { get; set; }
        public Nullable<System.Guid> nUUTStandardDeviationFormatUID { get; set; }
        public Nullable<System.Guid> nUUTRawStandardDeviationUnitUID { get; set; }
        public Nullable<System.Guid> nUUTRawStandardDeviationFormatUID { get; set; }
        public Nullable<System.Guid> nReferenceStandardDeviationUnitUID { get; set; }
        public Nullable<System.Guid> nReferenceStandardDeviationFormatUID { get; set; }
        public Nullable<System.Guid> nReference2StandardDeviationUnitUID { get; set; }
        public Nullable<System.Guid> nReference2StandardDeviationFormatUID { get; set; }
        public Nullable<System.Guid> nReferenceRawStandardDeviationUnitUID { get; set; }
        public Nullable<System.Guid> nReferenceRawStandardDeviationFormatUID { get; set; }
        public Nullable<System.Guid> nReferenceRaw2StandardDeviationUnitUID { get; set; }
        public Nullable<System.Guid> nReferenceRaw2StandardDeviationFormatUID { get; set; }
        public Nullable<System.Guid> nSampleRateUnitUID { get; set; }
        public Nullable<System.Guid> nSampleRateFormatUID { get; set; }
        public Nullable<double> nMinimumUUT { get; set; }
        public Nullable<double> nMaximumUUT { get; set; }
        public Nullable<double> nMinimumReference { get; set; }
        public Nullable<double> nMaximumReference { get; set; }
        public Nullable<double> nUUTStandardDeviation { get; set; }
        public Nullable<double> nUUTRawStandardDeviation { get; set; }
        public Nullable<double> nReferenceStandardDeviation { get; set; }
        public Nullable<double> nReference2StandardDeviation { get; set; }
        public Nullable<double> nReferenceRawStandardDeviation { get; set; }
        public Nullable<double> nReferenceRaw2StandardDeviation { get; set; }
        /// <summary>
        /// Only the reference sample count is nullable; nNumberOfSamplesUUT and
        /// nNumberOfSamplesDiscarded are plain ints, so an unset row reports 0 UUT samples and 0
        /// discarded but null reference samples.
        /// </summary>
        public Nullable<int> nNumberOfSamplesReference { get; set; }
        public int nNumberOfSamplesUUT { get; set; }
        public int nNumberOfSamplesDiscarded { get; set; }
        public Nullable<double> nSampleRate { get; set; }
        public Nullable<double> nChiSquared { get; set; }
        /// <summary>
        /// The l-prefixed flags are ints rather than bools, so any int value can be stored; no code
        /// here limits them to 0 and 1.
        /// </summary>
        public int lNoisy { get; set; }
        public int lReliable { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        /// <summary>
        /// The add and update user and facility Guids are non-nullable and read as Guid.Empty when
        /// unset, while nImportUID alone is nullable; the three times are non-nullable DateTime
        /// values.
        /// </summary>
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
