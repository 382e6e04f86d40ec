/*
 * Holds the panel's fault flags, decoded from a 4-byte state word, and turns them into Russian
 * report lines. Each line is gated by the matching bit of a 4-byte mask through
 * StatePribor.IsShow. Panel lines come first and fall back to "НОРМА" when none is shown. A second
 * block for the УРС is added only when StaticData.Pribor.V2020TypeMaster is 6. The nested
 * StaticProcedures class labels a mask word and a communicator-interface word as one
 * semicolon-separated string.
 */
namespace libObjects
{
    public class StateFaultPribor
    {
        /// <summary>
        /// Raw state word and display mask. Both are read as bit sets in which bit 0 is the lowest
        /// bit of byte 0.
        /// </summary>
        private byte[] data;
        private byte[] mask;
        public bool PriborOff { get; set; }

        public bool FaultPowerIEUrs { get; set; }

        public bool FaultPowerIn1 { get; set; }

        public bool FaultPowerIn2 { get; set; }

        public bool FaultPowerIE1 { get; set; }

        public bool FaultPowerIE2 { get; set; }

        public bool FaultPowerInUrs1 { get; set; }

        public bool BodyOpen { get; set; }

        public bool FaultLightNotification { get; set; }

        public bool FaultSoundNotification { get; set; }

        public bool FaultPowerInUrs2 { get; set; }

        public bool RePowerKZ { get; set; }

        public bool FaultRS485_2 { get; set; }

        public bool FaultRipUrs { get; set; }

        public bool FaultRS485_1 { get; set; }

        public bool FaultTM { get; set; }

        public bool BodyOpenUrs { get; set; }

        public bool FaultControlLineIE1 { get; set; }

        public bool FaultControlLineIE2 { get; set; }

        public bool FaultRadioConnect { get; set; }

        /// <summary>
        /// The flags are decoded once, here. The mask is kept as given and turned into bits again
        /// on each GetStateText call.
        /// </summary>
        public StateFaultPribor(byte[] _data, byte[] _mask)
        {
            this.mask = _mask;
            this.data = _data;
            ParseData();
        }

        /// <summary>
        /// Bit i of the word sets one flag. Bit 13 and bits 21–31 are not read. A data array
        /// shorter than 3 bytes throws once Get reaches past its length.
        /// </summary>
        private void ParseData()
        {
            System.Collections.BitArray state = new System.Collections.BitArray(data);
            PriborOff = state.Get(0);
            FaultPowerIEUrs = state.Get(1);
            FaultPowerIn1 = state.Get(2);
            FaultPowerIn2 = state.Get(3);
            FaultPowerIE1 = state.Get(4);
            FaultPowerIE2 = state.Get(5);
            FaultPowerInUrs1 = state.Get(6);
            BodyOpen = state.Get(7);
            FaultLightNotification = state.Get(8);
            FaultSoundNotification = state.Get(9);
            FaultPowerInUrs2 = state.Get(10);
            RePowerKZ = state.Get(11);
            FaultRS485_2 = state.Get(12);
            FaultRipUrs = state.Get(14);
            FaultRS485_1 = state.Get(15);
            FaultTM = state.Get(16);
            BodyOpenUrs = state.Get(17);
            FaultControlLineIE1 = state.Get(18);
            FaultControlLineIE2 = state.Get(19);
            FaultRadioConnect = state.Get(20);
        }

