/*
 * Carries one image-URL record tied to a point-reading id, together with int flags and add, update
 * and mobile audit stamps, with no logic of its own.
 */
namespace MetConnectService
{
    using System;
    
    public class spl_PointReadingImageUrls_LIST_Result
    {
        public System.Guid nPointReadingImageUrlUID { get; set; }
        public System.Guid nPointReadingUID { get; set; }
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
        /// <summary>
        /// Only this and tSystemUpdateTime are nullable, so the other Guid and DateTime members
        /// read Guid.Empty and DateTime.MinValue when never set.
        /// </summary>
        public Nullable<System.Guid> nImportUID { get; set; }
    }
}
