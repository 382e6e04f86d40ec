/*
 * Decodes a modem's status block into its type, versions, eight channel states with fault flags,
 * serial number, operator names, signal levels and SIM balances, then formats them as a multi-line
 * report. The constructor runs ParseData on the main block at once. The Ethernet address strings
 * come from a second buffer, and only through ParseDataTechnoDebug, which must be called
 * separately; otherwise those fields stay null and print as empty text. ToString chooses the
 * report by modem type: GE and WiFi have their own layouts, and None and Find give fixed text.
 * String fields are cut at the first NUL by GetStringFromArr.
 */
using LibrarySYRETIA.Classes;
using System;
using System.Collections;
using System.ComponentModel;
using System.Text;

namespace libObjects
{
    public class StateModemItems
    {
        /// <summary>
        /// Four-byte serial number. ParseData overwrites the preallocated array in place from bytes
        /// 15 to 18.
        /// </summary>
        public byte[] SerNum { get; set; } = new byte[4];          

        /// <summary>
        /// Main status block passed to the constructor. ParseData reads offsets up to 150, so the
        /// block must be at least 151 bytes long.
        /// </summary>
        private byte[] data;

        // Номер
        public int Number { get; set; }
        // Тип модема
        public EnTypeModem Type { get; set; }
        // Аппаратная версия
        public int HW { get; set; }
        // Программная версия
        public int FW { get; set; }

        // Исполнение1 - Состояние\ Исполнение2 - Состояние 2
        public EnStateCanals StateCSD1 { get; set; }
        public EnStateCanals StateCSD2 { get; set; }
        public EnStateCanals StateGPRS1 { get; set; }
        public EnStateCanals StateGPRS2 { get; set; }
        public EnStateCanals StateWIFI { get; set; }
        public EnStateCanals StateEthernet { get; set; }
        public EnStateCanals StateSMS1 { get; set; }
        public EnStateCanals StateSMS2 { get; set; }

        // Исполнение1 - без ошибки\ Исполнение2 - без ошибки 2
        public bool StateCSD1Fault { get; set; }
        public bool StateCSD2Fault { get; set; }
        public bool StateGPRS1Fault { get; set; }
        public bool StateGPRS2Fault { get; set; }
        public bool StateWIFIFault { get; set; }
        public bool StateEthernetFault { get; set; }
        public bool StateSMS1Fault { get; set; }
        public bool StateSMS2Fault { get; set; }


      // Имя оператора для ТД в WI-FI
        public string NameOperatorAndTDWiFi { get; set; }

        // Имя оператора 2
        public string NameOperator2 { get; set; }

        // Уровень сигнала WI-FI и Сеть 1
        public int SignalGSM1AndWiFi { get; set; }

        // Уровень сигнала сеть 2
        public int SignalGSM2 { get; set; }

        // Баланс sim1
        public int BalansSim1 { get; set; }

        // Баланс sim2
        public int BalansSim2 { get; set; }

        // Ip адрес
        public string EthernetIP { get; set; }
       //  Маска
        public string EthernetMask { get; set; }
      //  Шлюз
        public string EthernetGate { get; set; }
      //  MAC адрес
        public string EthernetMAC { get; set; }

        
        // Конструктор
        public StateModemItems(byte[] _data, int number)
        {
            Number = number;
            data = _data;
            // Parsing happens in the constructor, so a null or short block makes construction
            // throw.
            ParseData();
        }

