using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Selmetra.Calibration.DataTransfer
{
    /// <summary>
    /// The field values of one database record, by column name, as they travel in JSON.
    /// </summary>
    public class RecordDto : Dictionary<string, object>
    {
        /// <summary>
        /// Builds a record of type T from the fields; fields that T lacks are ignored.
        /// </summary>
        public T ToRecord<T>()
        {
            return JObject.FromObject(this).ToObject<T>();
        }
    }

    public class PointDto : RecordDto { }
    public class PointStatisticDto : RecordDto { }
    public class PointToleranceDto : RecordDto { }
    public class PointUncertaintyDto : RecordDto { }
    public class PointExLogicalDto : RecordDto { }
    public class PointExNumericDto : RecordDto { }
    public class PointExStringDto : RecordDto { }
    public class PointReadingDto : RecordDto { }
    public class PointReadingImageUrlDto : RecordDto { }
}
