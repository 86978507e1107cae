namespace Selmetra.Calibration.Metcal.Interfaces
{
    /// <summary>
    /// Defines the interface that an asset must support to be used by the engine.
    /// </summary>
    public interface IRunTimeAsset
    {
        /// <summary>
        /// Each Has property reports whether the matching string field holds a value.
        /// </summary>
        string Number { get; set; }
        string Mtag { get; set; }
        string DefaultCalibrationProcedure { get; set; }
        string Model { get; set; }
        string SerialNumber { get; set; }
        string Manufacturer { get; set; }
        string Status { get; set; }
        string Interval { get; set; }

        bool HasInterval { get; }
        bool HasManufacturer { get; }
        bool HasStatus { get; }
        bool HasSerialNumber { get;}
        bool HasModel { get; }

    }
}
