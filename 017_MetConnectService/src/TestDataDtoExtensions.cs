/*
 * Converts the point-related DTOs from Selmetra.Calibration.DataTransfer into this service's
 * entities, each through the generic ToRecord<T>. The two list methods accept a null sequence.
 */
using System.Collections.Generic;
using System.Linq;
using Selmetra.Calibration.DataTransfer;

namespace MetConnectService
{
    /// <summary>
    /// Turns the posted test data records into the service's entities.
    /// </summary>
    public static class TestDataDtoExtensions
    {
        /// <summary>
        /// The single-record converters have no null guard, so a null dto goes straight to
        /// ToRecord.
        /// </summary>
        public static Point ToPoint(this PointDto dto) => dto.ToRecord<Point>();
        public static PointStatistic ToPointStatistic(this PointStatisticDto dto) => dto.ToRecord<PointStatistic>();
        public static PointTolerance ToPointTolerance(this PointToleranceDto dto) => dto.ToRecord<PointTolerance>();
        public static PointUncertainty ToPointUncertainty(this PointUncertaintyDto dto) => dto.ToRecord<PointUncertainty>();
        public static PointExLogical ToPointExLogical(this PointExLogicalDto dto) => dto.ToRecord<PointExLogical>();
        public static PointExNumeric ToPointExNumeric(this PointExNumericDto dto) => dto.ToRecord<PointExNumeric>();
        public static PointExString ToPointExString(this PointExStringDto dto) => dto.ToRecord<PointExString>();

        /// <summary>
        /// A null sequence yields an empty list rather than an exception. Each item is converted in
        /// order, and ToList builds the whole list at once.
        /// </summary>
        public static List<PointReading> ToPointReadingList(this IEnumerable<PointReadingDto> dtos) =>
            (dtos ?? Enumerable.Empty<PointReadingDto>()).Select(d => d.ToRecord<PointReading>()).ToList();

        /// <summary>
        /// This follows the same rule for image URLs, where null input gives an empty list.
        /// </summary>
        public static List<PointReadingImageUrls> ToPointReadingImageUrlList(this IEnumerable<PointReadingImageUrlDto> dtos) =>
            (dtos ?? Enumerable.Empty<PointReadingImageUrlDto>()).Select(d => d.ToRecord<PointReadingImageUrls>()).ToList();
    }
}
