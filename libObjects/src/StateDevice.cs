/*
 * Decodes one radio device's 4-byte status record into flags, a zone number and a type code, and
 * renders them as text filtered by a per-bit display mask. The constructor stores the record, the
 * mask and the zone count, then calls ParseData at once, so every property is filled before the
 * object is returned. Both text methods read mask bits at the same positions as the status bits.
 * They pass each one to StatePribor.IsShow together with the expanded flag and the negated state,
 * and they suppress zone-alarm lines when the device sits in the last zone. The nested helper
 * turns a whole status word into a semicolon-separated list.
 */
using LibrarySYRETIA.Classes;
using static libObjects.RDevice;
using System;
using System.Collections;
using System.Collections.Generic;

namespace libObjects
{
    public class StateDevice
    {
        // поле данных
        private byte[] data;
        /// <summary>
        /// Display mask read as a BitArray whose bit N matches status bit N. It must hold at least
        /// 2 bytes, or Get(8) and above throw ArgumentOutOfRangeException; a null mask throws when
        /// either text method builds the BitArray.
        /// </summary>
        private byte[] mask;
        /// <summary>
        /// Zone count. A device whose NumberZone equals it is treated as the last zone, which hides
        /// the dusting, trigger, attention, alarm, fire and silent-alarm lines.
        /// </summary>
        private int countZones;

        // Список разбитых зон по 16 канала
        public List<StateZone> ListZones { get; set; }

        // Номер радиоустрйоства
        public int Number { get; set; }
        // Номер зоны
        public int NumberZone { get; set; }
        // Тип Радиоустройства
        public int Type { get; set; }

        #region Состояния радиоустройства

        // Тест
        public bool Test { get; set; }
        // состояние // бит 1	Взят/Снят с охраны
        public EnOnOff State { get; set; }
        // включение // бит 2	Включен РУ
        public bool DeviceOn { get; set; }
        // неиспр.	// бит 3	Неисправность
        public bool Fault { get; set; }
        // разряд
        public bool FaultRR { get; set; }

        // Разряд основной батареи / Неиспр. ист. питания
        public bool BatteryDead1 { get; set; }

        // Разряд/отсут. резервной батареи / Откл. ист. питания
        public bool BatteryDead2 { get; set; }

        // Запыление
        public bool Dusting { get; set; }

        // Связь
        public bool IsConnected { get; set; }
        // Вскрытие
        public bool BodyOpen { get; set; }

        // Сработка
        public bool ActionEvent { get; set; }

        // Тревога
        public bool Alarm { get; set; }
        // Пожар
        public bool Fire { get; set; }

        // Пожар2
        public bool Fire2 { get; set; }

        // Внимание 
        public bool Attention { get; set; }
        // Тихая тревога
        public bool Silent { get; set; }

        // Отрыв от стены
        public bool BreakWall { get; set; }

        #endregion

        // Конструктор
        public StateDevice(int number, byte[] _data, byte[] _mask, int countzone)
        {
            ListZones = new List<StateZone>();

            Number = number;
            data = _data;
            mask = _mask;
            countZones = countzone;

            // Parsing runs inside the constructor, so a null or wrong-length record makes
            // construction itself throw.
            ParseData();
        }

