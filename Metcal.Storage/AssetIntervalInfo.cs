namespace Selmetra.Calibration.Metcal
{
    /// <summary>The recall interval of an asset (units as in Metcal.Storage.IAsset.RecallIntervalUnits).</summary>
    public class AssetIntervalInfo
    {
        public string AssetNumber { get; set; }
        public int Interval { get; set; }
        public string IntervalUnits { get; set; }
    }
}
