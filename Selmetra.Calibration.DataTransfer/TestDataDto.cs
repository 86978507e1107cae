/*
 * Shapes a batch of calibration points for JSON transfer. TestDataDto holds PointExtendedDto
 * entries, each grouping one point's record dictionaries, and Serialize and Deserialize round-trip
 * the whole tree through Newtonsoft.Json.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Selmetra.Calibration.DataTransfer
{
    /// <summary>
    /// The records written for one calibration point.
    /// </summary>
    public class PointExtendedDto
    {
        public PointDto Point { get; set; }
        public PointStatisticDto PointStatistic { get; set; }
        public PointToleranceDto PointTolerance { get; set; }
        public PointUncertaintyDto PointUncertainty { get; set; }
        public PointExLogicalDto PointExLogical { get; set; }
        public PointExNumericDto PointExNumeric { get; set; }
        public PointExStringDto PointExString { get; set; }
        /// <summary>
        /// The two lists start empty, so a point with no readings serializes them as [] rather than
        /// null; the single records stay null until set.
        /// </summary>
        public List<PointReadingDto> PointReadings { get; set; } = new List<PointReadingDto>();
        public List<PointReadingImageUrlDto> PointReadingImageUrls { get; set; } = new List<PointReadingImageUrlDto>();
    }

    /// <summary>
    /// A batch of test points as posted to the service.
    /// </summary>
    public class TestDataDto
    {
        public List<PointExtendedDto> Points { get; set; } = new List<PointExtendedDto>();

        public string Serialize()
        {
            return JsonConvert.SerializeObject(this);
        }

        public static TestDataDto Deserialize(string json)
        {
            // The JSON text null gives null here. A Points property absent from the text keeps the
            // empty list from the initializer.
            return JsonConvert.DeserializeObject<TestDataDto>(json);
        }
    }
}
