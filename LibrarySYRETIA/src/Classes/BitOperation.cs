/*
 * Bit helpers that work on int values and truncate results to a byte: set one bit, read a shifted
 * and masked field, and build a byte mask from a list of bit values.
 */
#region Using Directives


#endregion

namespace LibrarySYRETIA.Classes
{
    /// <summary>
    /// Побитовая работа с байтами.
    /// </summary>
    public class BitOperation
    {
        

        /// <summary>
        /// Изменяет було на byte.
        /// </summary>
        /// <param name="b">byte куда засиысывается.</param>
        /// <param name="value">Присваемое значение</param>
        /// <param name="pos">От 0 до 7.</param>
        /// <returns></returns>
        public static byte SetValueToByte(int b, int value, int pos)
        {
            // A negative value is treated as 0. The bit at pos is cleared, then value shifted to
            // pos is added, so b=10, value 1, pos 0 gives 11.
            if (value < 0) value = 0;
            b = b & ~(1 << pos);//Или устанавливаем бит в 0
            b = b + (value << pos);//В указанном месте вставляем новый бит
            return (byte)b;
        }

        /// <summary>
        /// Получает значение заданного бита или группы бит.
        /// </summary>
        /// <param name="b">byte</param>
        /// <param name="shiftCountBit">Количество битов на сколько надо сдвинуть.
        /// от 0 до 7.</param>
        /// <param name="mask">Маска для получения нужного бита или группы бит.</param>
        /// <returns></returns>
        public static int GetValueFromByte(int b, int shiftCountBit, int mask)
        {
            // Shifts first, then masks: b=12 (1100), shift 2, mask 3 gives 3.
            return (b >> shiftCountBit) & mask;
        }

        /// <summary>
        /// Создает маску в соответствии со входными параметрами. Кол-во битов устанавливается 1, остальные 0.
        /// </summary>
        /// <param name="arr">Биты маски. Например 101000 для (1, 0, 1) (начинается со справа).</param>
        /// <returns></returns>
        public static byte CreateMaskPobitno(params int[] arr)
        {
            byte mask = 0;
            for (int i = 0; i < arr.Length; i++)
                mask = SetValueToByte(mask, arr[i], i);
            return mask;
        }
    }
}
