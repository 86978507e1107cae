/*
 * Holds one reading at a calibration point, linked both to its Point and to the Asset it was taken
 * with, and owning a set of image URL records. The constructor creates that set empty.
 */
using System;
using System.Collections.Generic;

namespace MetConnectService
{
    /// <summary>
    /// One reading taken with an asset at a calibration point, keyed by nPointReadingUID.
    /// </summary>
    public partial class PointReading
    {
        public PointReading()
        {
            // Starting the set empty lets image URLs be added to a new reading without a null
            // check.
            this.PointReadingImageUrls = new HashSet<PointReadingImageUrls>();
        }

        public System.Guid nPointReadingUID { get; set; }
        public System.Guid nPointUID { get; set; }
        /// <summary>
        /// Both keys are required and must agree with the Asset and Point navigations below.
        /// </summary>
        public System.Guid nAssetUID { get; set; }
        /// <summary>
        /// The unit is stored as an optional GUID and also as the text cReadingUnit. Neither is
        /// derived from the other here.
        /// </summary>
        public Nullable<System.Guid> nReadingUnitUID { get; set; }
        public Nullable<System.Guid> nReadingFormatUID { get; set; }
        public Nullable<System.DateTime> tReadingDateTime { get; set; }
        public Nullable<int> nReadingOrdinal { get; set; }
        /// <summary>
        /// The reading is nullable, so a missing value is null rather than 0.
        /// </summary>
        public Nullable<double> nReading { get; set; }
        public string cReadingUnit { get; set; }
        public string cReadingLabel { get; set; }
        public string cReadingType { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public System.Guid nAddFacilityUID { get; set; }
        public System.Guid nAddUserUID { get; set; }
        public Nullable<System.Guid> nImportUID { get; set; }
        public System.DateTime tAddTime { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }

        public virtual Asset Asset { get; set; }
        public virtual Point Point { get; set; }
        public virtual ICollection<PointReadingImageUrls> PointReadingImageUrls { get; set; }
    }
}
