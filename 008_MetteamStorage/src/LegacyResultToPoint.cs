/*
 * Copies a legacy calibration result and its call sheet onto one Point, which is created in the
 * constructor and overwritten by each TransformResult call.
 */
using Metcal.Storage;
using Metteam.Client;

namespace Metteam.Storage
{
    public class LegacyResultToPoint
    {
        public Point Point 
        { get; private set; }

        public LegacyResultToPoint()
        {
            Point = new Point();
        }
        public void TransformResult(CallSheet calibration, CalResults result)
        {
            Point.cRemarks = result.ResultLine;
            // A result with no row number gets ordinal 0.
            Point.nPointOrdinal = result.RowNum ?? 0;
            // The timestamp comes from the call sheet, not the result.
            Point.tPointDateTime = calibration.tAddTime;
            Point.nUUTFormatUID = GuidHelper.KnownGuids.GuidFormatsBlank;
            Point.nUUTUnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
        }
    }
}
