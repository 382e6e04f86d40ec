/*
 * Models one zone of the panel and moves its settings between the object and the panel's memory
 * bytes. GetBytes first decides the zone's line type from which devices are bound to it, then
 * packs that type and several delay and mode fields into three bytes. FillObject unpacks the same
 * three bytes in the same layout. Names pass through SetName and GetName as a fixed 16-byte
 * buffer. Membership in device and key masks is one bit per zone, found from NummLine minus one.
 * Display colours follow the zone types of the bound devices, as mapped by
 * RDevice.StaticDevice.GetTypeZoneByDevice.
 */
using LibrarySYRETIA.Classes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace libObjects
{
    /// <summary>
    /// IdLine is the zero-based position of the zone and NummLine the one-based number. NummLine is
    /// the value matched against device zone masks, key masks and RDevice.NumberZone results.
    /// </summary>
    [Serializable]
    public class Zone : ObjBlock
    {
        /// <summary>
        /// Backing list for ListNV. The constructor creates it empty, so it is never null unless a
        /// caller assigns null through the property.
        /// </summary>
        private List<NV> nv;
        private int callNarad;

        /// <summary>
        /// Display state of the zone in lists. SetMaskZone can move it to Select but never back to
        /// NoSelect.
        /// </summary>
        public EnStateItemZoneDisplay State { get; set; }

        public enum EnStateItemZoneDisplay { NoSelect, Select, Blick };
        /// <summary>
        /// Zone categories that RDevice.StaticDevice.GetTypeZoneByDevice derives from device codes.
        /// Other and SecureButton have fixed values 100 and 101, so their integer values do not
        /// follow their order in the list.
        /// </summary>
        public enum EnTypeZone
        {
            None,
            Secure,
            Fire,
            Technological_1,
            Technological_2,
            Address,
            AddressNotification,
            Other = 100,
            SecureButton = 101
        };
        #region Всплывающее окно
        /// <summary>
        /// Reads the zone's own Select property. The overload taking a bool lets the caller pass
        /// the selection state instead.
        /// </summary>
        public Color GetColorBorder()
        {
            if (!this.Select)
            {
                return Color.LightGray;
            }
            return Color.Black;
        }

        /// <summary>
        /// Colours by the mix of bound devices: secure only gives OrangeRed, fire or Other only
        /// gives LightSkyBlue, and both give LightGreen. Devices that map to None,
        /// AddressNotification or SecureButton count as neither, so a zone holding only those stays
        /// LightGray.
        /// </summary>
        public Color GetColorFont(List<RDevice> listDevices)
        {
            Color result = Color.LightGray;
            bool isSecury = listDevices.Any(x => RDevice.StaticDevice.GetTypeZoneByDevice(x) == EnTypeZone.Secure);
            bool isNotmFire = listDevices.Any(x => RDevice.StaticDevice.GetTypeZoneByDevice(x) == EnTypeZone.Fire || RDevice.StaticDevice.GetTypeZoneByDevice(x) == EnTypeZone.Other);

            if (isSecury && !isNotmFire)
                result = Color.OrangeRed;
            if (!isSecury && isNotmFire)
                result = Color.LightSkyBlue;
            if (isSecury && isNotmFire)
                result = Color.LightGreen;
            // An empty list already leaves both flags false and the result LightGray; this check
            // repeats that outcome.
            if (listDevices.Count==0)
                result = Color.LightGray;

            return result;
        }
        #endregion

        #region Проперти
        public List<NV> ListNV { get { return this.nv; } set { this.nv = value; } }
        /// <summary>
        /// An empty name is later replaced by a default inside GetName.
        /// </summary>
        public string NameZone { get; set; } = "";
        public string Text { get; set; } = "";
        public int CallNarad { get; set; }

        public int AreaRoom { get; set; }
        public int IdLine { get; set; }
        public int NummLine { get; set; }
        public string TypeControlLine { get; set; }
        public typeZonePribor TypeLine { get; set; }
        public int NotmSecury { get; set; }
        public int NotmFire { get; set; }
        public int AutoSecury { get; set; }
        public int DelSet { get; set; }
        public int DelSir { get; set; }
        public int DelIn { get; set; }
        public int DelAlarm { get; set; }
        public int Silent { get; set; }
        public int NoButton { get; set; }
        public int NoKey { get; set; }
        public int NotmTechno { get; set; }
        public int AutoTechno { get; set; }
        public int EdgeUP { get; set; }
        public int EdgeDown { get; set; }
        public int DelSirZv { get; set; }
        public int Mode { get; set; }
        public int NumPcnFault { get; set; }
        public int NumPcnNeispr { get; set; }
        public int DelIzv { get; set; }
        public int TO { get; set; }
        public int Partition { get; set; }
        public int Sencitiv { get; set; }
        public bool Angle { get; set; }
        public bool Select { get; set; }
        public bool IsBorder { get; set; }
        public bool IsFont { get; set; }
        #endregion

        #region Конструктор
        /// <summary>
        /// Example: idLine 0 gives NummLine 1. Partition starts at 1, and all other numeric
        /// settings start at 0.
        /// </summary>
        public Zone(int idLine)
        {
            this.nv = new List<NV>();
            this.IdLine = idLine;
            this.NummLine = idLine + 1;
            Partition = 1;
        }
        #endregion

        #region Методы
        /// <summary>
        /// Запихивает все байты в обший массив объектов прибора
        /// </summary>
        /// <param name="b"></param>
        public override byte[] GetBytes(byte[] b, Pribor pribor)
        {
            // The line type is recomputed here from the device list rather than taken from the
            // stored TypeLine. Any bound device makes the zone Address, AddressNotification is
            // chosen when a bound device maps to that zone type, and with no bound devices the
            // zone is NoUse.
            if (pribor.Devices.Any(x => x.IsZoneToDevice(this.NummLine)))
            {
                if (pribor.Devices.Any(x => RDevice.StaticDevice.GetTypeZoneByDevice(x) == EnTypeZone.AddressNotification && x.NumberZone() == NummLine))
                {
                    TypeLine = typeZonePribor.AddressNotification;
                }
                else
                {
                TypeLine = typeZonePribor.Address;
                }
            }
            else
            {
                TypeLine = typeZonePribor.NoUse;
            }

            // Each field is merged into the existing byte value through Func.setByteToInt at its
            // bit offset, so b must already hold the zone's three bytes.
            b[0] = Func.setByteToInt(b[0], (int)TypeLine, 0, 7);
            b[0] = Func.setByteToInt(b[0], DelSet, 4, 3);
            b[0] = Func.setByteToInt(b[0], NotmFire, 6, 1);

            b[1] = Func.setByteToInt(b[1], NotmSecury, 0, 1);
            b[1] = Func.setByteToInt(b[1], Silent, 5, 1);
            b[1] = Func.setByteToInt(b[1], DelSir, 7, 1);

            b[2] = Func.setByteToInt(b[2], DelIn, 1, 1);
            b[2] = Func.setByteToInt(b[2], DelAlarm, 2, 3);

            return b;
        }

        /// <summary>
        /// Устанавливает данные из массива объектов прибора
        /// </summary>
        /// <param name="b">Массив байт, хранящий всю информацию о приборе</param>
        public override void FillObject(byte[] b, Pribor pribor)
        {
            // Mirrors the layout used by GetBytes. TypeLine is taken as stored, while GetBytes
            // overwrites it from the device bindings on the next write.
            TypeLine = (typeZonePribor)Func.getIntFromByte(b[0], 0, 7);
            DelSet = Func.getIntFromByte(b[0], 4, 3);
            NotmFire = Func.getIntFromByte(b[0], 6, 1);

            NotmSecury = Func.getIntFromByte(b[1], 0, 1);
            Silent = Func.getIntFromByte(b[1], 5, 1);
            DelSir = Func.getIntFromByte(b[1], 7, 1);

            DelIn = Func.getIntFromByte(b[2], 1, 1);
            DelAlarm = Func.getIntFromByte(b[2], 2, 3);
        }

        /// <summary>
        /// Конвертирует из массива байтов в строку. Красиво записывает в имя объекта.
        /// </summary>
        /// <param name="b">Входящий массив</param>
        public void SetName(Byte[] b)
        {
            // The ASCII bytes are turned into text, then passed through Func.cropExtraSimbol
            // before being stored as NameZone.
            string s = "";
            s = Func.AsciiArrayToString(b);
            s = Func.cropExtraSimbol(s);
            this.NameZone = s;
        }

        /// <summary>
        /// Получение массива байт имени зоны. Если имени нет, формируется имя по умолчанию
        /// </summary>
        /// <returns>Массив байт имени зоны</returns>
        public byte[] GetName()
        {
            // Writes the default into NameZone as a side effect. For example, NummLine 3 gives "РУ
            // 3".
            if (this.NameZone == "") this.NameZone = "РУ " + (this.NummLine).ToString();
            byte[] arr = Func.ToAsciiArray(this.NameZone);
            // Array.Resize truncates longer names to 16 bytes and pads shorter ones with zero
            // bytes, so the result is always 16 bytes.
            Array.Resize(ref arr, Pribor.SizeName);
            return arr;
        }

        /// <summary>
        /// Получаем цвет рамки объекта
        /// </summary>
        /// <param name="select">Выделен ли объект</param>
        /// <returns>Цвет рамки. Цвет рамки выбранного объекта черный, иначе - серый</returns>
        public Color GetColorBorder(bool select)
        {
            if (!select) return Color.LightGray;
            return Color.Black;
        }

        /// <summary>
        /// Возвращает цвет текста
        /// </summary>
        /// <param name="select">Если объект выделен - цвет выделения объектов в списке, в ином случае серый</param>
        /// <returns>Возвращает цвет текста</returns>
        public Color GetColorFont(bool select)
        {
            // The selected colour comes from the shared StaticData.ColorsProgramm settings.
            if (select) return StaticData.ColorsProgramm.SelectItemToList;
            return Color.LightGray;
        }

        #endregion

        /// <summary>
        /// Проверяем, привязан ли ключ к зоне
        /// </summary>
        /// <param name="maskZone">Входящий байтовый массив кей2tMask - в каждом бите лежит информация о привязке данного объекта</param>
        /// <returns></returns>
        public bool IsKueyToZone(byte[] maskZone)
        {
            // Bit position for this zone in the mask. For NummLine 10: zoneIndex 9, byte index 1,
            // bit 1. The mask must have at least (NummLine + 7) / 8 bytes, or indexing throws.
            int zoneIndex = this.NummLine - 1;
            int numBite = zoneIndex / 8;
            int bit = zoneIndex - numBite * 8;
            if (Func.getIntFromByte(maskZone[numBite], bit, 1) == 1) return true;
            return false;
        }

        #region StaticProcedures
        public static class StaticProcedures
        {
            /// <summary>
            /// Uses the same zone-to-bit arithmetic as IsKueyToZone. Zones whose bit is set become
            /// Select; zones whose bit is clear keep their current State.
            /// </summary>
            public static void SetMaskZone(byte[] mask, List<Zone> lines)
            {
                foreach (var item in lines)
                {
                    int zoneIndex = item.NummLine - 1;
                    int numBite = zoneIndex / 8;
                    int bit = zoneIndex - numBite * 8;
                    if (Func.getIntFromByte(mask[numBite], bit, 1) == 1)
                        item.State = EnStateItemZoneDisplay.Select;
                }
            }

            /// <summary>
            /// Returns the first match in a fixed priority: Secure, Fire, AddressNotification,
            /// SecureButton. A zone holding both secure and fire devices therefore reports Secure.
            /// Devices mapping to Other never decide the result, so a zone with only such devices
            /// reports None.
            /// </summary>
            public static EnTypeZone GetTypeZone(int nummZone)
            {
                if (StaticData.Pribor.Devices.Any(x => RDevice.StaticDevice.GetTypeZoneByDevice(x) == EnTypeZone.Secure && x.NumberZone() == nummZone)) return EnTypeZone.Secure;
                if (StaticData.Pribor.Devices.Any(x => RDevice.StaticDevice.GetTypeZoneByDevice(x) == EnTypeZone.Fire && x.NumberZone() == nummZone)) return EnTypeZone.Fire;
                if (StaticData.Pribor.Devices.Any(x => RDevice.StaticDevice.GetTypeZoneByDevice(x) == EnTypeZone.AddressNotification && x.NumberZone() == nummZone)) return EnTypeZone.AddressNotification;
                if (StaticData.Pribor.Devices.Any(x => RDevice.StaticDevice.GetTypeZoneByDevice(x) == EnTypeZone.SecureButton && x.NumberZone() == nummZone)) return EnTypeZone.SecureButton;

                return EnTypeZone.None;
            }
        }
        #endregion

    }
}
