/*
 * Defines the public data types of the OptiCal client: a reading result that renders its value in
 * the current culture, the contract classes for a corrected-reading response, a camera description
 * and a client exception type.
 */
using Selmetra.Calibration.OptiCal.Enums;
using System;
using System.Globalization;

namespace Selmetra.Calibration.OptiCal
{
    /// <summary>
    /// Результат считывания показания.
    /// </summary>
    public class OptiCalReadingResult
    {
        public string RequestId { get; set; }
        public string Unit { get; set; }
        public string Value { get; set; }
        public string ImageUrl { get; set; }
        public byte[] ImageData { get; set; }

        public override string ToString() => $"{Value} {Unit}";
        /// <summary>
        /// With includeUnits true, the unit is appended after a space. With it false, a null value
        /// becomes an empty string.
        /// </summary>
        public string ToDisplayString(bool includeUnits)
        {
            string mainValue = Localize(Value);
            return includeUnits ? $"{mainValue} {Unit}" : mainValue ?? "";
        }

        private string Localize(string value)
        {
            // Parses with the invariant culture, where the dot is the decimal separator. Text that
            // isn't numeric, including null, is returned unchanged.
            if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double num))
                return value;

            // Under a culture that uses a comma for decimals, "12.5" becomes "12,5", and "1e3"
            // becomes "1000".
            return num.ToString(CultureInfo.CurrentCulture);
        }
    }

    #region JSON Data Contracts

    /// <summary>
    /// The outer envelope holds a status string and the nested result data.
    /// </summary>
    public class ApiResponse_CorrectedResult
    {
        public string Status { get; set; }
        public ApiData_CorrectedResult Data { get; set; }
    }

    public class ApiData_CorrectedResult
    {
        public bool IsCorrect { get; set; }
        public string Message { get; set; }
        public string RequestId { get; set; }
    }

    #endregion

    public class OptiCalCameraInfo
    {
        public string Name { get; set; }
        public string Path { get; set; }
    }

    /// <summary>
    /// Both constructors pass through to Exception; the second one keeps the underlying cause as
    /// InnerException.
    /// </summary>
    public class OptiCalException : Exception
    {
        public OptiCalException(string message) : base(message) { }
        public OptiCalException(string message, Exception ex) : base(message, ex) { }
    }
}
