/*
 * Reads an enum member's [Description] text by reflection, falling back to the member's name.
 */
using System;
using System.ComponentModel;

namespace Selmetra.Calibration.Metcal.Helpers
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The member's Description, or its name when it has none.
        /// </summary>
        public static string GetEnumDescription(this Enum value)
        {
            // A value that is no declared member, such as combined flags or an undefined number,
            // finds no field, so its ToString text is returned.
            var field = value.GetType().GetField(value.ToString());
            var attributes = field == null ? new DescriptionAttribute[0]
                : (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : value.ToString();
        }
    }
}
