/*
 * Static helpers for byte and generic arrays: zero checks, fill, element-wise comparison, hex
 * formatting, and a one-byte-per-character text mapping that shifts Cyrillic letters by 848
 * between bytes and code points. A last helper turns a bit mask into a list of 1-based positions.
 * The text mapping is written separately for each direction, so ToAsciiArray and the two
 * AsciiArrayToString methods must keep the same offset and ranges. ConvertMaskBitToString reads
 * bits through BitOperation.GetValueFromByte.
 */
using System;
using System.Collections.Generic;
using System.Text;


namespace LibrarySYRETIA.Classes
{
    public class ArrayOperation
    {
        /// <summary>
        /// true - если масив не содержит 0 (все отрицательные или положительные)
        /// </summary>
        public static bool IsEmptyArray(byte[] data)
        {
            // Returns true when no element is zero; an empty array also gives true.
            foreach (byte b in data)
                if (b == 0)
                    return false;
            return true;
        }
        /// <summary>
        /// true - если масив не содержит 0 (все отрицательные или положительные)
        /// </summary>
        public static bool IsEmptyArray(int[] data)
        {
            foreach (int b in data)
                if (b == 0)
                    return false;
            return true;
        }


        /// <summary>
        /// Fills the array in place and returns the same reference, so the caller's array is
        /// changed.
        /// </summary>
        public static byte[] FillByteArrayValue(byte[] b, byte value)
        {
            for (int i = 0; i < b.Length; i++)
                b[i] = value;
            return b;
        }
        /// <summary>
        /// Сравнение двух массивов обьектов на совпадение
        /// throw new Exception("CompareTwoArray Значение null в массиве не допустимю");
        /// </summary>
        /// <param name="b1"></param>
        /// <param name="b2"></param>
        /// <returns></returns>
        public static bool CompareTwoArray<T>(T[] b1, T[] b2) where T:  IComparable<T>
        {
            if (b1 == null || b2 == null)
                throw new Exception("CompareTwoArray Значение null в массиве не допустимю");
            if (b1.Length != b2.Length)
                return false;
            for (int i = 0; i < b1.Length; i++)
                if (b1[i].CompareTo(b2[i]) != 0)
                    return false;
            return true;
        }
        /// <summary>
        /// true - если в масиве одни 0
        /// </summary>
        public static bool IsZeroArray<T>(T[] array) where T : IComparable<T>
        {
            // The new array holds default(T) in every slot, which is zero for numeric types, so
            // equality with it means all zeros; an empty input gives true.
            if (CompareTwoArray(array, new T[array.Length]))
                return true;
            return false;
        }

        public static string ConvertArrayToString(byte[] data, string separate = "")
        {
            string str = "";
            for (int i = 0; i < data.Length; i++)
            {
                // Each byte becomes two uppercase hex digits, and the separator goes only between
                // bytes: {0x0A, 0xFF} with "-" gives "0A-FF".
                str += data[i].ToString("X2");
                if (i != data.Length - 1)
                    str += separate;
            }
            return str;
        }
        /// <summary>
        /// Конвертирует Ascii массив байт в строку
        /// char.ConvertFromUtf32 Основная концепция Язык С# 
        /// </summary>
        public static string AsciiArrayToString(byte[] ascii)
        {
            string strOut = "";
            for (int i = 0; i < ascii.Length; i++)
            {
                int c;
                // Bytes from 177 up are shifted by 848 into the Unicode Cyrillic block, so 192
                // becomes 1040 (U+0410); bytes below 177 are used as code points unchanged.
                if (ascii[i] >= 177 && ascii[i] <= 257)

                    c = ascii[i] + 848;
                else
                    c = ascii[i];
                strOut = strOut + char.ConvertFromUtf32(c);
            }
            return strOut;
        }
        public static string AsciiArrayToStringNo255And0(byte[] ascii)
        {
            string strOut = "";
            for (int i = 0; i < ascii.Length; i++)
            {
                // A 0 or 255 byte ends the text, so padding after it is ignored: {65, 66, 0, 67}
                // gives "AB".
                if (ascii[i] == 0 || ascii[i] == 255)
                    break;
                int c;
                if (ascii[i] >= 177 && ascii[i] <= 257)

                    c = ascii[i] + 848;
                else
                    c = ascii[i];
                strOut = strOut + char.ConvertFromUtf32(c);
            }
            return strOut;
        }
        /// <summary>
        /// Конвертирует string в массив байт в соответствии с кодировкой Ascii
        /// </summary>
        public static byte[] ToAsciiArray(string str)
        {
            if (str == null) str = "";
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();//возращает кодировку Ascii
            // The encoded bytes only supply the buffer; the loop below rewrites every slot.
            byte[] tempArray = encoding.GetBytes(str);//строка в byte

            // Replace keeps the length, so indexes still match tempArray; Ё and ё are stored as Е
            // and е.
            str = str.Replace("Ё", "Е");
            str = str.Replace("ё", "е");
            for (int i = 0; i < str.Length; i++)
            {
                int x = char.ConvertToUtf32(str, i);

                // Inverse of the read mapping: code point 1040 minus 848 gives byte 192.
                if (x >= 1025 && x <= 1105)
                {

                    tempArray[i] = (byte)(char.ConvertToUtf32(str, i) - 848); // Передаем их в массив байт
                }
                else
                {
                    tempArray[i] = (byte)(char.ConvertToUtf32(str, i)); // Передаем их в массив байт
                }
            }
            return tempArray;
        }
        /// <summary>
        /// Конвертирует маску для побитного обращения к байтам в string.
        /// Нумерация байтов начинается с 1, если возвращается 0, значит маска не содержит обращения к байту.
        /// </summary>
        /// <param name="data">Маска для побитного обращения.</param>
        /// <param name="countByte">Максимальное количество байт.</param>
        /// <returns>string со значениями обращений к байтам, разделенных "," </returns>
        public static string ConvertMaskBitToString(byte[] data, int countByte)
        {
            string str = "";
            int n = 1;
            foreach (byte b in data)
            {
                // n numbers bits across the whole mask from 1, so bit i of byte k is position
                // k*8+i+1, and positions past countByte are skipped. Example: {0x05, 0x01} with
                // countByte 16 gives "1,3,9".
                for (int i = 0; i <= 7; i++)
                {

                    if (n <= countByte)
                    {
                        if (BitOperation.GetValueFromByte(b, i, 1) == 1)
                        {

                            str += n.ToString() + ",";
                        }
                    }
                    n++;
                }
            }
            if (str.Length == 0) return "";
            // Drops the trailing comma that the loop leaves.
            return str.Remove(str.Length - 1, 1);
        }
    }
}
