/*
 * Decodes a raw scale packet into a ScaleMeasurement: byte 0 selects the unit, the next bytes hold
 * the amount, and byte 6 can negate it.
 */
using Libra.Core.Model;

namespace Libra.Core.Common
{
    public static class ScaleHelper
    {
        public static ScaleMeasurement ParseScaleData(byte[] data)
        {
            // Byte 6 is read below, so a null packet or one shorter than seven bytes returns null.
            if (data == null || data.Length < 7) return null;

            var measurement = new ScaleMeasurement
            {
                Unit = data[0] == 0x0c ? ScaleUnits.Grams : ScaleUnits.Ounces
            };

            // Bytes 1 to 3 fill the low three bytes of a four-byte buffer, which is read in
            // machine byte order. On a little-endian device, 0x10, 0x27, 0x00 gives 10000.
            if (measurement.Unit == ScaleUnits.Grams)
            {
                var temp = new byte[4];
                System.Array.Copy(data, 1, temp, 0, 3);
                measurement.Value = System.BitConverter.ToInt32(temp, 0);
            }
            else
            {
                // Byte 1 counts in steps of 16 and byte 2 in tenths, so 2 and 5 give 32 + 0.5 =
                // 32.5.
                var integer = data[1];
                var fraction = data[2] * 0.1;
                measurement.Value = integer * 16 + fraction;
            }

            if (data[6] == 'w' || data[6] == 'W')
            {
                measurement.Value = -1 * measurement.Value;
            }

            return measurement;
        }
    }
}
