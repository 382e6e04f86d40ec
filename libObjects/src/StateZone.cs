/*
 * Decodes one zone's 4-byte state word into flags and turns them into Russian report lines.
 * StatePribor creates one object per zone whose mask bit is set, passes it the shared display mask
 * and the zone count, and fills ListDevices with the devices that belong to it. The zone whose
 * number equals the zone count is treated as the notification zone. It gets a different heading
 * and shows a different subset of lines.
 */
namespace libObjects
{
    public class StateZone
    {
        private byte[] data;
        private byte[] mask;
        int countZones;
        /// <summary>
        /// Filled by StatePribor after construction with the devices whose NumberZone equals
        /// Number; empty until then.
        /// </summary>
        public System.Collections.Generic.List<StateDevice> ListDevices { get; set; }

        public int Number { get; set; }

        public bool Test { get; set; }

        public EnOnOff State { get; set; }

        public bool DeviceOn { get; set; }

        public bool Fault { get; set; }

        public bool BatteryDead1 { get; set; }

        public bool BatteryDead2 { get; set; }

        public bool FaultRR { get; set; }

        public bool Dusting { get; set; }

        public bool IsConnected { get; set; }

        public bool BodyOpen { get; set; }

        public bool ActionEvent { get; set; }

        public bool Attention { get; set; }

        public bool Alarm { get; set; }

        public bool Fire { get; set; }

        public bool Silent { get; set; }

        /// <summary>
        /// number starts at 1, and countzone decides which zone is the notification zone.
        /// </summary>
        public StateZone(int number, byte[] _data, byte[] _mask, int countzone)
        {
            ListDevices = new System.Collections.Generic.List<StateDevice>();
            this.Number = number;
            this.mask = _mask;
            this.data = _data;
            this.countZones = countzone;
            ParseData();
        }

        private void ParseData()
        {
            // The record must be exactly 4 bytes; null or any other length throws before any flag
            // is set. Bit 14 and bits 16–31 are not read.
            if (data == null || data.Length != 4) throw new System.Exception("ParseDataВ состоянии зоны ожидается массив в 4 байта и более");
            System.Collections.BitArray bitState = new System.Collections.BitArray(data);
            System.Collections.BitArray bitMask = new System.Collections.BitArray(mask);
            Test = bitState.Get(0);
            State = bitState.Get(1) ? EnOnOff.On : EnOnOff.Off;
            DeviceOn = bitState.Get(2);
            Fault = bitState.Get(3);
            BatteryDead1 = bitState.Get(4);
            BatteryDead2 = bitState.Get(5);
            Dusting = bitState.Get(6);
            FaultRR = bitState.Get(7);
            IsConnected = bitState.Get(8);
            BodyOpen = bitState.Get(9);
            ActionEvent = bitState.Get(10);
            Attention = bitState.Get(11);
            Alarm = bitState.Get(12);
            Fire = bitState.Get(13);
            Silent = bitState.Get(15);
        }

