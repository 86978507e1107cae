/*
 * Kind of value a message carries. NoValue equals None (0).
 */
using System;

namespace Selmetra.Calibration.Metcal.Events
{
    public enum MessageValueType
    {
        None = 0,
        String = 1,
        Numeric = 2,
        NoValue = None
    }
}
