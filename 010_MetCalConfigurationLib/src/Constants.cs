/*
 * Marker strings a permission mapping can hold instead of a configuration name, fixing an item's
 * visibility and enabled state regardless of configuration.
 */
using Selmetra.Calibration.Metcal.Enums;

namespace MetCalConfigurationLib
{
    internal static class Constants
    {
        public static string NOT_MAPPED_VIS_FALSE_ENABLED_FALSE = "__VIS_OFF__ENABLED_OFF__";
        public static string NOT_MAPPED_VIS_TRUE_ENABLED_FALSE = "__VIS_ON__ENABLED_OFF__";
        public static string NOT_MAPPED_VIS_TRUE_ENABLED_TRUE = "__VIS_ON__ENABLED_ON__";
        public static string NOT_MAPPED_VIS_FALSE_ENABLED_TRUE = "__VIS_OFF__ENABLED_ON__";
    }
}
