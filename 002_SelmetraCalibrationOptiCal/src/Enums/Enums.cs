using System.ComponentModel;
using System.Reflection;
// ReSharper disable InconsistentNaming

namespace Selmetra.Calibration.OptiCal.Enums
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Returns the Description attribute text, or the member name when there is none or the
        /// value matches no single named field.
        /// </summary>
        public static string GetDescription(this System.Enum value)
        {
            // Combined or undefined values produce a name with no matching field, so field is null
            // and the fallback applies.
            var field = value.GetType().GetField(value.ToString());
            return field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
        }
    }

    /// <summary>
    /// Возможные ошибки OptiCal при обработке запросов.
    /// </summary>
    public enum OptiCalError
    {
        /// <summary> Ошибок нет. </summary>
        None,
        /// <summary> Сессия не найдена или не существует. </summary>
        SessionNotFound,
        /// <summary> Достигнуто максимальное количество сессий. </summary>
        MaxSessionsReached,
        /// <summary> Ошибка конфигурации. </summary>
        ConfigurationError,
        /// <summary> Другая HTTP-ошибка. </summary>
        OtherHttpError
    }

    /// <summary>
    /// Варианты форматов изображения, поддерживаемые оптическим сервером OptiCal для видеопотоков
    /// </summary>
    public enum VideoEncodeFormat
    {
        /// <summary>
        /// Кодек Jpeg
        /// </summary>
        [Description(".jpg")]
        Jpeg,
        /// <summary>
        /// Кодек Png
        /// </summary>
        [Description(".png")]
        Png
    }
}
