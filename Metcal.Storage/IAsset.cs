using System;

namespace Metcal.Storage
{
    /// <summary>An asset (unit under test) as the storage returns it.</summary>
    public interface IAsset
    {
        string Number { get; }
        string Mtag { get; }
        string DefaultCalibrationProcedure { get; }
        string Model { get; }
        string SerialNumber { get; }
        string Manufacturer { get; }
        string Status { get; }
        /// <summary>The asset's type (GUID text), for choosing a type procedure.</summary>
        string TypeUid { get; }
        string TypeProcedureDefaultUid { get; }
        int? RecallInterval { get; }
        /// <summary>"m", "w", "d", "u" or "n" (months, weeks, days, uses, none).</summary>
        string RecallIntervalUnits { get; }
        DateTime? CalibrationDueDate { get; }
    }
}