        public string GetStateText(bool isExpanded)
        {
            string str = "";
            System.Collections.BitArray state = new System.Collections.BitArray(data);
            System.Collections.BitArray bitMask = new System.Collections.BitArray(mask);

            // Example: with 4 zones, zone 4 is headed "Зона оповещения", and zones 1–3 are headed
            // "Зона №1", "Зона №2" and "Зона №3".
            bool isNotificationZone = Number == countZones;

            if (isExpanded)
            {
                str = str + "\n";
                str = str + "Зона " + (!isNotificationZone ? "№" + Number.ToString() : "оповещения") + "\n";
                // The description comes from the configured zone whose NummLine equals Number;
                // without a match, the line is left out. The two branches differ only in a space
                // before the heading's newline.
                Zone zone = StaticData.Pribor.Zones.Find(x => x.NummLine == Number);
                if (zone != null)
                {
                    str = str + "Описание: " + zone.NameZone + "\n";
                }
            }
            else
            {
                str = str + "\n";
                str = str + "Зона " + (!isNotificationZone ? "№" + Number.ToString() : "оповещения") + " \n";
                Zone zone = StaticData.Pribor.Zones.Find(x => x.NummLine == Number);
                if (zone != null)
                {
                    str = str + "Описание: " + zone.NameZone + "\n";
                }
            }
            // This line uses & with isNotificationZone, so it appears only for the notification
            // zone. Lines with && !isNotificationZone appear only for ordinary zones. The battery,
            // connection, RR and activation lines appear for both.
            if (StatePribor.IsShow(bitMask.Get(3), isExpanded, !Fault) & isNotificationZone)
            {
                str = str + "Неисправность (прочая) - " + (Fault ? "Есть" : "Нет") + "\n";
            }
            // Passing false makes the guard state show whenever mask bit 1 is set, in collapsed
            // reports too.
            if (StatePribor.IsShow(bitMask.Get(1), isExpanded, false) && !isNotificationZone) str = str + "Состояние охраны - " + (State == EnOnOff.On ? "Взят" : "Снят") + "\n";
            if (StatePribor.IsShow(bitMask.Get(4), isExpanded, !BatteryDead1))
            {
                str = str + "Разряд основной батареи / Неиспр. ист. питания РУ зоны - " + (BatteryDead1 ? "Неисправность" : "Норма") + "\n";
            }
            if (StatePribor.IsShow(bitMask.Get(5), isExpanded, !BatteryDead2))
            {
                str = str + "Разряд/отсут. резервной батареи / Откл. ист. питания РУ зоны - " + (BatteryDead2 ? "Неисправность" : "Норма") + "\n";
            }
            // Like the other lines, in a collapsed report this one shows only when its bit is set,
            // and then it reads "Есть".
            if (StatePribor.IsShow(bitMask.Get(8), isExpanded, !IsConnected))
            {
                str = str + "Потеря связи с РУ зоны - " + (IsConnected ? "Есть" : "Нет") + "\n";
            }
            if (StatePribor.IsShow(bitMask.Get(7), isExpanded, !FaultRR))
            {
                str = str + "Неисправность РУ зоны - " + (FaultRR ? "Есть" : "Нет") + "\n";
            }
            if (StatePribor.IsShow(bitMask.Get(9), isExpanded, !BodyOpen) && !isNotificationZone)
            {
                str = str + "Вскрытие РУ - " + (BodyOpen ? "Неисправность" : "Норма") + "\n";
            }
            if (StatePribor.IsShow(bitMask.Get(6), isExpanded, !Dusting) && !isNotificationZone)
            {
                str = str + "Запыление - " + (Dusting ? "Неисправность" : "Норма") + "\n";
            }
            if (StatePribor.IsShow(bitMask.Get(10), isExpanded, !ActionEvent))
            {
                str = str + "Сработка - " + (ActionEvent ? "Есть" : "Нет") + "\n";
            }
            if (StatePribor.IsShow(bitMask.Get(11), isExpanded, !Attention) && !isNotificationZone)
            {
                str = str + "Внимание - " + (Attention ? "Есть" : "Нет") + "\n";
            }
            if (StatePribor.IsShow(bitMask.Get(12), isExpanded, !Alarm) && !isNotificationZone)
            {
                str = str + "Тревога - " + (Alarm ? "Есть" : "Нет") + "\n";
            }
            if (StatePribor.IsShow(bitMask.Get(13), isExpanded, !Fire) && !isNotificationZone)
            {
                str = str + "Пожар - " + (Fire ? "Есть" : "Нет") + "\n";
            }
            // Bit 15 is shown as "Вкл" or "Выкл". The returned text starts with a blank line,
            // which separates zones in the report.
            if (StatePribor.IsShow(bitMask.Get(15), isExpanded, !Silent) && !isNotificationZone)
            {
                str = str + "Тихая тревога - " + (Silent ? "Вкл" : "Выкл") + "\n";
            }

            return str;
        }
    }
}