        // Разбор пары байт состояния
        public void ParseData()
        {
            // The record must be exactly 4 bytes: bytes 0 and 1 carry the flag bits, byte 2 the
            // zone and byte 3 the type. Null and any other length are rejected before indexing, so
            // bytes 2 and 3 are read without further bounds checks.
            if (data == null || data.Length != 4)
            {
                throw new Exception("ParseDataВ состоянии АЭ ожидается массив в 4 байта и более");
            }

            // The zone number comes from byte 2 through Func.getIntFromByte with arguments 2 and
            // 63; no flags are taken from byte 2.
            NumberZone = Func.getIntFromByte(data[2], 2, 63);
            // Type keeps the whole of byte 3. isExist and the text methods compare it with 0, 0x7F
            // and 0xFF.
            Type = data[3];

            // BitArray numbers bits from the least significant bit of byte 0, so indices 0–7 are
            // byte 0 and 8–15 are byte 1; bytes 2 and 3 fall at 16–31 and are not read as flags.
            // Example: data[0] = 0x06 and data[1] = 0x10 give State Off, DeviceOn true and Alarm
            // true.
            BitArray bitArray = new BitArray(data);

            Test = bitArray.Get(0);
            // A set bit 1 maps to Off and a clear bit to On, so the enum value is the reverse
            // of the raw bit.
            State = bitArray.Get(1) ? EnOnOff.Off : EnOnOff.On;
            DeviceOn = bitArray.Get(2);
            Fault = bitArray.Get(3);
            BatteryDead1 = bitArray.Get(4);
            BatteryDead2 = bitArray.Get(5);
            Dusting = bitArray.Get(6);
            FaultRR = bitArray.Get(7);
            IsConnected = bitArray.Get(8);
            BodyOpen = bitArray.Get(9);
            ActionEvent = bitArray.Get(10);
            Attention = bitArray.Get(11);
            Alarm = bitArray.Get(12);
            Fire = bitArray.Get(13);
            BreakWall = bitArray.Get(14);
            Silent = bitArray.Get(15);
        }

        // Существует ли запись
        public bool isExist()
        {
            // A record counts as absent when its type byte is 0 or 0x7F; every other value,
            // including 0xFF, counts as present.
            return !(Type == 0 || Type == 0x7F);
        }

        // Отображение состояния радиоустройства
        // Для расширенного просмотра дополнительные настройки выводяться всегда
        public string GetStateTextExpand(bool isExpanded)
        {
            // Устройства не существует, то строка пустая
            if (Type == 0xFF)
            {
                return "";
            }

            string retString = "";

            retString += "\n";

            // The mask is indexed like the status bits, so mask bit 4 governs the BatteryDead1
            // line, bit 9 the BodyOpen line and so on.
            BitArray nastrmask = new BitArray(mask);

            // Example: with NumberZone 8 and countZones 8, the dusting, trigger, alarm and fire
            // lines below are skipped whatever the mask or the state says.
            bool isLastZone = (NumberZone == countZones);

            // Casting Type to EnTypeDevice accepts any byte, including values with no named
            // member; the displayed name comes from StaticDevice.ConvertTypeToName.
            retString += "Радиоканальное Устройство №" + Number.ToString() + " [" + StaticDevice.ConvertTypeToName((EnTypeDevice)Type) + "]\n";
            retString += "Зона №" + NumberZone.ToString() + "\n";

            // Each line is added only when StatePribor.IsShow accepts the mask bit, the expanded
            // flag and the negated flag, so the third argument is true when that condition is
            // normal.
            if (StatePribor.IsShow(nastrmask.Get(4), isExpanded, !BatteryDead1))
            {
                retString += "Разряд основной батареи / Неиспр. ист. питания - " + (BatteryDead1 ? "Неисправность" : "Норма") + "\n";
            }

            if (StatePribor.IsShow(nastrmask.Get(5), isExpanded, !BatteryDead2))
            {
                retString += "Разряд/отсут. резервной батареи / Откл. ист. питания - " + (BatteryDead2 ? "Неисправность" : "Норма") + "\n";
            }

            if (StatePribor.IsShow(nastrmask.Get(8), isExpanded, !IsConnected))
            {
                retString += "Потеря связи - " + (IsConnected ? "Есть" : "Нет") + "\n";
            }

            if (StatePribor.IsShow(nastrmask.Get(9), isExpanded, !BodyOpen))
            {
                retString += "Вскрытие корпуса - " + (BodyOpen ? "Есть" : "Нет") + "\n";
            }

            if (StatePribor.IsShow(nastrmask.Get(7), isExpanded, !FaultRR))
            {
                retString += "Неисправность - " + (FaultRR ? "Есть" : "Нет") + "\n";
            }

            if (StatePribor.IsShow(nastrmask.Get(6), isExpanded, !Dusting) && !isLastZone)
            {
                retString += "Запыление - " + (Dusting ? "Есть" : "Нет") + "\n";
            }

            if (StatePribor.IsShow(nastrmask.Get(10), isExpanded, !ActionEvent) && !isLastZone)
            {
                retString += "Сработка - " + (ActionEvent ? "Есть" : "Нет") + "\n";
            }

            if (StatePribor.IsShow(nastrmask.Get(12), isExpanded, !Alarm) && !isLastZone)
            {
                retString += "Тревога - " + (Alarm ? "Есть" : "Нет") + "\n";
            }

            // Fire is the only line that also needs mask bit 13 to be set directly, on top of
            // passing IsShow.
            if (nastrmask.Get(13) && StatePribor.IsShow(nastrmask.Get(13), isExpanded, !Fire) && !isLastZone)
            {
                retString += "Пожар - " + (Fire ? "Есть" : "Нет") + "\n";
            }

            if (StatePribor.IsShow(nastrmask.Get(14), isExpanded, !BreakWall))
            {
                retString += "Отрыв от стены / Изъятие из основания - " + (BreakWall ? "Есть" : "Нет") + "\n";
            }

            // The report is framed by a blank line before the header and another after the last
            // state line.
            retString += "\n";

            return retString;
        }