        public string GetStateText(bool isExpanded)
        {
            System.Collections.BitArray bitMask = new System.Collections.BitArray(mask);

            string str = "";
            // The flag bit and the mask bit that gates it always share the same index, here bit 2
            // for power input 1.
            if (StatePribor.IsShow(bitMask.Get(2), isExpanded, !FaultPowerIn1))
            {
                str = str + "Ввод питания1 прибора - " + (FaultPowerIn1 ? "Неисправность" : "Норма") + "\n";
            }
            if (StatePribor.IsShow(bitMask.Get(3), isExpanded, !FaultPowerIn2))
            {
                str = str + "Ввод питания2 прибора - " + (FaultPowerIn2 ? "Неисправность" : "Норма") + "\n";
            }
            if (StatePribor.IsShow(bitMask.Get(4), isExpanded, !FaultPowerIE1))
            {
                str = str + "ИЭ1 прибора - " + (FaultPowerIE1 ? "Неисправность" : "Норма") + "\n";
            }
            if (StatePribor.IsShow(bitMask.Get(5), isExpanded, !FaultPowerIE2))
            {
                str = str + "ИЭ2 прибора - " + (FaultPowerIE2 ? "Неисправность" : "Норма") + "\n";
            }
            if (StatePribor.IsShow(bitMask.Get(18), isExpanded, !FaultControlLineIE1))
            {
                str = str + "Линия контроля ИЭ1 прибора - " + (FaultControlLineIE1 ? "Неисправность" : "Норма") + "\n";
            }
            if (StatePribor.IsShow(bitMask.Get(19), isExpanded, !FaultControlLineIE2))
            {
                str = str + "Линия контроля ИЭ2 прибора - " + (FaultControlLineIE2 ? "Неисправность" : "Норма") + "\n";
            }
            if (StatePribor.IsShow(bitMask.Get(7), isExpanded, !BodyOpen))
            {
                str = str + "Вскрытие корпуса - " + (BodyOpen ? "Неисправность" : "Норма") + "\n";
            }
            if (StatePribor.IsShow(bitMask.Get(8), isExpanded, !FaultLightNotification))
            {
                str = str + "Проводной световой оповещатель - " + (FaultLightNotification ? "Неисправность" : "Норма") + "\n";
            }
            if (StatePribor.IsShow(bitMask.Get(9), isExpanded, !FaultSoundNotification))
            {
                str = str + "Проводной звуковой оповещатель - " + (FaultSoundNotification ? "Неисправность" : "Норма") + "\n";
            }
            if (StatePribor.IsShow(bitMask.Get(11), isExpanded, !RePowerKZ))
            {
                str = str + "КЗ/Перегрузка по выходу +ЗВУК/ЛАМПА - " + (RePowerKZ ? "Неисправность" : "Норма") + "\n";
            }
            if (StatePribor.IsShow(bitMask.Get(15), isExpanded, !FaultRS485_1))
            {
                str = str + "Связь по RS-485 линии1 - " + (FaultRS485_1 ? "Неисправность" : "Норма") + "\n";
            }
            if (StatePribor.IsShow(bitMask.Get(12), isExpanded, !FaultRS485_2))
            {
                str = str + "Связь по RS-485 линии2 - " + (FaultRS485_2 ? "Неисправность" : "Норма") + "\n";
            }
            if (StatePribor.IsShow(bitMask.Get(16), isExpanded, !FaultTM))
            {
                str = str + "Линия ТМ - " + (FaultTM ? "Неисправность" : "Норма") + "\n";
            }
            // Example: a collapsed report with mask bits 2 and 3 set and neither flag set hides
            // both lines, so str is empty and becomes "НОРМА". The test uses Trim, so text that is
            // only whitespace also counts as empty.
            if (str.Trim().Length == 0)
            {
                str = "НОРМА\n";
            }

            // The УРС block uses bits 1, 6, 10, 14 and 17 of the same mask and state, and has its
            // own "НОРМА" fallback.
            if (StaticData.Pribor.V2020TypeMaster == 6)
            {
                // The heading is added even when every УРС line is hidden, because the fallback
                // then writes "НОРМА" under it.
                str = str + "\nНеисправности УРС: \n";
                string strurs = "";
                if (StatePribor.IsShow(bitMask.Get(1), isExpanded, !FaultPowerIEUrs))
                {
                    strurs = strurs + "ИЭ УРС - " + (FaultPowerIEUrs ? "Неисправность" : "Норма") + "\n";
                }
                if (StatePribor.IsShow(bitMask.Get(6), isExpanded, !FaultPowerInUrs1))
                {
                    strurs = strurs + "Ввод питания1 УРС - " + (FaultPowerInUrs1 ? "Неисправность" : "Норма") + "\n";
                }
                if (StatePribor.IsShow(bitMask.Get(10), isExpanded, !FaultPowerInUrs2))
                {
                    strurs = strurs + "Ввод питания2 УРС - " + (FaultPowerInUrs2 ? "Неисправность" : "Норма") + "\n";
                }
                if (StatePribor.IsShow(bitMask.Get(14), isExpanded, !FaultRipUrs))
                {
                    strurs = strurs + "Линия контроля ИЭ УРС - " + (FaultRipUrs ? "Неисправность" : "Норма") + "\n";
                }
                if (StatePribor.IsShow(bitMask.Get(17), isExpanded, !BodyOpenUrs))
                {
                    strurs = strurs + "Вскрытие корпуса УРС - " + (BodyOpenUrs ? "Неисправность" : "Норма") + "\n";
                }
                if (strurs.Trim().Length == 0)
                {
                    strurs = "НОРМА\n";
                }
                str = str + strurs;
            }

            return str;
        }

