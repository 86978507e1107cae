/*
 * Has the same sixteen properties, names and types as spl_PointReadingImageUrls_LIST_Result, yet
 * it is a separate type, so moving values between the two means copying each property by hand.
 */
namespace MetConnectService
{
    using System;
    
    public class spl_PointReadingImageUrls_RETRIEVE_Result
    {
        public System.Guid nPointReadingImageUrlUID { get; set; }
        public System.Guid nPointReadingUID { get; set; }
        /// <summary>
        /// The URL is plain text, and nothing here checks its form, so a null stays null.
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
    }
}