        // Отображение состояния радиоустройства
        public string GetStateText(bool isExpanded)
        {
            // Устройства не существует, то строка пустая
            if (Type == 0xFF)
            {
                return "";
            }

            string retString = "";

            BitArray nastrmask = new BitArray(mask);
            bool isLastZone = (NumberZone == countZones);

            // Есть ли отображать информацию кроме основной
            bool isShowInfo = false;
            // Indent placed in front of the finished line.
            string tab = "     ";

            // Each accepted check appends its label with ", " only when the flag is set, but it
            // sets isShowInfo even when the flag is clear. The result can therefore be a line
            // holding only the device name.
            if (StatePribor.IsShow(nastrmask.Get(10), isExpanded, !ActionEvent) && !isLastZone)
            {
                retString += "" + (ActionEvent ? "Сработка, " : "");
                isShowInfo = true;
            }

            if (StatePribor.IsShow(nastrmask.Get(11), isExpanded, !Attention) && !isLastZone)
            {
                retString += "" + (Attention ? "Внимание, " : "");
                isShowInfo = true;
            }

            if (StatePribor.IsShow(nastrmask.Get(12), isExpanded, !Alarm) && !isLastZone)
            {
                retString += "" + (Alarm ? "Тревога, " : "");
                isShowInfo = true;
            }

            if (StatePribor.IsShow(nastrmask.Get(13), isExpanded, !Fire) && !isLastZone)
            {
                retString += "" + (Fire ? "Пожар, " : "");
                isShowInfo = true;
            }

            if (StatePribor.IsShow(nastrmask.Get(15), isExpanded, !Silent) && !isLastZone)
            {
                retString += "" + (Silent ? "Тихая тревога, " : "");
                isShowInfo = true;
            }

            if (StatePribor.IsShow(nastrmask.Get(9), isExpanded, !BodyOpen))
            {
                retString += "" + (BodyOpen ? "Вскрытие корпуса, " : "");
                isShowInfo = true;
            }

            if (StatePribor.IsShow(nastrmask.Get(3), isExpanded, !Fault))
            {
                retString += "" + (Fault ? "Неисправность, " : "");
                isShowInfo = true;
            }

            // The battery labels end in two spaces instead of ", ", so when one of them comes
            // last, the final trim drops those spaces.
            if (StatePribor.IsShow(nastrmask.Get(4), isExpanded, !BatteryDead1))
            {
                retString += "" + (BatteryDead1 ? "Разряд основной батареи / Неиспр. ист. питания  " : "");
                isShowInfo = true;
            }

            if (StatePribor.IsShow(nastrmask.Get(5), isExpanded, !BatteryDead2))
            {
                retString += "" + (BatteryDead2 ? "Разряд/отсут. резервной батареи / Откл. ист. питания  " : "");
                isShowInfo = true;
            }

            if (StatePribor.IsShow(nastrmask.Get(6), isExpanded, !Dusting) && !isLastZone)
            {
                retString += "" + (Dusting ? "Запыление, " : "");
                isShowInfo = true;
            }

            if (StatePribor.IsShow(nastrmask.Get(7), isExpanded, !FaultRR))
            {
                retString += "" + (FaultRR ? "Неисправность, " : "");
                isShowInfo = true;
            }

            if (StatePribor.IsShow(nastrmask.Get(8), isExpanded, !IsConnected))
            {
                retString += "" + (IsConnected ? "Потеря связи, " : "");
                isShowInfo = true;
            }

            if (StatePribor.IsShow(nastrmask.Get(14), isExpanded, !BreakWall))
            {
                retString += "" + (BreakWall ? "Отрыв от стены / Изъятие из основания, " : "");
                isShowInfo = true;
            }

            // False is passed as the state, so when IsShow accepts, the on/off word is appended
            // whichever way DeviceOn is set.
            if (StatePribor.IsShow(nastrmask.Get(2), isExpanded, false))
            {
                retString += "" + (DeviceOn ? "Включено " : "Отключено ");
                isShowInfo = true;
            }

            // Drops the last two characters, the separator after the final label. An empty string
            // is left alone, because Remove would otherwise get a negative start.
            if (retString.Length > 0)
            {
                retString = retString.Remove(retString.Length - 2, 2);
            }

            // Example: with only Alarm set and passing its check, device 3 yields the indent,
            // "Тревога", then " РУ №3 [" with the type name and "]\n".
            retString += " РУ №" + Number.ToString() + " [" + StaticDevice.ConvertTypeToName((EnTypeDevice)Type) + "]\n";
            retString = tab + retString;

            // When no check passed, the assembled header is discarded and an empty string is
            // returned, so callers can skip the device.
            if (isShowInfo == false)
            {
                retString = "";
            }

            return retString;
        }

