/*
 * One event of the panel's journal, decoded from its record, and the filter the journal screens
 * apply to a list of them. A record is Length (21) bytes:
 *   0..3   Number        event number, int32 little-endian; numbers run from 1 up, 0 or less is
 *                        no event (the journal info reply is a record whose Number is the newest
 *                        event number, 0 when the journal is empty)
 *   4..9   time          seconds, minutes, hours, day, month, year - 2000 (the order of TIME_SET)
 *   10     event code    EnEvent
 *   11     source type   SectionField.enTypeEllement
 *   12     source value  number of the source, from 1
 *   13..20 zone mask     bit i (byte i / 8, bit i % 8) set for zone i + 1
 * Shorter data are read as if padded with zeros. A record whose time is not a date has Error set.
 */
using LibrarySYRETIA.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace libObjects
{
    public class JournalItem
    {
        public const int Length = 21;

        public enum EnTypeEvent { Norma, Fault, Alarm, Action, Neutral }

        public enum EnEvent
        {
            [Description("Взятие на охрану")]
            Arm = 1,
            [Description("Снятие с охраны")]
            Disarm = 2,
            [Description("Пуск оповещения")]
            NotificationStart = 3,
            [Description("Тревога")]
            Alarm = 4,
            [Description("Пожар")]
            Fire = 5,
            [Description("Внимание")]
            Attention = 6,
            [Description("Неисправность")]
            Fault = 7,
            [Description("Норма")]
            Norma = 8,
            [Description("Разряд батареи")]
            Battery = 9,
            [Description("Потеря связи")]
            LostLink = 10,
            [Description("Вскрытие корпуса")]
            Tamper = 11,
            [Description("Остановка оповещения")]
            NotificationStop = 12,
            [Description("Включение прибора")]
            PowerOn = 13,
            [Description("Изменение конфигурации")]
            Config = 14,
            [Description("Установка времени")]
            SetTime = 15,
        }

        /// <summary>
        /// What the journal screens show: Time within dateLeft..dateRight (when dateRight is set),
        /// a type whose flag is on, and a zone whose bit is set in MaskZone or a radio device whose
        /// bit is set in MaskDevice (bit i for number i + 1). An event that names neither a zone nor
        /// a radio device passes on its type alone.
        /// </summary>
        public class TransportFilter
        {
            public bool Norma;
            public bool Fault;
            public bool Alarm;
            public bool Action;
            public bool Neutral;
            public byte[] MaskZone = new byte[8];
            public byte[] MaskDevice = new byte[8];
            public DateTime dateLeft;
            public DateTime dateRight;
        }

        public int Number { get; private set; }

        public DateTime Time { get; private set; }

        public int Event { get; private set; }

        public SectionField.enTypeEllement SourceCodeType { get; private set; }

        public int SourceCodeValue { get; private set; }

        public byte[] MaskZone { get; private set; }

        public EnTypeEvent TypeEvent { get; private set; }

        public bool Error { get; private set; }

        /// <summary>
        /// Set by FilterList: whether the last filter passed this event.
        /// </summary>
        public bool Visible { get; private set; }

        public JournalItem(byte[] data)
        {
            byte[] record = new byte[Length];
            Array.Copy(data, record, Math.Min(data.Length, Length));
            Number = BitConverter.ToInt32(record, 0);
            bool error;
            Time = GetTime(record, 4, out error);
            Error = error;
            Event = record[10];
            SourceCodeType = (SectionField.enTypeEllement)record[11];
            SourceCodeValue = record[12];
            MaskZone = new byte[8];
            Array.Copy(record, 13, MaskZone, 0, 8);
            TypeEvent = GetTypeEvent((EnEvent)Event);
        }

        /// <summary>
        /// Reads seconds, minutes, hours, day, month and year - 2000 from data at offset; error is
        /// set, and DateTime.MinValue given, when they are not a date.
        /// </summary>
        public static DateTime GetTime(byte[] data, int offset, out bool error)
        {
            try
            {
                error = false;
                return new DateTime(2000 + data[offset + 5], data[offset + 4], data[offset + 3],
                    data[offset + 2], data[offset + 1], data[offset]);
            }
            catch (ArgumentOutOfRangeException)
            {
                error = true;
                return DateTime.MinValue;
            }
        }

        private static EnTypeEvent GetTypeEvent(EnEvent ev)
        {
            switch (ev)
            {
                case EnEvent.Arm:
                case EnEvent.Disarm:
                case EnEvent.Norma:
                    return EnTypeEvent.Norma;
                case EnEvent.Fault:
                case EnEvent.Battery:
                case EnEvent.LostLink:
                case EnEvent.Tamper:
                    return EnTypeEvent.Fault;
                case EnEvent.NotificationStart:
                case EnEvent.Alarm:
                case EnEvent.Fire:
                case EnEvent.Attention:
                case EnEvent.NotificationStop:
                    return EnTypeEvent.Alarm;
                case EnEvent.Config:
                case EnEvent.SetTime:
                    return EnTypeEvent.Action;
                default:
                    return EnTypeEvent.Neutral;
            }
        }

        public DateTime getDateTime()
        {
            return Time;
        }

        public string GetDisplayTime()
        {
            return Error ? "---" : Time.ToString("dd.MM.yyyy HH:mm:ss");
        }

        /// <summary>
        /// Event text, then its source and zones, e.g. "Тревога: радиоустройство №5; зона №3".
        /// </summary>
        public string GetDisplayEvent()
        {
            string text = Enum.IsDefined(typeof(EnEvent), Event) ? ((EnEvent)Event).GetDescription() : "Событие " + Event;
            List<string> parts = new List<string>();
            switch (SourceCodeType)
            {
                case SectionField.enTypeEllement.RR:
                    parts.Add("радиоустройство №" + SourceCodeValue);
                    break;
                case SectionField.enTypeEllement.Zone:
                    parts.Add("зона №" + SourceCodeValue);
                    break;
                case SectionField.enTypeEllement.Identificator:
                    parts.Add("идентификатор №" + SourceCodeValue);
                    break;
                case SectionField.enTypeEllement.Script:
                    parts.Add("сценарий №" + SourceCodeValue);
                    break;
                case SectionField.enTypeEllement.Rele:
                    parts.Add("реле №" + SourceCodeValue);
                    break;
            }
            string zones = ArrayOperation.ConvertMaskBitToString(MaskZone, MaskZone.Length * 8);
            if (zones != "")
                parts.Add((zones.Contains(",") ? "зоны №" : "зона №") + zones.Replace(",", ", "));
            return parts.Count == 0 ? text : text + ": " + string.Join("; ", parts);
        }

        public bool Filter(TransportFilter filter)
        {
            if (Error)
                return false;
            if (filter.dateRight != default(DateTime) && (Time < filter.dateLeft || Time > filter.dateRight))
                return false;
            bool type;
            switch (TypeEvent)
            {
                case EnTypeEvent.Norma:
                    type = filter.Norma;
                    break;
                case EnTypeEvent.Fault:
                    type = filter.Fault;
                    break;
                case EnTypeEvent.Alarm:
                    type = filter.Alarm;
                    break;
                case EnTypeEvent.Action:
                    type = filter.Action;
                    break;
                default:
                    type = filter.Neutral;
                    break;
            }
            if (!type)
                return false;
            bool isZone = !ArrayOperation.IsZeroArray(MaskZone);
            bool isDevice = SourceCodeType == SectionField.enTypeEllement.RR && SourceCodeValue > 0;
            if (!isZone && !isDevice)
                return true;
            for (int i = 0; i < 8; i++)
                if ((MaskZone[i] & filter.MaskZone[i]) != 0)
                    return true;
            return isDevice && BitOperation.GetValueFromByte(filter.MaskDevice[(SourceCodeValue - 1) / 8], (SourceCodeValue - 1) % 8, 1) == 1;
        }

        /// <summary>
        /// Marks each item with the filter's verdict and gives back the whole list.
        /// </summary>
        public static List<JournalItem> FilterList(List<JournalItem> list, TransportFilter filter)
        {
            foreach (JournalItem item in list)
                item.Visible = item.Filter(filter);
            return list;
        }

        public static List<JournalItem> GetVisibleItems(List<JournalItem> list)
        {
            return list.Where(x => x.Visible).ToList();
        }

        public static int CountVisibleFilterItems(List<JournalItem> list)
        {
            return list.Count(x => x.Visible);
        }
    }
}
