/*
 * Turns a byte array into an uppercase hexadecimal string, two characters per byte, with no
 * separators.
 */
using System.Text;

namespace Selmetra.Calibration.Encryption
{
    public static class Extensions
    {
        public static string ByteArrayToHexString(this byte[] ba)
        {
            var hex = new StringBuilder(ba.Length*2);
            foreach (var t in ba)
            {
                // X2 pads to two digits, so byte 10 becomes "0A".
                hex.AppendFormat("{0:X2}", t);
            }
            return hex.ToString();
        }
    }
}
