using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Metteam.Storage;
using Selmetra.Calibration.DataTransfer;

namespace Metteam.Storage
{
    public static class StringExtensions
    {
        /// <summary>
        /// The text as it travels in UTF-8: characters UTF-8 cannot carry (lone surrogates) become
        /// U+FFFD. Null stays null.
        /// </summary>
        public static string ToUtf8Enc(this string text)
        {
            return text == null ? null : Encoding.UTF8.GetString(Encoding.UTF8.GetBytes(text));
        }
    }
}

namespace mcc
{
    public static class TestDataExtensions
    {
        /// <summary>
        /// The records of the points as the service's bulk point insert takes them.
        /// </summary>
        public static TestDataDto ToTestDataDto(this List<ResultToPoint> points)
        {
            var data = new TestDataDto();
            foreach (var p in points)
            {
                data.Points.Add(new PointExtendedDto
                {
                    Point = ToDto<PointDto>(p.Point),
                    PointStatistic = ToDto<PointStatisticDto>(p.PointStatistic),
                    PointTolerance = ToDto<PointToleranceDto>(p.PointTolerance),
                    PointUncertainty = ToDto<PointUncertaintyDto>(p.PointUncertainty),
                    PointExLogical = ToDto<PointExLogicalDto>(p.PointExLogical),
                    PointExNumeric = ToDto<PointExNumericDto>(p.PointExNumeric),
                    PointExString = ToDto<PointExStringDto>(p.PointExString),
                    PointReadings = p.PointReadings.Select(ToDto<PointReadingDto>).ToList(),
                    PointReadingImageUrls = p.PointReadingImageUrls.Select(ToDto<PointReadingImageUrlDto>).ToList()
                });
            }
            return data;
        }

        /// <summary>
        /// Copies the column values of a record; navigation properties are left out.
        /// </summary>
        private static T ToDto<T>(object record) where T : RecordDto, new()
        {
            var dto = new T();
            foreach (var property in record.GetType().GetProperties())
            {
                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                if (type.IsPrimitive || type == typeof(string) || type == typeof(Guid) || type == typeof(DateTime) || type == typeof(decimal))
                {
                    dto[property.Name] = property.GetValue(record);
                }
            }
            return dto;
        }
    }
}
