using System;

namespace Selmetra.Calibration.Metcal.Exceptions
{
    /// <summary>
    /// The settings file could not be read.
    /// </summary>
    public class MetcalINIException : Exception
    {
        public MetcalINIException(string message) : base(message) { }
    }
}