        // Статический класс
        public static class StaticProcedures
        {
            // Получение строки состояния прибора
            public static string GetMaskStateString(int state)
            {
                string ret = "";
                // A BitArray over a one-element int array puts bit 0 at the least significant bit
                // of state. Bits 0 to 16 are tested and higher bits are ignored. Example: state
                // 0x1001 gives "Тест; Тревога; ".
                BitArray b = new BitArray(new int[] { state });
                if (b.Get(0x00)) { ret += "Тест; "; }
                if (b.Get(0x01)) { ret += "Взят/Снят с охраны; "; }
                if (b.Get(0x02)) { ret += "Включен РУ; "; }
                if (b.Get(0x03)) { ret += "Неисправность (общая); "; }
                if (b.Get(0x04)) { ret += "Разряд/неиспр. основной батареи; "; }
                if (b.Get(0x05)) { ret += "Разряд/неиспр. резервной батареи; "; }
                if (b.Get(0x06)) { ret += "Запыление; "; }
                if (b.Get(0x07)) { ret += "Неисправность РУ; "; }
                if (b.Get(0x08)) { ret += "Потеря связи с РУ; "; }
                if (b.Get(0x09)) { ret += "Вскрытие РУ; "; }
                if (b.Get(0x0A)) { ret += "Сработка; "; }
                if (b.Get(0x0B)) { ret += "Внимание; "; }
                if (b.Get(0x0C)) { ret += "Тревога; "; }
                if (b.Get(0x0D)) { ret += "Пожар; "; }
                if (b.Get(0x0E)) { ret += "Пожар2; "; }
                if (b.Get(0x0F)) { ret += "Тихая тревога; "; }
                if (b.Get(0x10)) { ret += "Отсутствует внешнее питание РУ; "; }

                // Every label ends with "; ", so a non-empty result always ends that way, and
                // state 0 yields "".
                return ret;
            }
        }
    }
}
