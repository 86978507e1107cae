/*
 * Turns encoded image bytes into a frozen WPF BitmapImage.
 */
using System.IO;
using System.Windows.Media.Imaging;

namespace Selmetra.Calibration.OptiCal.Helpers
{
    public static class OptiCalHelper
    {
        public static BitmapImage BytesToBitmapImage(this byte[] bytes)
        {
            // Empty or null input gives null instead of an exception.
            if (bytes == null || bytes.Length == 0) return null;
            var image = new BitmapImage();
            using (var stream = new MemoryStream(bytes))
            {
                image.BeginInit();
                // OnLoad decodes everything during EndInit, so the stream can be disposed
                // afterwards.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
                // Freezing makes the image read-only and usable across threads.
                image.Freeze(); 
            }
            return image;
        }
    }
}
