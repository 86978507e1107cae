using Metcal.i18n;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Selmetra.Calibration.Metcal.Converters
{
    /// <summary>
    /// Converts a text key (the parameter, else the value) to its translation in capitals.
    /// </summary>
    public class i18nAllCaps : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string key = (parameter ?? value)?.ToString() ?? string.Empty;
            return L.Instance.__(key).ToUpper(culture ?? CultureInfo.CurrentCulture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