        // Вычитывание состояний модема
        public void ParseData()
        {
            // Тип
            Type = (EnTypeModem)data[0];
            // Версия ПО
            FW = data[1];
            // Аппаратная версия
            HW = data[2];
            // Состояние канала CSD1
            StateCSD1 = (EnStateCanals)BitOperation.GetValueFromByte(data[3], 0, 31);
            // Состояние канала CSD2
            StateCSD2 = (EnStateCanals)BitOperation.GetValueFromByte(data[4], 0, 31);
            // Состояние канала GPRS1
            StateGPRS1 = (EnStateCanals)BitOperation.GetValueFromByte(data[5], 0, 31);
            // Состояние канала GPRS2
            StateGPRS2 = (EnStateCanals)BitOperation.GetValueFromByte(data[6], 0, 31);
            // Состояние канала WIFI
            StateWIFI = (EnStateCanals)BitOperation.GetValueFromByte(data[7], 0, 31);
            // Состояние канала Ethernet
            StateEthernet = (EnStateCanals)BitOperation.GetValueFromByte(data[8], 0, 31);
            // Состояние канала SMS\CSD1
            StateSMS1 = (EnStateCanals)BitOperation.GetValueFromByte(data[9], 0, 31);
            // Состояние канала SMS\CSD2
            StateSMS2 = (EnStateCanals)BitOperation.GetValueFromByte(data[10], 0, 31);
            

            // Each channel byte feeds two values. The state above comes from GetValueFromByte with
            // arguments 0 and 31, and the fault flag here from the same byte with arguments 7 and
            // 1. Convert.ToBoolean turns any nonzero result into true.
            StateCSD1Fault = Convert.ToBoolean(BitOperation.GetValueFromByte(data[3], 7, 1));
            StateCSD2Fault = Convert.ToBoolean(BitOperation.GetValueFromByte(data[4], 7, 1));
            StateGPRS1Fault = Convert.ToBoolean(BitOperation.GetValueFromByte(data[5], 7, 1));
            StateGPRS2Fault = Convert.ToBoolean(BitOperation.GetValueFromByte(data[6], 7, 1));
            StateWIFIFault = Convert.ToBoolean(BitOperation.GetValueFromByte(data[7], 7, 1));
            StateEthernetFault = Convert.ToBoolean(BitOperation.GetValueFromByte(data[8], 7, 1));
            StateSMS1Fault = Convert.ToBoolean(BitOperation.GetValueFromByte(data[9], 7, 1));
            StateSMS2Fault = Convert.ToBoolean(BitOperation.GetValueFromByte(data[10], 7, 1));
            
            // The serial number takes bytes 15 to 18; bytes 11 to 14 are not read.
            Array.Copy(data, 15, SerNum, 0, 4);

            // Decodes 63 bytes starting at offset 19 and ends the name at the first NUL.
            NameOperatorAndTDWiFi = GetStringFromArr(data, 19, 63);

            // The second name follows the first, 63 bytes from offset 82.
            NameOperator2 = GetStringFromArr(data, 82, 63);
            
            // Signal levels are raw byte values from 0 to 255; the reports print them followed by
            // a percent sign.
            SignalGSM1AndWiFi = data[145];
            SignalGSM2 = data[146];
            // Balances are 16-bit unsigned values read in machine byte order, which is
            // little-endian on usual hosts. Example: bytes 0x10 and 0x27 at offsets 147 and 148 give
            // 10000.
            BalansSim1 = BitConverter.ToUInt16(data, 147);
            BalansSim2 = BitConverter.ToUInt16(data, 149);

        }

        /// <summary>
        /// Reads IP, mask and gateway as 16-byte fields at offsets 0, 16 and 32, and the MAC as an
        /// 18-byte field at 48, so the buffer must hold at least 66 bytes. The parameter hides the
        /// data field.
        /// </summary>
        public void ParseDataTechnoDebug(byte[] data)
        {
            //IP                       
            EthernetIP = GetStringFromArr(data, 0, 16);
            
            EthernetMask = GetStringFromArr(data, 16, 16);
            
            EthernetGate = GetStringFromArr(data, 32, 16);
            
            EthernetMAC = GetStringFromArr(data, 48, 18);
            
        }

        // Проверка существует ли модем
        public bool isExist()
        {
            // Type None (0x00) or Find (0xFF) means no modem. Any other byte counts as present,
            // including values outside the enum.
            return !((Type == EnTypeModem.None) || (Type == EnTypeModem.Find));
        }

          // Получение строки до нулевого символа
        private string GetStringFromArr(byte[] bytes, int index, int count)
        {
            // ASCII decoding turns bytes above 0x7F into '?' and throws if index plus count runs
            // past the array.
            string text = Encoding.ASCII.GetString(bytes, index, count);

            // With no NUL, all count characters are returned as they are.
            int end = text.IndexOf('\0');
            if (end >= 0)
            {
                text = text.Substring(0, end);
            }
            return text;
        }

