/*
 * Plain data for the selected asset; each Has flag is false for null, empty or whitespace-only
 * text, so screens can hide that field.
 */
using Selmetra.Calibration.Metcal.Interfaces;

namespace Metcal
{
    /// <summary>The selected asset as the screens show it.</summary>
    public class Asset : IRunTimeAsset
    {
        /// <summary>
        /// Number is what MetcalClassic.Start hands to mc_start and what the Setup tab shows.
        /// </summary>
        public string Number { get; set; }
        public string Mtag { get; set; }
        public string DefaultCalibrationProcedure { get; set; }
        public string Model { get; set; }
        public string SerialNumber { get; set; }
        public string Manufacturer { get; set; }
        public string Status { get; set; }
        public string Interval { get; set; }

        public bool HasInterval => !string.IsNullOrWhiteSpace(Interval);
        public bool HasManufacturer => !string.IsNullOrWhiteSpace(Manufacturer);
        public bool HasStatus => !string.IsNullOrWhiteSpace(Status);
        public bool HasSerialNumber => !string.IsNullOrWhiteSpace(SerialNumber);
        public bool HasModel => !string.IsNullOrWhiteSpace(Model);
    }
}
