using System.Globalization;
using MetConnect.Export.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MetConnect.Export.Enums
{
    /// <summary>The kind of value an export setting holds in the settings JSON.</summary>
    public enum ExportValueKind
    {
        Text,
        Number,
        YesNo
    }
}

namespace MetConnect.Export
{
    /// <summary>One top-level value of the export settings, as the settings dialog edits it.</summary>
    public class ExportSetting
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public ExportValueKind Kind { get; set; }
    }
}

namespace MetConnect.Export.Factories
{
    /// <summary>Turns the text, number and yes/no values of the export settings JSON into settings and back.</summary>
    public static class ExportSettingFactory
    {
        /// <summary>The setting of a property, or null when its value is not text, a number or yes/no.</summary>
        public static ExportSetting Create(JProperty property)
        {
            switch (property.Value.Type)
            {
                case JTokenType.String:
                    return new ExportSetting { Name = property.Name, Value = (string)property.Value, Kind = ExportValueKind.Text };
                case JTokenType.Integer:
                case JTokenType.Float:
                    return new ExportSetting { Name = property.Name, Value = property.Value.ToString(Formatting.None), Kind = ExportValueKind.Number };
                case JTokenType.Boolean:
                    return new ExportSetting { Name = property.Name, Value = property.Value.ToString(Formatting.None), Kind = ExportValueKind.YesNo };
                default:
                    return null;
            }
        }

        /// <summary>The JSON value of a setting, typed by its kind; FormatException when the text does not fit the kind.</summary>
        public static JValue ToJson(ExportSetting setting)
        {
            switch (setting.Kind)
            {
                case ExportValueKind.YesNo:
                    return new JValue(bool.Parse(setting.Value ?? string.Empty));
                case ExportValueKind.Number:
                    return long.TryParse(setting.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out long whole)
                        ? new JValue(whole)
                        : new JValue(decimal.Parse(setting.Value ?? string.Empty, NumberStyles.Float, CultureInfo.InvariantCulture));
                default:
                    return new JValue(setting.Value ?? string.Empty);
            }
        }
    }
}

namespace Selmetra.Calibration.PdfExport
{
    /// <summary>Reads and writes the export settings JSON that the storage keeps.</summary>
    public static class ExportHelper
    {
        /// <summary>Nothing stored reads as no settings ("{}"): the export's defaults apply.</summary>
        public static JObject DeserializeExportSettings(string json)
        {
            return string.IsNullOrWhiteSpace(json) ? new JObject() : JObject.Parse(json);
        }

        public static string SerializeExportSettings(JObject settings)
        {
            return settings.ToString(Formatting.None);
        }
    }
}
