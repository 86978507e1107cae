using System;
using Metcal.Storage;

namespace Metteam.Storage
{
    /// <summary>
    /// An asset of the Metteam server: its record, the recall of its service and its type's
    /// default procedure.
    /// </summary>
    public class MtsAsset : IAsset
    {
        public MtsAsset(Asset asset, AssetService service, TypeProcedureDefault tpd, Procedure procedure, string manufacturer)
        {
            Service = service;
            Number = asset.cBarcode;
            Mtag = asset.cID;
            Model = asset.cModelNumber;
            SerialNumber = asset.cSerialNumber;
            Status = asset.cStatus;
            Manufacturer = manufacturer;
            TypeUid = asset.nTypeUID.ToString();
            TypeProcedureDefaultUid = tpd?.nTypeProcedureDefaultUID.ToString();
            DefaultCalibrationProcedure = procedure?.cProcedureName;
            int interval;
            RecallInterval = int.TryParse(service?.cInterval, out interval) ? interval : (int?)null;
            RecallIntervalUnits = service?.cIntervalUOM;
            CalibrationDueDate = service?.tNextMaintDate;
        }

        public AssetService Service { get; private set; }

        public string Number { get; private set; }
        public string Mtag { get; private set; }
        public string DefaultCalibrationProcedure { get; private set; }
        public string Model { get; private set; }
        public string SerialNumber { get; private set; }
        public string Manufacturer { get; private set; }
        public string Status { get; private set; }
        public string TypeUid { get; private set; }
        public string TypeProcedureDefaultUid { get; private set; }
        public int? RecallInterval { get; private set; }
        public string RecallIntervalUnits { get; private set; }
        public DateTime? CalibrationDueDate { get; private set; }
    }
}
