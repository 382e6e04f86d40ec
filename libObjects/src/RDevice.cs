/*
 * Holds one radio-device slot of the panel configuration and converts it to and from its memory
 * record: code byte, zone number, four serial bytes, type byte and two address bytes. In memory,
 * the zone binding is a 16-byte bit mask with one bit per zone, but the record carries one zone
 * number. FillObject therefore leaves exactly one bit set, and GetBytes writes the lowest set
 * zone. A slot counts as empty when its code is PCN, which Delete sets. StaticDevice names device
 * codes, maps them to zone types and checks whether a device may join a zone. Each problem it
 * finds is reported as a DeviceError, whose message text comes from GetTextError.
 */
using LibrarySYRETIA.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using static libObjects.RDevice;

namespace libObjects
{
    /// <summary>
    /// Класс для хранения радиоустройств
    /// </summary>
    public class RDevice : ObjBlock
    {
        #region Класс обработки ошибок
        /// <summary>
        /// Pairs a device with one reason it was rejected. GetErrorAddDevice returns a list of
        /// these, one entry per failed check.
        /// </summary>
        public class DeviceError
        {
            #region Типы ошибок
            public enum enTypeDeviceError
            {
                None,
                AddFireRuNoZone,
                AddSecureRuNoZone,
                AddButtonRuNoZone,
                AddNotificationRuNoZone,
                AddRuInPlaceTm,
                AddTmInPlaceRu,
                MaxCountRu,
                MaxCountNotification,
                MaxCountIzveh,
                MaskTmNoZoneNotification,

                //Не добавлять в стажучую версию!
                AddFireSecureRuNoZone = 995,//Не имеет значения к какой зоне привязать объект. Так как только в пустую зону/приязка к зоне с другим типом запрещена
                NullZone = 996,
                RepeatSerNumber = 997,
                Repeat = 998,
                MaxCountKey = 999,
            }
            #endregion

            #region Проперти

            public RDevice Device { get; set; }
            public enTypeDeviceError TypeError { get; set; }
            #endregion

            #region Конструктор
            public DeviceError(RDevice device, enTypeDeviceError typeError)
            {
                this.Device = device;
                this.TypeError = typeError;
            }
            #endregion

