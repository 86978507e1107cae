/*
 * Pairs a display name with a value; the first class accepts only enum types, the second accepts
 * any type.
 */
using System;

namespace MetCalOptions.Helpers
{
    public class OptionValues<T> where T : Enum
    {
        public string Name { get; set; }
        public T Value { get; set; }
    }

    public class OptionNamesValues<T>
    {
        public string Name { get; set; }
        public T Value { get; set; }
    }
}
