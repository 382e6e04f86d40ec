/*
 * Describes one field of a settings section by element type, index, shift and text. GetText
 * converts the given bytes through Func.AsciiArrayToString and ignores the instance's own values.
 */
using System;

namespace libObjects
{
    public class SectionField
    {

        public enTypeEllement TypeEllement { get; set; }

        public int Index { get; set; }

        public int Shift { get; set; }

        public string Text { get; set; }

        public string GetText(byte[] arr)
        {
            return Func.AsciiArrayToString(arr);
        }

        public enum enTypeEllement
        {
            // Ничего
            None = 0,
            // Радиоустройство
            RR = 1,
            // Зона
            Zone = 2,
            // Идентификатор
            Identificator = 3,
            // Сценарий
            Script = 4,
            // Реле
            Rele = 5,
        }
    }
}