        public string DrawDisplayGE()
        {
            // A header line comes first, then one line per item in a fixed order; the MAC line has
            // no trailing newline.
            string ret = "GSM/Ethernet" + Environment.NewLine;

            // A None channel prints "не работает" with no details. A set fault flag appends the
            // no-link text whatever the state.
            string cdEthernet = " Состояние Ethernet: " + (StateEthernet == EnStateCanals.None ? "не работает" : StateEthernet.GetDescription()) + ";  " + (StateEthernetFault ? "Нет связи с ПЦН" : "") + Environment.NewLine;
            // Signal and balance are shown only for a SIM channel that is not None, because they
            // sit inside that branch.
            string cdSMSCSD1 = " Состояние Sim1: " + (StateSMS1 == EnStateCanals.None ? "не работает" : StateSMS1.GetDescription() + ";  Уровень сигнала: " + SignalGSM1AndWiFi.ToString() + "% Баланс: " + BalansSim1.ToString()) + (StateSMS1Fault ? "Нет связи с ПЦН" : "") + Environment.NewLine;
            string cdSMSCSD2 = " Состояние Sim2: " + (StateSMS2 == EnStateCanals.None ? "не работает" : StateSMS2.GetDescription() + ";    Уровень сигнала: " + SignalGSM2.ToString() + "%    Баланс: " + BalansSim2.ToString()) + (StateSMS2Fault ? "Нет связи с ПЦН" : "") + Environment.NewLine;
            // BitConverter.ToString prints the serial as hyphen-separated hex pairs, for example
            // 01-02-0A-FF.
            string SerN = " Ser.Num: " + BitConverter.ToString(SerNum) + Environment.NewLine;
            // Versions are split into nibbles: HW 0x12 prints "1.2", and FW 0x3A prints "3.10".
            string cdhwfw = " HW: " + ((HW & 0xF0) >> 4).ToString() + "." + ((HW & 0x0F)).ToString() + "    SW: " + (((FW & 0xF0) >> 4)).ToString() + "." + ((FW & 0x0F)).ToString() + Environment.NewLine;
            string cdnamesim = " Оператор SIM1: " + NameOperatorAndTDWiFi + Environment.NewLine;
            string cdnamesim2 = " Оператор SIM2: " + NameOperator2 + Environment.NewLine;
            string cdip = " IP: " + EthernetIP + Environment.NewLine;
            string cdmask = " mask: " + EthernetMask + Environment.NewLine;
            string cdgate = " gate: " + EthernetGate + Environment.NewLine;
            string cdmac = " MAC: " + EthernetMAC;

            ret += cdEthernet;
            ret += cdSMSCSD1;
            ret += cdSMSCSD2;
            ret += SerN;
            ret += cdhwfw;
            ret += cdnamesim;
            ret += cdnamesim2;
            ret += cdip;
            ret += cdmask;
            ret += cdgate;
            ret += cdmac;

            return ret;
        }

        public string DrawDisplayWiFi()
        {
            string ret ="WiFi" + Environment.NewLine;

            // The WiFi signal shares SignalGSM1AndWiFi with SIM1, and the access-point name shares
            // NameOperatorAndTDWiFi.
            string cdWiFi = " Состояние WiFi: " + (StateWIFI == EnStateCanals.None? "не работает" : StateWIFI.GetDescription() +  "; Уровень сигнала: "+SignalGSM1AndWiFi.ToString() +"%;") + (StateWIFIFault?"Нет связи с ПЦН":"") + Environment.NewLine;
        
            string SerN = " Ser.Num: " + BitConverter.ToString(SerNum) + Environment.NewLine;
            string cdhwfw = " HW: " + ((HW & 0xF0) >> 4).ToString() + "." + ((HW & 0x0F)).ToString() + "    SW: " + (((FW & 0xF0) >> 4)).ToString() + "." + ((FW & 0x0F)).ToString() + Environment.NewLine;
            string cdnamesim = " Имя ТД для связи: " + NameOperatorAndTDWiFi + Environment.NewLine;
            string cdip = " IP: " + EthernetIP + Environment.NewLine;
            string cdmask = " mask: " + EthernetMask + Environment.NewLine;
            string cdgate = " gate: " + EthernetGate + Environment.NewLine;
            string cdmac = " MAC: " + EthernetMAC;

            ret += cdWiFi;            
                 ret += SerN;
            ret += cdhwfw;
       ret += cdnamesim;
                ret += cdip;
            ret += cdmask;
            ret += cdgate;
            ret += cdmac;

            return ret;
        }

        public override string ToString()
        {
            // Types other than the four named values fall through to an empty string.
            switch (Type)
            {
                case EnTypeModem.None:
                    return "Модем отсутствует";
                case EnTypeModem.Find:
                    return "Поиск модема";
                case EnTypeModem.GE:
                    return DrawDisplayGE();                   
                case EnTypeModem.WiFi:
                    return DrawDisplayWiFi();                                    
            }
            return "";
        }

        // Статический класс
        public static class StaticProcedures
        {
            // Получение строки состояния прибора
            public static string GetMaskStateString(int state)
            {
                string ret = "";
                // Uses the same bit layout as the radio-device helper, but only bits 0 to 15; bit
                // 16 is not tested here.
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

                return ret;
            }
        }

        // Стейт машина модема
        public enum EnStateCanals
        {
            /// <summary>
            /// Channel states taken from the channel bytes. Casting a number outside 0–7 still
            /// succeeds and gives an unnamed enum value.
            /// </summary>
            [Description("Нет канала")]
            None = 0x00,
            [Description("Рабочий")]
            Working = 0x01,
            [Description("Используется")]
            Complete = 0x2,
            [Description("Нет регистрации")]
            NoRegistration = 0x3,
            [Description("Нет связи")]
            NoConnection = 0x4,
            [Description("Нет SIM карты")]
            NoSim = 0x5,
            [Description("Не активна")]
            NoAction = 0x6,
            [Description("Не исп-ся в правилах дозвона")]
            NoUseRule = 0x7,
        }



        /// <summary>
        /// Values of status byte 0. None and Find mark an absent modem for both isExist and
        /// ToString.
        /// </summary>
        public enum EnTypeModem
        {
            None = 0x00,
            Find = 0xFF,
            GE = 0x7D,
            WiFi = 0x81,            
        }
    }
}
