using System;
using System.Linq;
using Metcal.Storage;
using Selmetra.Calibration.Communications;
using Selmetra.Calibration.Metcal;

namespace Metcal
{
    /// <summary>Storage lookups of the instruments (assets) configured at this workstation.</summary>
    public static class ConfiguredInstruments
    {
        /// <summary>False when the asset is not found; the due date is a boxed DateTime (MinValue when it has none).</summary>
        public static bool GetAssetCalDueDate(string assetNumber, out ValueType calDueDate)
        {
            IAsset asset = null;
            bool found = Module1.cal_getAsset(ref asset, assetNumber, false);
            calDueDate = found ? asset.CalibrationDueDate ?? DateTime.MinValue : DateTime.MinValue;
            return found;
        }

        /// <summary>Lets the user choose an asset; its number (null when none) and its due date.</summary>
        public static string SelectAssetBarcode(out ValueType calDueDate)
        {
            IAsset asset = null;
            bool found = Module1.cal_selectAsset(ref asset) == 1;
            calDueDate = found ? asset.CalibrationDueDate ?? DateTime.MinValue : DateTime.MinValue;
            return found ? asset.Number : null;
        }
    }

    public static class AssetsInfo
    {
        /// <summary>The recall interval of the asset, or null when the storage has none.</summary>
        public static AssetIntervalInfo GetAssetIntervalInfo(string assetNumber)
        {
            return Module1.db_get_all_assets_interval_info(assetNumber)?.FirstOrDefault();
        }
    }

    public static class FscInfo
    {
        /// <summary>The instructions a procedure uses to reach an instrument over the remote interface.</summary>
        public static string GetFscInfo(RemoteInterface remoteInterface)
        {
            switch (remoteInterface)
            {
                case RemoteInterface.Gpib:
                    return "IEEE";
                case RemoteInterface.Serial:
                    return "PORT";
                default:
                    return string.Empty;
            }
        }
    }
}
