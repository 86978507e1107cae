/*
 * Records one image URL for a point reading, with the usual status counters and audit fields. The
 * reading is linked both by nPointReadingUID and by the virtual PointReadings reference, which
 * holds a single PointReading despite its plural name.
 */
using System;

namespace MetConnectService
{
    public class PointReadingImageUrls
    {
        public System.Guid nPointReadingImageUrlUID { get; set; }
        public System.Guid nPointReadingUID { get; set; }
        /// <summary>
        /// Stored exactly as given; nothing here checks that the value is non-null or well formed.
        /// </summary>
        public string cImageUrl { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public System.Guid nAddFacilityUID { get; set; }
        public System.Guid nAddUserUID { get; set; }
        public System.DateTime tAddTime { get; set; }
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }
        public Nullable<System.DateTime> tSystemUpdateTime { get; set; }
        public Nullable<System.Guid> nImportUID { get; set; }
    
        public virtual PointReading PointReadings { get; set; }
    }
}