            #region Методы
            /// <summary>
            /// Maps each error kind to a user-facing message. None and any value without a case
            /// give an empty string.
            /// </summary>
            public static string GetTextError(DeviceError.enTypeDeviceError typeError)
            {
                switch (typeError)
                {
                    case DeviceError.enTypeDeviceError.None:
                        return "";
                    case DeviceError.enTypeDeviceError.AddFireSecureRuNoZone:
                        return "Извещатели можно добавлять только в пустую зону либо зону с извещателями";
                    case DeviceError.enTypeDeviceError.AddFireRuNoZone:
                        return "Пожарные устройства можно добавлять только в пустую зону либо зону с пожарными устройствами";
                    case DeviceError.enTypeDeviceError.AddSecureRuNoZone:
                        return "Охранные устройства можно добавлять только в пустую зону либо зону с охранными устройствами";
                    case DeviceError.enTypeDeviceError.AddButtonRuNoZone:
                        return "Кнопки можно добавлять только в пустую зону либо зону с кнопками";
                    case DeviceError.enTypeDeviceError.AddNotificationRuNoZone:
                        return "Оповещатели могут находиться только в зоне оповещения.";
                    case DeviceError.enTypeDeviceError.AddRuInPlaceTm:
                        return "Прибор в режиме добавления ключей";
                    case DeviceError.enTypeDeviceError.AddTmInPlaceRu:
                        return "Прибор в режиме добавления РУ";
                    case DeviceError.enTypeDeviceError.MaxCountRu:
                        return "Достигнуто максимальное количество радиоустройств.";
                    case DeviceError.enTypeDeviceError.MaxCountNotification:
                        return "Достигнуто максимальное количество оповещателей.";
                    case DeviceError.enTypeDeviceError.MaxCountIzveh:
                        return "Достигнуто максимальное количество радиоканальных устройств.";
                    case DeviceError.enTypeDeviceError.MaskTmNoZoneNotification:
                        return "Добавление ключей в зону оповещения запрещено.";
                    case DeviceError.enTypeDeviceError.NullZone:
                        return "Не выбрана зона";
                    case DeviceError.enTypeDeviceError.RepeatSerNumber:
                        return "Данное устройство уже имеется в системе.";
                    case DeviceError.enTypeDeviceError.Repeat:
                        return "Устройство с данным адресом уже имеется в системе";
                    case DeviceError.enTypeDeviceError.MaxCountKey:
                        return "Достигнуто максимальное количество ключей.";
                }
                return "";
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Backing array for MaskZone. The constructor makes it 16 bytes, which holds bits for
        /// zones 1 to 128; zone numbers outside that range overflow the index in IsZoneToDevice and
        /// SetZoneToDevice.
        /// </summary>
        private byte[] maskZone;

        #region Типы объекта RawDevice -> SourceCode
        /// <summary>
        /// Byte codes stored in the record: KodeDevice comes from byte 0 and TypeDevice from byte
        /// 6, both cast directly. A byte with no named member still casts; it then gets an empty
        /// name from ConvertTypeToName and zone type None from GetTypeZoneByDevice.
        /// </summary>
        public enum EnTypeDevice
        {
            None = 0x00,
            /// <summary>
            /// Извещатель ВС-СМК ВЕКТОР
            /// </summary>
            SMK = 0x04,
            /// <summary>
            /// Извещатель ВС-ПИ ВЕКТОР охранный
            /// </summary>
            PIO = 0x08,
            /// <summary>
            /// Извещатель ВС-ПИ ВЕКТОР пожарный
            /// </summary>
            PIP = 0x0c,
            /// <summary>
            /// Извещатель ВС-ИК ВЕКТОР
            /// </summary>
            IK = 0x10,
            /// <summary>
            /// Извещатель Сонар-Р
            /// </summary>
            IA = 0x12,
            /// <summary>
            /// Извещатель ДИП-220Р ВЕКТОР
            /// </summary>
            DIP220R = 0x14,
            /// <summary>
            /// Извещатель ДИП-230Р ВЕКТОР
            /// </summary>
            DIP230R = 0x15,
            /// <summary>
            /// Извещатель ИП-17Р ВЕКТОР (тепловой)
            /// </summary>
            IPT = 0x16,
            /// <summary>
            /// Извещатель ВС-ИПР ВЕКТОР
            /// </summary>
            IPR = 0x18,
            /// <summary>
            /// Извещатель ВС-УДП ВЕКТОР
            /// </summary>
            UP = 0x1a,
            /// <summary>
            /// Оповещатель ВОСХОД-Р
            /// </summary>
            OSTR = 0x1c,
            /// <summary>
            /// Оповещатель ВОСХОД-Р2
            /// </summary>
            OSR2 = 0x1d,
            /// <summary>
            /// Оповещатель ВОСХОД-12В
            /// </summary>
            OST12V = 0x1e,
            /// <summary>
            /// Оповещатель ВОСХОД-Р
            /// </summary>
            OSR = 0x1f,
            /// <summary>
            /// Оповещатель ТОН-Р
            /// </summary>
            ORZ = 0x20,
            /// <summary>
            /// Оповещатель ТОН-Р 12В
            /// </summary>
            ORZ12V = 0x22,
            /// <summary>
            /// Брелок
            /// </summary>
            B4R = 0x24,
            /// <summary>
            /// Извещатель ВС-РК ВЕКТОР
            /// </summary>
            VSRK = 0x25,
            /// <summary>
            /// Оповещатель Портал-Р
            /// </summary>
            Portal = 0x26,
            /// <summary>
            /// ВС-ТК ВЕКТОР
            /// </summary>
            VSTK = 0x28,
            /// <summary>
            /// Named with a ППИ suffix by ConvertTypeToName and treated as SecureButton, like VSTK.
            /// </summary>
            VSTKPPI = 0x29,
            /// <summary>
            /// ВС-ТК ВЕКТОР С
            /// </summary>
            VSTKS = 0x2A,
            /// <summary>
            /// ВС-СК ВЕКТОР
            /// </summary>
            VSSK = 0x2C,
            /// <summary>
            /// Named with a ППИ suffix by ConvertTypeToName and treated as SecureButton, like VSSK.
            /// </summary>
            VSSKPPI = 0x2D,
            /// <summary>
            /// ВС-СК ВЕКТОР С
            /// </summary>
            VSSKS = 0x2E,

            /// <summary>
            /// Кнопка "Сброс" (261-8)
            /// </summary>
            BTSTOP = 0xf1,
            /// <summary>
            /// Кнопка "Пуск" (261-7)
            /// </summary>
            BTSTART = 0xf2,
            /// <summary>
            /// Детектор кадра пламени (ДКП)
            /// </summary>
            DKP = 0xf3,
            /// <summary>
            /// Блок релейный (БР)
            /// </summary>
            BR = 0xf4,
            /// <summary>
            /// Устройство регистрации событий (УРС)
            /// </summary>
            REGDEVICE = 0xf5,
            /// <summary>
            /// Коммуникатор
            /// </summary>
            KOMM = 0xf6,

            /// <summary>
            /// Прибор
            /// </summary>
            Pribor = 0xfc, // 252
            /// <summary>
            /// Ключ
            /// </summary>
            KeyTM = 0xfd, // 253
            /// <summary>
            /// Устройство дистанционного управления
            /// </summary>
            UDU = 0xfe, // 254
            /// <summary>
            /// ПЦН
            /// </summary>
            PCN = 0xff, // 255
        };
        #endregion

        #region Проперти, синхронизированные с тем, что в памяти
        /// <summary>
        /// Slot number of the device. FindEmptyDevice and GetDeviceByAddress match on it.
        /// </summary>
        public int Number { get; set; }
        public EnTypeDevice KodeDevice { get; set; }
        public Byte[] SerNumber { get; set; }
        public EnTypeDevice TypeDevice { get; set; }
        public int SubTypeDevice { get; set; }
        public Byte[] AdrSys { get; set; }
        public Byte[] MaskZone { get { return this.maskZone; } set { this.maskZone = value; } }
        #endregion

        #region Проперти - состояние объекта для потоков, для добавления и обработки информации от прибора (синхронизация с памятью изменена не будет)
        /// <summary>
        /// These flags are separate from the stored code. isDelete is a flag, while IsDelete()
        /// tests KodeDevice, and FindEmptyDevice needs the code test true and the flag false.
        /// </summary>
        public string Name { get; set; } = "";
        public bool isNew { get; set; }
        public bool isDelete { get; set; }
        public bool isChange { get; set; }
        #endregion

        #region Типы состояния обекта при отрисовке
        public enum EnStateItemDeviceDisplay { NoSelect, Select, Find };
        public EnStateItemDeviceDisplay State { get; set; }
        #endregion

        #region Конструктор
        /// <summary>
        /// Arrays are sized to their record widths: 4 serial bytes, 2 address bytes and 16 mask
        /// bytes. KodeDevice starts as None, so a freshly built device is not empty by IsDelete()
        /// until Delete or FillObject sets its code.
        /// </summary>
        public RDevice(int number)
        {
            this.Number = number;
            SerNumber = new Byte[4];
            KodeDevice = EnTypeDevice.None;
            AdrSys = new Byte[2];
            MaskZone = new Byte[16];

        }
        #endregion

        #region Методы

        /// <summary>
        /// Проверка устройства является ли оно оповещателем
        /// </summary>
        /// <returns></returns>
        public bool IsNotification()
        {
            // True when the Paramm1 value that StaticConverter.GetDisplaySourceCode returns for
            // this code is non-zero. It does not use the code range tested in GetErrorAddDevice.
            return StaticConverter.GetDisplaySourceCode(this.KodeDevice).Paramm1 == 0 ? false : true;
        }
        /// <summary>
        /// Возвращает шестнадцатиричное представление серийного номера устройства
        /// </summary>
        public string DisplayHexstring()
        {
            return Func.ConvertArrayToHexString(this.SerNumber);
        }

        /// <summary>
        /// Проверка объекта - отсутствие
        /// </summary>
        /// <returns>Проверка на ПЦН</returns>
        public bool IsDelete()
        {
            // Emptiness is judged only by the code byte equal to PCN. Serial, type and mask are
            // not checked.
            return KodeDevice == RDevice.EnTypeDevice.PCN ? true : false;
        }

        /// <summary>
        /// Marks the slot empty and keeps its Number, so FindEmptyDevice can reuse it. SerNumber
        /// gets a new zeroed array, while AdrSys and MaskZone are zeroed in place through
        /// Func.fillArrayByte.
        /// </summary>
        public void Delete()
        {
            Name = "";
            this.SerNumber = new Byte[4];
            KodeDevice = EnTypeDevice.PCN;
            TypeDevice = EnTypeDevice.None;
            if (AdrSys != null)
                Func.fillArrayByte(AdrSys, 0);
            if (MaskZone != null)
                Func.fillArrayByte(MaskZone, 0);
        }

        /// <summary>
        /// Zone numbers start at 1. Zone 10 becomes index 9, then byte 1 and bit 1. The valid range
        /// is 1 to 128 for the 16-byte mask.
        /// </summary>
        public bool IsZoneToDevice(int zone)
        {
            zone--;
            int pos = zone - (zone / 8) * 8;
            int i = zone / 8;
            if (Func.getIntFromByte(MaskZone[i], pos, 1) == 1) return true;
            return false;
        }

        /// <summary>
        /// Compares the whole serial number with ident through ArrayOperation.CompareTwoArray.
        /// </summary>
        public bool CompareIdentif(byte[] ident)
        {
            return ArrayOperation.CompareTwoArray<Byte>(this.SerNumber, ident);
        }

        /// <summary>
        /// Функция, устанавливающая, к какой зоне будет привязан объект
        /// </summary>
        /// <param name="zone">Номер зоны</param>
        /// <param name="value">Нужно/не нужно привязывать объект к зоне</param>
        public void SetZoneToDevice(int zone, bool value)
        {
            // Same bit arithmetic as IsZoneToDevice. Only the one bit changes, so several zones
            // can be set at once, and NumberZone then reports the lowest of them.
            zone--;
            int pos = zone - (zone / 8) * 8;
            int i = zone / 8;
            this.MaskZone[i] = Func.setByteToInt(this.MaskZone[i], value==true ? 1 : 0, pos, 1);
        }

        /// <summary>
        /// Возвращает номер зоны, к которой привязано устройство
        /// </summary>
        /// <returns>Номер зоны, иначе -1</returns>
        public int NumberZone()
        {
            // Scans zones 1 to StaticData.CountZone in order. The first set bit wins, so a mask
            // with zones 4 and 9 set returns 4. With no bit set, or none within CountZone, the
            // result is -1.
            for (int z = 1; z <= StaticData.CountZone; z++)
            {
                if (IsZoneToDevice(z))
                    return z;
            }
            return -1;
        }
        #endregion

        #region Методы записи/парсинга

        /// <summary>
        /// Запихивает все байты в обший массив объектов прибора
        /// </summary>
        /// <param name="b"></param>
        public override byte[] GetBytes(byte[] b, Pribor pribor)
        {
            // Record layout: byte 0 code, byte 1 zone number, bytes 2 to 5 serial, byte 6 type,
            // bytes 7 and 8 address, so b must be at least 9 bytes long. Bytes 0 and 6 are
            // replaced whole, while byte 1 is merged from its current value through setByteToInt.
            b[0] = (byte)this.KodeDevice;
            // For an unbound device NumberZone gives -1, and that value is what reaches
            // setByteToInt.
            b[1] = Func.setByteToInt(b[1], this.NumberZone(), 0, 63);
            Array.Copy(this.SerNumber, 0, b, 2, SerNumber.Length);
            b[6] = (byte)this.TypeDevice;
            Array.Copy(AdrSys, 0, b, 7, AdrSys.Length);
            return b;
        }

        /// <summary>
        /// Устанавливает данные из массива объектов прибора
        /// </summary>
        /// <param name="b">Массив байт, хранящий всю информацию о приборе</param>
        public override void FillObject(byte[] b, Pribor pribor)
        {
            KodeDevice = (EnTypeDevice)b[0];
            // The mask is cleared before the zone bit is set. Setting first would let the clear
            // erase the binding, and skipping the clear would keep bits from an earlier state, so
            // afterwards exactly one zone is bound.
            Func.fillArrayByte(MaskZone, 0);
            this.SetZoneToDevice(Func.getIntFromByte(b[1], 0, 63), true);
            Array.Copy(b, 2, SerNumber, 0, SerNumber.Length);
            TypeDevice = (EnTypeDevice)b[6]; /* Тип устройства - 4-127 - конкретный тип устройства.*/
            Array.Copy(b, 7, AdrSys, 0, AdrSys.Length);
        }
        #endregion

        /// <summary>
        /// Shows the four serial bytes joined with "-" through Func.convertArrByteToString.
        /// </summary>
        public override string ToString()
        {
            return Func.convertArrByteToString(this.SerNumber, "-");
        }

        #region Статические методы
        public static class StaticDevice
        {
            /// <summary>
            /// Метод, возвращающий имя по коду
            /// </summary>
            /// <param name="type">Код типа, определяемый в прошивке можно найти в перечислении enTypeDevice</param>
            /// <returns>Имя радиоустройства</returns>
            public static string ConvertTypeToName(EnTypeDevice type)
            {
                // Display name for a device code. OSTR and OSR return the same text. None and any
                // unnamed code return an empty string.
                switch (type)
                {
                    case EnTypeDevice.None:
                        return "";

                    case EnTypeDevice.SMK:
                        return "ВС-СМК ВЕКТОР";
                    case EnTypeDevice.PIO:
                        return "ВС-ПИ ВЕКТОР (охранный)";
                    case EnTypeDevice.PIP:
                        return "ВС-ПИ ВЕКТОР (пожарный)";
                    case EnTypeDevice.IK:
                        return "ВС-ИК ВЕКТОР";
                    case EnTypeDevice.IA:
                        return "Сонар-Р";
                    case EnTypeDevice.DIP220R:
                        return "ДИП-220Р ВЕКТОР";
                    case EnTypeDevice.DIP230R:
                        return "ДИП-230Р ВЕКТОР";
                    case EnTypeDevice.IPT:
                        return "ИП-17Р ВЕКТОР";
                    case EnTypeDevice.IPR:
                        return "ВС-ИПР ВЕКТОР";
                    case EnTypeDevice.UP:
                        return "ВС-УДП ВЕКТОР";
                    case EnTypeDevice.OSTR:
                        return "ВОСХОД-Р";
                    case EnTypeDevice.OSR2:
                        return "ВОСХОД-Р2";
                    case EnTypeDevice.OST12V:
                        return "ВОСХОД-12В";
                    case EnTypeDevice.OSR:
                        return "ВОСХОД-Р";
                    case EnTypeDevice.ORZ:
                        return "ТОН-Р";
                    case EnTypeDevice.ORZ12V:
                        return "ТОН-Р 12В";
                    case EnTypeDevice.B4R:
                        return "Брелок";
                    case EnTypeDevice.VSRK:
                        return "ВС-РК ВЕКТОР";
                    case EnTypeDevice.Portal:
                        return "Портал-Р";
                    case EnTypeDevice.VSTK:
                        return "ВС-ТК ВЕКТОР";
                    case EnTypeDevice.VSTKPPI:
                        return "ВС-ТК ВЕКТОР + ППИ";
                    case EnTypeDevice.VSTKS:
                        return "ВС-ТКС ВЕКТОР";
                    case EnTypeDevice.VSSK:
                        return "ВС-СК ВЕКТОР";
                    case EnTypeDevice.VSSKPPI:
                        return "ВС-СК ВЕКТОР + ППИ";
                    case EnTypeDevice.VSSKS:
                        return "ВС-СКС ВЕКТОР";
                    case EnTypeDevice.BTSTOP:
                        return "Кнопка «Сброс»";
                    case EnTypeDevice.BTSTART:
                        return "Кнопка «Пуск»";
                    case EnTypeDevice.DKP:
                        return "ДКП";
                    case EnTypeDevice.BR:
                        return "Блок реле";
                    case EnTypeDevice.REGDEVICE:
                        return "УРС";
                    case EnTypeDevice.KOMM:
                        return "Коммуникатор";
                    case EnTypeDevice.Pribor:
                        return "Прибор";
                    case EnTypeDevice.KeyTM:
                        return "Ключ ТМ";
                    case EnTypeDevice.UDU:
                        return "Устройство дистанционного управления";
                    case EnTypeDevice.PCN:
                        return "ПЦН";
                    default:
                        return "";
                }
            }

            /// <summary>
            /// Builds a number suffix with a leading space for appending to a name, such as " №5"
            /// for value 5. Code EnTypeDevice.Pribor and value 0 both yield an empty string.
            /// </summary>
            public static string ConvertSourceCodeValue(int sourceCodeValue, int sourceCode)
            {
                if (sourceCode == (int)EnTypeDevice.Pribor) return "";
                if (sourceCodeValue == 0) return "";

                return " №" + sourceCodeValue.ToString();
            }

            /// <summary>
            /// Ищет свободное устройство
            /// </summary>
            /// <param name="list"></param>
            /// <returns></returns>
            public static RDevice FindEmptyDevice(List<RDevice> list)
            {
                // Tries slot numbers 1 up to list.Count in ascending order and returns the
                // lowest-numbered slot whose code marks it empty and whose isDelete flag is clear.
                // Slots numbered above list.Count are never returned. The result is null when
                // nothing qualifies.
                for (int i = 1; i <= list.Count; i++)
                {
                    var finded = list.FirstOrDefault(x => x.Number == i && x.IsDelete() && !x.isDelete);
                    if (finded != null)
                        return finded;                  
                }
                return null;
            }

            /// <summary>
            /// Получить объект типа DailyDevice - Устройство в конфигурацию 02 02 по серийному номеру
            /// </summary>
            /// <param name="listDevice">Список, в котором ищем</param>
            /// <param name="serialNumber">Серийный номер</param>
            /// <returns></returns>
            public static RDevice GetDeviceBySerialNumber(List<RDevice> listDevice, byte[] serialNumber)
            {
                // Linear scan that returns the first device whose four serial bytes match, or
                // null.
                foreach (var item in listDevice)
                    if (ArrayOperation.CompareTwoArray<byte>(item.SerNumber, serialNumber))
                        return item;
                return null;
            }

            /// <summary>
            /// Получить устройство в конфигурацию 02 02 по логическому адресу
            /// </summary>
            /// <param name="address">Логический адрес</param>
            /// <returns>Устройство, если таковое присутствует. Иначе null</returns>
            public static RDevice GetDeviceByAddress(List<RDevice> listDevice, int address, bool isOldDelete = false)
            {
                // With isOldDelete set, devices flagged isDelete are skipped, so a slot pending
                // removal is not reported. Otherwise the first device with that Number is returned
                // whatever its flags.
                if (isOldDelete)
                {
                    return listDevice.FirstOrDefault(x => x.Number == address && !x.isDelete);
                }
                else
                {
                    return listDevice.FirstOrDefault(x => x.Number == address);
                }
            }


             /// <summary>
             /// Типа устройства на типы Zone
             /// </summary>
             /// <param name="device"></param>
             /// <returns></returns>
            public static Zone.EnTypeZone GetTypeZoneByDevice(RDevice device)
            {
                // Classifies by KodeDevice alone; TypeDevice plays no part. BTSTOP, BTSTART, DKP,
                // BR, REGDEVICE, KOMM, None and unnamed codes fall through to None, which no
                // zone-mixing rule in GetErrorAddDevice checks.
                switch (device.KodeDevice)
                {
                    case EnTypeDevice.SMK:
                        return Zone.EnTypeZone.Secure;
                    case EnTypeDevice.PIO:
                        return Zone.EnTypeZone.Secure;
                    case EnTypeDevice.PIP:
                        return Zone.EnTypeZone.Fire;
                    case EnTypeDevice.IK:
                        return Zone.EnTypeZone.Secure;
                    case EnTypeDevice.IA:
                        return Zone.EnTypeZone.Secure;
                    case EnTypeDevice.DIP220R:
                        return Zone.EnTypeZone.Fire;
                    case EnTypeDevice.DIP230R:
                        return Zone.EnTypeZone.Fire;
                    case EnTypeDevice.IPT:
                        return Zone.EnTypeZone.Fire;
                    case EnTypeDevice.IPR:
                        return Zone.EnTypeZone.Fire;
                    case EnTypeDevice.UP:
                        return Zone.EnTypeZone.Fire;
                    case EnTypeDevice.OSTR:
                        return Zone.EnTypeZone.AddressNotification;
                    case EnTypeDevice.OSR2:
                        return Zone.EnTypeZone.AddressNotification;
                    case EnTypeDevice.OST12V:
                        return Zone.EnTypeZone.AddressNotification;
                    case EnTypeDevice.OSR:
                        return Zone.EnTypeZone.AddressNotification;
                    case EnTypeDevice.ORZ:
                        return Zone.EnTypeZone.AddressNotification;
                    case EnTypeDevice.ORZ12V:
                        return Zone.EnTypeZone.AddressNotification;
                    case EnTypeDevice.B4R:
                        return Zone.EnTypeZone.Other;
                    case EnTypeDevice.VSRK:
                        return Zone.EnTypeZone.Other;
                    case EnTypeDevice.Portal:
                        return Zone.EnTypeZone.Other;
                    case EnTypeDevice.VSTK:
                        return Zone.EnTypeZone.SecureButton;
                    case EnTypeDevice.VSTKPPI:
                        return Zone.EnTypeZone.SecureButton;
                    case EnTypeDevice.VSTKS:
                        return Zone.EnTypeZone.SecureButton;
                    case EnTypeDevice.VSSK:
                        return Zone.EnTypeZone.SecureButton;
                    case EnTypeDevice.VSSKPPI:
                        return Zone.EnTypeZone.SecureButton;
                    case EnTypeDevice.VSSKS:
                        return Zone.EnTypeZone.SecureButton;
                    case EnTypeDevice.Pribor:
                        return Zone.EnTypeZone.Other;
                    case EnTypeDevice.KeyTM:
                        return Zone.EnTypeZone.Other;
                    case EnTypeDevice.UDU:
                        return Zone.EnTypeZone.Other;
                    case EnTypeDevice.PCN:
                        return Zone.EnTypeZone.Other;
                }
                return Zone.EnTypeZone.None;
            }

            /// <summary>
            /// Проверяет правильность добавления устройства в зону
            /// </summary>
            /// <param name="deviceSelect"></param>
            /// <param name="currentZone"></param>
            /// <returns></returns>
            public static List<DeviceError> GetErrorAddDevice(RDevice deviceSelect, Zone currentZone)
            {
                // Collects every rule the placement breaks rather than stopping at the first, so
                // one device can produce several errors; an empty list means no rule failed.
                List<DeviceError> result = new List<DeviceError>();
                //Если устройство является оповещателем, а его добавляют в зону не оповещения - ошибка
                if(currentZone.NummLine!=StaticData.ZoneNotificationNumber && (int)deviceSelect.KodeDevice>=(int)RDevice.EnTypeDevice.OSTR && (int)deviceSelect.KodeDevice <= 35)
                {
                    result.Add(new DeviceError(deviceSelect, DeviceError.enTypeDeviceError.AddNotificationRuNoZone));
                }
                //Если устройство не является оповещателем, а его добавляют в зону оповещения - ошибка
                if(currentZone.NummLine == StaticData.ZoneNotificationNumber)
                {
                    // The reverse rule: in the zone numbered StaticData.ZoneNotificationNumber,
                    // any code outside the same 0x1c to 35 range is reported as
                    // AddFireSecureRuNoZone.
                    if(!((int)deviceSelect.KodeDevice >= (int)RDevice.EnTypeDevice.OSTR && (int)deviceSelect.KodeDevice <= 35))
                    {
                        result.Add(new DeviceError(deviceSelect, DeviceError.enTypeDeviceError.AddFireSecureRuNoZone));
                    }
                }

                // Mixing check against devices already in the zone, judged by each device's
                // NumberZone, which is its lowest bound zone. Fire, Secure and SecureButton each
                // exclude the other two. AddressNotification, Other and None are never checked
                // here. Example: adding a PIP (Fire) to zone 3 that already holds an SMK (Secure)
                // adds AddFireRuNoZone.
                switch (StaticDevice.GetTypeZoneByDevice(deviceSelect))
                {
                    //Если добавляется пожарный извещатель, проверяем, есть ли в зоне охранные устройства или кнопки, если да, то ошибка
                    case Zone.EnTypeZone.Fire:
                        {
                            if (StaticData.Pribor.Devices.Any(x => x.NumberZone() == currentZone.NummLine && (GetTypeZoneByDevice(x)==Zone.EnTypeZone.Secure || GetTypeZoneByDevice(x) == Zone.EnTypeZone.SecureButton))) 
                            {
                                result.Add(new DeviceError(deviceSelect, DeviceError.enTypeDeviceError.AddFireRuNoZone));
                            }
                            break;
                        }
                    //Если добавляется охранный, аналогично
                    case Zone.EnTypeZone.Secure:
                        {
                            if (StaticData.Pribor.Devices.Any(x => x.NumberZone() == currentZone.NummLine && (GetTypeZoneByDevice(x) == Zone.EnTypeZone.Fire || GetTypeZoneByDevice(x) == Zone.EnTypeZone.SecureButton)))
                            {
                                result.Add(new DeviceError(deviceSelect, DeviceError.enTypeDeviceError.AddSecureRuNoZone));
                            }
                            break;
                        }
                    //Если добавляется кнопка
                    case Zone.EnTypeZone.SecureButton:
                        {
                            if (StaticData.Pribor.Devices.Any(x => x.NumberZone() == currentZone.NummLine && (GetTypeZoneByDevice(x) == Zone.EnTypeZone.Fire || GetTypeZoneByDevice(x) == Zone.EnTypeZone.Secure)))
                            {
                                result.Add(new DeviceError(deviceSelect, DeviceError.enTypeDeviceError.AddButtonRuNoZone));
                            }
                            break;
                        }
                }

                return result;
            }
        }
        #endregion
    }
}
