// Stand-in for the CalStudio service that checks a results-push key (not at hand here): a key is
// taken when it has the form of one (a GUID). Compiled into 012 (Selmetra.Calibration.Metcal).
using System;

namespace Selmetra.Calibration.Metcal.McRegistry
{
    /// <summary>
    /// The key that lets the runtime program push results to CalStudio. Stand-in: the CalStudio
    /// service that would check a key is not at hand, so a key is taken when it has the form of
    /// one (a GUID).
    /// </summary>
    public static class CalStudioStorage
    {
        public static bool ValidateCalStudioKey(string keyValue)
        {
            return Guid.TryParse(keyValue?.Trim(), out _);
        }
    }
}
