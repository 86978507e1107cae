using Metcal.Storage;

namespace Metteam.Storage
{
    /// <summary>
    /// Builds the reading record (and its image link) for one raw reading of a result.
    /// </summary>
    public class ResultsRawToPoint
    {
        public PointReading PointReading { get; private set; } = new PointReading();

        public PointReadingImageUrl PointReadingImageUrl { get; private set; } = new PointReadingImageUrl();

        /// <summary>
        /// The reading is numbered by replicationNum and timed at the result's start; audit fields
        /// come from the call sheet, like those of the point.
        /// </summary>
        public void TransformResult(CallSheet calibration, ResultRaw rawResult, Result result, int replicationNum, MtsMetcalStorage metteamStorage)
        {
            var reading = rawResult.Reading;
            PointReading.nAssetUID = calibration.nAssetUID;
            PointReading.nReadingUnitUID = metteamStorage.GetOrCreateUnitUID(reading.UnitPrefix, reading.Unit, calibration.nAddFacilityUID, calibration.nAddUserUID);
            PointReading.nReadingFormatUID = metteamStorage.GetFormatUID(reading.Number);
            PointReading.nReading = metteamStorage.ConvertToDouble(reading.Number);
            PointReading.cReadingUnit = (reading.UnitPrefix + reading.Unit).ToUtf8Enc();
            PointReading.nReadingOrdinal = replicationNum;
            PointReading.tReadingDateTime = result.TestStartTime;

            PointReading.nAddFacilityUID = PointReadingImageUrl.nAddFacilityUID = calibration.nAddFacilityUID;
            PointReading.nAddUserUID = PointReadingImageUrl.nAddUserUID = calibration.nAddUserUID;
            PointReading.tAddTime = PointReadingImageUrl.tAddTime = calibration.tAddTime;
            PointReading.nUpdateFacilityUID = PointReadingImageUrl.nUpdateFacilityUID = calibration.nUpdateFacilityUID;
            PointReading.nUpdateUserUID = PointReadingImageUrl.nUpdateUserUID = calibration.nUpdateUserUID;
            PointReading.tUpdateTime = PointReadingImageUrl.tUpdateTime = calibration.tUpdateTime;
            PointReading.tMobileTime = PointReadingImageUrl.tMobileTime = calibration.tMobileTime;
            PointReadingImageUrl.nPointReadingImageUrlUID = System.Guid.NewGuid();
        }
    }
}
