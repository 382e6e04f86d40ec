/*
 * Models one access key of the panel and converts it to and from a 16-byte block. The block holds
 * seven identifier bytes, one byte packing the key type and the identifier type, and eight
 * zone-mask bytes with one bit per zone 1–64. FillObject decodes a block read from the panel,
 * GetBytes builds one for writing, and Delete and IsDelete mark an empty slot. Zone helpers read
 * and set mask bits, and the identifier helpers compare serial numbers with or without their first
 * two bytes. The nested StaticKey class searches key lists and checks a mask before a key is
 * added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using LibrarySYRETIA.Classes;

namespace libObjects
{
    public class Key : ObjBlock
    {
        public bool isDelete { get; set; }
        public bool isNew { get; set; }
        public bool isChange { get; set; }

        // Properties
        public int NumberKey { get; set; }
        public EnTypeKey TypeKey { get; set; }
        public string Identificator { get; set; }
        public EnStateItemKeyDisplay State { get; set; }
        public EnTypeIdentifikator TypeIdentifikator { get; set; } = EnTypeIdentifikator.None;
        /// <summary>
        /// Raw identifier bytes as FillObject reads them; GetBytes writes the identifier from the
        /// Identificator string, not from this array.
        /// </summary>
        public byte[] SerNumber { get; set; } = new Byte[7];
        public byte[] AdrSys { get; set; } = new Byte[2];
        /// <summary>
        /// Eight bytes give 64 zone bits; zone n sits at position (n-1)%8 of byte (n-1)/8, as
        /// IsZoneToKey and SetZoneToKey compute it.
        /// </summary>
        public byte[] MaskZone { get; set; } = new Byte[] { 0x55, 0x55, 0x55, 0x55, 0x55, 0x55, 0x55, 0x55 };
        public string Name { get; set; } = "";
        public string Description { get; set; } = "";

        // Enums
        public enum EnTypeKey
        {
            None,
            /// <summary>
            /// SecuryPS takes the value 1 because it follows None; the numeric value is what
            /// GetBytes packs into byte 7 of the block.
            /// </summary>
            [Description("Ключ охраны")]
            SecuryPS,
            [Description("Ключ тревоги")]
            Alarm = 4,
            [Description("Ключ контроля наряда")]
            Control = 7,
        }

        public enum EnTypeIdentifikator
        {
            /// <summary>
            /// -1 marks a key without an identifier, and GetBytes then writes nothing into the
            /// block; the other values are packed into byte 7.
            /// </summary>
            None = -1,
            TM = 0,
            RB = 1,
            Pass = 2,
            RBPass = 3
        }

        public enum EnStateItemKeyDisplay
        {
            NoSelect = 0,
            Select = 1,
            Find = 2
        }

        // Constructor
        public Key(int numberKey)
        {
            this.NumberKey = numberKey;
        }

        // Methods
        public byte[] GetArrIdentificator()
        {
            // For RB and RBPass only bytes 2–6 are copied and bytes 0–1 stay zero, so the first
            // two serial bytes never take part in a comparison; other types copy all seven.
            byte[] arr = new Byte[SerNumber.Length];

            if (TypeIdentifikator == EnTypeIdentifikator.RB || TypeIdentifikator == EnTypeIdentifikator.RBPass)
            {
                Array.Copy(SerNumber, 2, arr, 2, 5);
            }
            else
            {
                Array.Copy(SerNumber, 0, arr, 0, arr.Length);
            }
            return arr;
        }

        /// <summary>
        /// Masks the incoming identifier the same way GetArrIdentificator masks the stored one:
        /// when type is 1 or this key is RBPass, only bytes 2–6 are kept. ident needs at least
        /// seven bytes. Example: AA BB 01 02 03 04 05 with type 1 becomes 00 00 01 02 03 04 05
        /// before the comparison.
        /// </summary>
        public bool CompareIdentif(byte[] ident, int type)
        {
            byte[] arr = new Byte[ident.Length];
            if (type == 1 || TypeIdentifikator == EnTypeIdentifikator.RBPass)
            {
                for (int i = 2; i < 7; i++)
                {
                    arr[i] = ident[i];
                }
            }
            else
            {
                for (int i = 0; i < ident.Length; i++)
                {
                    arr[i] = ident[i];
                }
            }
            return ArrayOperation.CompareTwoArray<byte>(arr, GetArrIdentificator());
        }

        public string DisplayHexstring()
        {
            return Identificator;
        }

        /// <summary>
        /// Builds the 16-byte block from Identificator, which must hold at least 14 hex digits or
        /// parsing fails. Byte 7 receives TypeKey and TypeIdentifikator through setByteToInt at
        /// positions 0 and 6, and bytes 8–15 receive MaskZone. For a key without an identifier the
        /// block is returned as created, all zeros.
        /// </summary>
        public override byte[] GetBytes(byte[] b, Pribor pribor)
        {
            int index = 0;
            byte[] record = new byte[Pribor.SizeKey];

            if (TypeIdentifikator != EnTypeIdentifikator.None)
            {
                switch (TypeIdentifikator)
                {
                    case EnTypeIdentifikator.TM:
                    case EnTypeIdentifikator.RB:
                    case EnTypeIdentifikator.Pass:
                    case EnTypeIdentifikator.RBPass:
                        for (int i = 0; i < 7; i++)
                        {
                            // Each pair of hex characters becomes one byte; for example, "01AB…"
                            // gives 0x01 and then 0xAB.
                            record[index] = byte.Parse(Identificator.Substring(i * 2, 2), System.Globalization.
                            NumberStyles.HexNumber);
                            index++;
                        }
                        // This changes the key's own TypeIdentifikator to RB, and that value is
                        // what gets packed into byte 7. FillObject restores RBPass only through
                        // its check on the last serial byte.
                        if (TypeIdentifikator == EnTypeIdentifikator.RBPass)
                        {
                            TypeIdentifikator = EnTypeIdentifikator.RB;
                        }
                        break;
                }
                // Тип ключа
                record[index] = Func.setByteToInt(record[index], (int)TypeKey, 0, 6);
                // Тип идентификатора 
                record[index] = Func.setByteToInt(record[index], (int)TypeIdentifikator, 6, 3);
                index++;

                // index is 8 here, so the eight mask bytes fill positions 8–15 exactly.
                Array.Copy(MaskZone, 0, record, index, MaskZone.Length);
            }
            return record;
        }

        /// <summary>
        /// Decodes a block read from the panel. A byte 7 of 0 or 255 marks an empty slot and clears
        /// the key. Otherwise bytes 0–6 become SerNumber and Identificator, byte 7 gives the
        /// identifier and key types, and bytes 8–15 give the zone mask. State is reset to NoSelect
        /// in every case.
        /// </summary>
        public override void FillObject(byte[] b, Pribor pribor)
        {
            int typeKey = b[7];

            switch (typeKey)
            {
                case 0:
                case 255:
                    Delete();
                    break;
                default:
                    byte[] by1 = new byte[4];
                    Array.Copy(b, 8, by1, 0, 4);

                    string hexStr = "";
                    Array.Copy(b, 0, this.SerNumber, 0, 7);

                    this.TypeIdentifikator = (EnTypeIdentifikator)Func.getIntFromByte(typeKey, 6, 3);
                    // A last serial byte of 0x26 overrides the identifier type read from byte 7
                    // and marks the key as RBPass.
                    if (SerNumber[6] == 0x26)
                    {
                        this.TypeIdentifikator = EnTypeIdentifikator.RBPass;
                    }
                    byte[] barr = new byte[7];
                    switch (this.TypeIdentifikator)
                    {
                        case EnTypeIdentifikator.TM:
                        case EnTypeIdentifikator.RB:
                        case EnTypeIdentifikator.Pass:
                        case EnTypeIdentifikator.RBPass:
                            barr = new byte[7];
                            Array.Copy(b, 0, barr, 0, 7);
                            // BitConverter gives dash-separated upper-case hex pairs; removing the
                            // dashes leaves 14 characters, the form GetBytes parses back.
                            hexStr = BitConverter.ToString(barr, 0, 7).Replace("-", "");
                            break;
                        case EnTypeIdentifikator.None:
                            Delete();
                            break;
                    }
                    this.Identificator = hexStr;
                    this.TypeKey = (EnTypeKey)Func.getIntFromByte(typeKey, 0, 63);
                    Array.Copy(b, 8, MaskZone, 0, MaskZone.Length);
                    byte outputRelay = b[15];
                    break;
            }
            this.State = EnStateItemKeyDisplay.NoSelect;
        }

        /// <summary>
        /// Lists the 1-based number of every set mask bit, separated by ", ". For example, byte 0
        /// with positions 0 and 2 set and byte 1 with position 0 set give "1, 3, 9". Returns ""
        /// when no bit is set.
        /// </summary>
        public string GetMaskZoneToDisplay()
        {
            string str = "";
            for (int i = 0; i < MaskZone.Length * 8; i++)
            {
                int index = i / 8;
                int pos = i - (index * 8);

                if (BitOperation.GetValueFromByte(MaskZone[index], pos, 1) != 0)
                {
                    str = str + (i + 1).ToString() + ", ";
                }
            }
            str.TrimEnd();
            if (str != "")
            {
                // Drops the trailing ", " left after the last zone number.
                str = str.Remove(str.Length - 2, 2);
            }
            return str;
        }

        /// <summary>
        /// Only the first set bit of the given mask decides the result: true if the key's mask has
        /// that bit too, otherwise false. The result is also false when the given mask has no set
        /// bit. The given mask must not be longer than MaskZone.
        /// </summary>
        public bool IsZoneToKey(byte[] maskZone)
        {
            for (int i = 0; i < maskZone.Length * 8; i++)
            {
                int index = i / 8;
                int pos = i - (index * 8);

                if (BitOperation.GetValueFromByte(maskZone[index], pos, 1) == 1)
                {
                    if (BitOperation.GetValueFromByte(MaskZone[index], pos, 1) == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Decodes the name block as UTF-16 text, then passes it through cropExtraSimbol before
        /// storing it.
        /// </summary>
        public void SetName(byte[] b)
        {
            string str = "";
            str = Encoding.Unicode.GetString(b);

            str = Func.cropExtraSimbol(str);
            this.Name = str;
        }

        /// <summary>
        /// Encodes the name as UTF-16 and pads or truncates the result to 16 bytes, so at most
        /// eight two-byte characters survive; shorter names are padded with zero bytes.
        /// </summary>
        public byte[] GetName()
        {
            byte[] bufName = Encoding.Unicode.GetBytes(Name);
            Array.Resize<byte>(ref bufName, Pribor.SizeName);
            return bufName;
        }

        /// <summary>
        /// A key counts as deleted only when its type is 0 and it also has no identifier; Delete
        /// produces exactly this state.
        /// </summary>
        public bool IsDelete()
        {
            if ((int)this.TypeKey == 0 && this.TypeIdentifikator == EnTypeIdentifikator.None)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clears the types, identifier, serial and system-address bytes, name and description;
        /// MaskZone is left as it was.
        /// </summary>
        public void Delete()
        {
            this.TypeIdentifikator = EnTypeIdentifikator.None;
            TypeKey = EnTypeKey.None;
            this.TypeIdentifikator = EnTypeIdentifikator.None;
            this.Identificator = "";
            Func.fillArrayByte(SerNumber, 0);
            Func.fillArrayByte(AdrSys, 0);
            Name = "";
            Description = "";
        }

        /// <summary>
        /// Maps an attribute code to a key type number; any code not listed falls back to 1. For
        /// example, 0x3EA gives 2 and 0x47E gives 126.
        /// </summary>
        public static int getTypeKeyTrevoga(int attr)
        {
            int TypeKey = 1;
            switch (attr)
            {
                case 0x1:
                    TypeKey = 1;//Охраны ПОЖАР
                    break;
                case 0x2:
                    TypeKey = 2;//База данных
                    break;
                case 0x3:
                    TypeKey = 3;//Группа объектов
                    break;
                case 0x4:
                    TypeKey = 4;//Ключ тревоги
                    break;
                case 0x7E:
                    TypeKey = 126;//Ключ наряда «Взятие под охрану всех зон» (№ 7Е)
                    break;
                case 0x3EA:
                    TypeKey = 2;//Ключ «Объект» (№ 1002)
                    break;
                case 0x47E:
                    TypeKey = 126;//Ключ наряда «Снятие с охраны всех зон» (№ 1126)
                    break;
            }
            return TypeKey;
        }

        /// <summary>
        /// Takes a 1-based zone number; zone 10 becomes bit 9, which is byte 1, position 1. With
        /// the 8-byte mask, valid zones are 1–64, and larger numbers run past the array.
        /// </summary>
        public bool IsZoneToKey(int zone)
        {
            zone--;
            int index = zone / 8;
            int pos = zone - index * 8;
            if (Func.getIntFromByte(MaskZone[index], pos, 1) == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the same 1-based zone-to-byte-and-bit mapping as IsZoneToKey and rewrites only that
        /// one bit.
        /// </summary>
        public void SetZoneToKey(int zone, bool value)
        {
            zone--;
            int index = zone / 8;
            int pos = zone - index * 8;
            MaskZone[index] = Func.setByteToInt(MaskZone[index], (value) ? 1 : 0, pos, 1);
        }

        public override string ToString()
        {
            return this.Identificator;
        }

        // Static
        static public class StaticKey
        {
            /// <summary>
            /// Scans key numbers 1 to list.Count in order and returns the lowest-numbered key in
            /// the deleted state, or null. Keys numbered above the list size are never considered.
            /// </summary>
            static public Key FindEmptyKey(List<Key> list)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    Key key = list.FirstOrDefault(x => x.NumberKey == i + 1 && x.IsDelete() == true);
                    if (key != null)
                    {
                        return key;
                    }
                }
                return null;
            }

            /// <summary>
            /// Compares all seven stored serial bytes, without the two-byte masking of
            /// CompareIdentif, and returns the first match or null.
            /// </summary>
            static public Key GetKeyByIdentificator(List<Key> listKeys, byte[] identificator)
            {
                foreach (Key key in listKeys)
                {
                    if (ArrayOperation.CompareTwoArray<byte>(key.SerNumber, identificator))
                    {
                        return key;
                    }
                }
                return null;
            }

            /// <summary>
            /// Makes a single check: if the mask has the bit for StaticData.ZoneNotificationNumber
            /// set, a NotifNeedKey error is added. An empty list means no error was found.
            /// </summary>
            static public List<KeyError> GetErrorAddKey(Key key, byte[] mask)
            {
                List<KeyError> listReturn = new List<KeyError>();

                int index = (StaticData.ZoneNotificationNumber - 1) / 8;
                int pos = StaticData.ZoneNotificationNumber - 1 - index * 8;
                if (BitOperation.GetValueFromByte(mask[index], pos, 1) == 1)
                {
                    listReturn.Add(new KeyError(key, enTypeKeyError.NotifNeedKey));
                }

                return listReturn;
            }
        }

        // Sub classes
        public class KeyError
        {
            public Key CurrentKey { get; set; }
            public enTypeKeyError TypeError { get; set; }

            public KeyError(Key key, enTypeKeyError typeError)
            {
                this.CurrentKey = key;
                this.TypeError = typeError;
            }

            /// <summary>
            /// Only NotifNeedKey has a message; every other error type gives an empty string.
            /// </summary>
            static public string GetTextError(enTypeKeyError typeError)
            {
                switch (typeError)
                {
                    case enTypeKeyError.NotifNeedKey:
                        return "Добавление ключей в зону оповещения запрещено.";

                    case enTypeKeyError.None:
                        return "";

                    default:
                        return "";
                }
            }
        }

        public enum enTypeKeyError
        {
            None = 0,
            repeat = 1,
            nullZone = 2,
            repeatSerNumber = 3,
            maxDevice = 4,
            NotifNeedNotif = 5,
            NotifNeedNotif2 = 6,
            NotifNeedKey = 7,
            SetFireError = 8,
            SetSecureError = 9,
            SetButtonError = 10
        }
    }
}
