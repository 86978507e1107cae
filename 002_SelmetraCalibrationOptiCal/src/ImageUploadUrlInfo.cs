/*
 * Plain data holder for one image upload target, its storage key and optional expiry.
 */
namespace Selmetra.Calibration.OptiCal
{
    internal class ImageUploadUrlInfo
    {
        public string PresignedUrl { get; set; }
        public string S3Key { get; set; }
        public string ContentType { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// Nullable, so an absent expiry stays null instead of reading as zero.
        /// </summary>
        public int? ExpiresIn { get; set; }
    }
}
