/*
 * Byte and text helpers shared by the model classes. Bit fields are read and written at a shift
 * under a mask; the array, hex and text forms hand on to LibrarySYRETIA's ArrayOperation and
 * BitOperation.
 */
using LibrarySYRETIA.Classes;

namespace libObjects
{
    public static class Func
    {
        public static int getIntFromByte(int b, int shift, int mask)
        {
            return BitOperation.GetValueFromByte(b, shift, mask);
        }

        /// <summary>
        /// Clears the bits of mask at shift and puts value there; value itself is not cut to the
        /// mask.
        /// </summary>
        public static byte setByteToInt(int b, int value, int shift, int mask)
        {
            b = b & ~(mask << shift);
            b = b | (value << shift);
            return (byte)b;
        }

        public static byte[] fillArrayByte(byte[] b, byte value)
        {
            return ArrayOperation.FillByteArrayValue(b, value);
        }

        public static string AsciiArrayToString(byte[] ascii)
        {
            return ArrayOperation.AsciiArrayToString(ascii);
        }

        public static byte[] ToAsciiArray(string str)
        {
            return ArrayOperation.ToAsciiArray(str);
        }

        public static string ConvertArrayToHexString(byte[] data)
        {
            return ArrayOperation.ConvertArrayToString(data);
        }

        public static string convertArrByteToString(byte[] data, string separate)
        {
            return ArrayOperation.ConvertArrayToString(data, separate);
        }

        /// <summary>
        /// Cuts a name at its first NUL and trims it. Byte 0xFF is the letter 'я' in the panel's
        /// one-byte text, so it does not end a name.
        /// </summary>
        public static string cropExtraSimbol(string str)
        {
            int end = str.IndexOf('\0');
            if (end >= 0)
                str = str.Substring(0, end);
            return str.Trim();
        }
    }
}