        public static class StaticProcedures
        {
            /// <summary>
            /// Adds a label ending in "; " for each known set bit of state. The result keeps its
            /// final separator and is empty when no known bit is set; bits 13–15 and 21–31 have no
            /// label. Bit 18 adds the set bits 0–3 of the second word in brackets. Example: state
            /// 262145 (bits 0 and 18) with interface word 5 (bits 0 and 2) gives "Прибор выключен;
            /// Коммуникатор (Sim1, Ethernet); ".
            /// </summary>
            public static string GetMaskStateString(int state, int maskInterficeKommunicator)
            {
                string str = "";

                System.Collections.BitArray lMask = new System.Collections.BitArray(new int[] { state });
                if (lMask.Get(0)) str = str + "Прибор выключен; ";
                if (lMask.Get(1)) str = str + "Питания прибора; ";
                if (lMask.Get(2)) str = str + "Ввода питания1; ";
                if (lMask.Get(3)) str = str + "Ввода питания2; ";
                if (lMask.Get(4)) str = str + "РИП; ";
                if (lMask.Get(5)) str = str + "Нет сети 220; ";
                if (lMask.Get(6)) str = str + "АБ; ";
                if (lMask.Get(7)) str = str + "Вскрытие корпуса; ";
                if (lMask.Get(8)) str = str + "Проводного светового оповещателя; ";
                if (lMask.Get(9)) str = str + "Проводного звукового оповещателя; ";
                if (lMask.Get(10)) str = str + "Проводного табло Выход; ";
                if (lMask.Get(11)) str = str + "КЗ/Перегрузка по выходу +ЗВУК/ЛАМПА; ";
                if (lMask.Get(12)) str = str + "Потеря связи (RS-485); ";
                if (lMask.Get(16)) str = str + "СЛ4 (ТМ); ";
                if (lMask.Get(17)) str = str + "Дистанционный пуск; ";
                if (lMask.Get(18))
                {
                    string s = "";
                    // A BitArray over one int covers its bits 0–31, lowest bit first.
                    System.Collections.BitArray maskInterface = new System.Collections.BitArray(new int[] { maskInterficeKommunicator });
                    if (maskInterface.Get(0)) s += "Sim1, ";
                    if (maskInterface.Get(1)) s += "Sim2, ";
                    if (maskInterface.Get(2)) s += "Ethernet, ";
                    if (maskInterface.Get(3)) s += "WiFi, ";
                    if (s.Length != 0)
                    {
                        // Drops the last ", " so the names end without a trailing comma. With no
                        // interface bit set, the label is written without brackets.
                        s = s.Remove(s.Length - 2);
                        str = str + "Коммуникатор (" + s + "); ";
                    }
                    else
                    {
                        str = str + "Коммуникатор; ";
                    }
                }
                if (lMask.Get(19)) str = str + "Замок; ";
                if (lMask.Get(20)) str = str + "Радиосвязь; ";

                return str;
            }
        }
    }
}
