/*
 * Decodes one panel status packet into header values, fault flags, output lines, jumper masks,
 * zone states and remote device states, then turns them into a Russian text report. ParseData
 * walks the packet with a running offset, and its later positions depend on counts read from the
 * packet itself. It clears and refills the shared lists, links each device to the zone with the
 * matching number, and raises UpdateData last. GetStateText reads those lists and asks the fault,
 * zone and device objects for their own lines. IsShow is the common rule those objects use to
 * decide which lines appear.
 */
using LibrarySYRETIA.Classes;

namespace libObjects
{
    public class StatePribor
    {
        private byte[] data;

        public int TypePribor { get; set; }

        public int HV { get; set; }

        public int FV { get; set; }

        public byte[] SerNumber { get; set; }

        public StateFaultPribor faultPribor { get; set; }

        public int Voltage { get; set; }

        public Pribor.EnModePribor ModePribor { get; set; }

        //КОНФИГУРАЦИЯ
        public int MaxCountKey { get; set; }

        public int CountZones { get; set; }

        public int CountDevice { get; set; }

        public int IsNeedUpdateConfig { get; set; }

        //ВЫХОДЫ
        public System.Collections.Generic.List<TBool<Pribor.EnOutputLine>> listOutputLine { get; set; } = new System.Collections.Generic.List<TBool<Pribor.EnOutputLine>>();

        //МАСКИ
        public System.Collections.Generic.List<bool> MaskJamper { get; set; } = new System.Collections.Generic.List<bool>();

        public System.Collections.Generic.List<bool> MaskJamperState { get; set; } = new System.Collections.Generic.List<bool>();

        //ЗОНЫ
        public System.Collections.Generic.List<StateZone> StatesZones { get; set; } = new System.Collections.Generic.List<StateZone>();

        public System.Collections.Generic.List<StateDevice> StatesDevices { get; set; } = new System.Collections.Generic.List<StateDevice>();

        /// <summary>
        /// Raised at the end of every ParseData. The parse run by the constructor reaches no
        /// handler, because none can be attached before the object exists.
        /// </summary>
        public event UpdateDataD UpdateData;

        public delegate void UpdateDataD(StatePribor state);

        #region [+]Constructor...

        public StatePribor(byte[] _data)
        {
            this.data = _data;
            ParseData(data);
        }

        #endregion [-]Constructor...

        /// <summary>
        /// Fixed part of the packet: type in bytes 0–3, versions in 4–5 and 6–7, serial in 8–11,
        /// fault mask in 12–15, fault state in 16–19, outputs in byte 21, mode in 24 and jumper
        /// mask in 25. BitConverter reads these in machine byte order, which is little-endian on
        /// x86 and x64.
        /// </summary>
        public void ParseData(byte[] _data)
        {
            this.data = _data;

            byte[] newData = new byte[4];
            System.Array.Copy(data, 0, newData, 0, newData.Length);
            TypePribor = System.BitConverter.ToInt32(newData, 0);

            newData = new byte[2];
            System.Array.Copy(data, 4, newData, 0, newData.Length);
            HV = System.BitConverter.ToInt16(newData, 0);

            newData = new byte[2];
            System.Array.Copy(data, 6, newData, 0, newData.Length);
            FV = System.BitConverter.ToInt16(newData, 0);

            SerNumber = new byte[4];
            System.Array.Copy(data, 8, SerNumber, 0, SerNumber.Length);
            SerNumber = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Reverse(SerNumber));

            byte[] dataMaskFault = new byte[4];
            System.Array.Copy(data, 12, dataMaskFault, 0, dataMaskFault.Length);

            newData = new byte[4];
            System.Array.Copy(data, 16, newData, 0, newData.Length);

            faultPribor = new StateFaultPribor(newData, dataMaskFault);

            ModePribor = (Pribor.EnModePribor)data[24];

            //ВЫХОДЫ
            listOutputLine.Clear();
            // Bit i of byte 21 becomes the state of the output whose enum number is i. A one-byte
            // BitArray has only 8 bits, so the enum can hold at most 8 values.
            System.Collections.BitArray lineArray = new System.Collections.BitArray(new byte[] { data[21] });
            for (int i = 0; i < new System.Collections.Generic.List<Pribor.EnOutputLine>((Pribor.EnOutputLine[])System.Enum.GetValues(typeof(Pribor.EnOutputLine))).Count; i++)
            {
                listOutputLine.Add(new TBool<Pribor.EnOutputLine>((Pribor.EnOutputLine)i, lineArray.Get(i)));
            }

            MaskJamper = new System.Collections.Generic.List<bool>();
            System.Collections.BitArray bitArrayMask = new System.Collections.BitArray(new byte[] { data[25] });
            for (int i = 0; i < 8; i++)
            {
                MaskJamper.Add((bitArrayMask.Get(i)));
            }

            int offset = 26;

            MaxCountKey = data[offset];
            offset = offset + 1;

            // Skips the key bitmap, which is MaxCountKey/8 bytes long. Example: MaxCountKey 16
            // moves the offset from 27 to 29. CountZones is then read at 29, the zone mask at
            // 30–33 and the second mask at 34–37, and zone records start at 38.
            offset = offset + MaxCountKey / 8;

            CountZones = data[offset];
            offset = offset + 1;

            byte[] maskZone = new byte[4];
            System.Array.Copy(data, offset, maskZone, 0, maskZone.Length);
            offset = offset + maskZone.Length;

            byte[] maskDevice = new byte[4];
            System.Array.Copy(data, offset, maskDevice, 0, maskDevice.Length);
            offset = offset + maskDevice.Length;

            StatesZones.Clear();
            // Every zone slot takes 4 bytes whether or not its mask bit is set, because newData is
            // always 4 bytes here; only zones with the bit set are created. The mask has 32 bits,
            // so CountZones above 32 throws. Example: CountZones 3 with records from 38 puts
            // CountDevice at 50.
            for (int i = 0; i < CountZones; i++)
            {
                System.Collections.BitArray bitMaskZone = new System.Collections.BitArray(maskZone);

                if (bitMaskZone.Get(i))
                {
                    newData = new byte[4];
                    System.Array.Copy(data, offset, newData, 0, newData.Length);
                    // Zones are numbered from 1, and every zone gets the second 4-byte mask as the
                    // mask for its text lines.
                    StatesZones.Add(new StateZone(i + 1, newData, maskDevice, CountZones));
                }
                offset = offset + newData.Length;
            }

            CountDevice = data[offset];
            offset = offset + 1;

            byte[] maskDeviceState = new byte[4];
            System.Array.Copy(data, offset, maskDeviceState, 0, maskDeviceState.Length);
            offset = offset + maskDeviceState.Length;

            StatesDevices.Clear();
            // Every 4-byte device record is added to StatesDevices. It is cross-linked only when a
            // created zone has the number in its NumberZone, so devices whose zone was masked out
            // stay unlinked.
            for (int i = 0; i < CountDevice; i++)
            {
                newData = new byte[4];
                System.Array.Copy(data, offset, newData, 0, newData.Length);
                StateDevice dev = new StateDevice(i + 1, newData, maskDeviceState, CountZones);
                StateZone z = StatesZones.Find(zone => zone.Number == dev.NumberZone);
                if (z != null)
                {
                    z.ListDevices.Add(dev);
                    dev.ListZones.Add(z);
                }
                StatesDevices.Add(dev);
                offset = offset + newData.Length;
            }

            MaskJamperState = new System.Collections.Generic.List<bool>();
            System.Collections.BitArray maskStateDevice = new System.Collections.BitArray(new byte[] { data[offset] });
            for (int i = 0; i < 8; i++)
            {
                MaskJamperState.Add((maskStateDevice.Get(i)));
            }
            offset = offset + 1;

            IsNeedUpdateConfig = data[offset];

            UpdateData?.Invoke(this);
        }

        /// <summary>
        /// Builds the report in this order: timestamp, identifier, versions, panel faults, all
        /// output lines, then zones. In the collapsed form, each zone is followed by the lines of
        /// the devices whose NumberZone matches it. In the expanded form, zones stand alone and all
        /// devices follow in a separate section. Trim drops the trailing newlines.
        /// </summary>
        public string GetStateText(bool isExpanded)
        {
            string str = "";

            str = str + System.DateTime.Now + "\n";
            str = str + "Идентификационный номер: " + StaticData.IdentificatorPribor.identifPriborString + "\n";
            str = str + "Аппаратная версия прибора: " + GetTextVersion(System.BitConverter.GetBytes(HV)) + "\n";
            str = str + "Программная версия прибора: " + GetTextVersion(System.BitConverter.GetBytes(FV)) + "\n";
            str = str + "\n";
            str = str + "Неисправности прибора:\n";
            str = str + faultPribor.GetStateText(isExpanded) + "\n";
            str = str + "\n";
            str = str + "Состояние выходов:\n";
            foreach (TBool<Pribor.EnOutputLine> i in listOutputLine)
            {
                str = str + i.tValue.GetDescription() + " - " + (i.bValue ? "Вкл" : "Выкл") + "\n";
            }
            str = str + "\n";
            str = str + "Состояние зон:\n";
            foreach (StateZone zone in StatesZones)
            {
                str = str + zone.GetStateText(isExpanded);
                if (!isExpanded)
                {
                    foreach (StateDevice dev in StatesDevices.FindAll(x => x.NumberZone == zone.Number))
                    {
                        string s = "";
                        if (isExpanded)
                        {
                            s = dev.GetStateTextExpand(isExpanded);
                        }
                        else
                        {
                            s = dev.GetStateText(isExpanded);
                        }
                        str = str + (s.Length > 0 ? s : "");
                    }
                }
            }
            if (isExpanded)
            {
                str = str + "\n";
                str = str + "Состояние РУ:\n";
                foreach (StateDevice dev in StatesDevices)
                {
                    str = str + dev.GetStateTextExpand(isExpanded);
                }
            }
            return str.Trim();
        }

        /// <summary>
        /// Turns each non-zero byte into its ASCII character and joins the characters with commas.
        /// Example: packet version bytes 65 and 66 give HV 0x4241, GetBytes yields 65, 66, 0, 0,
        /// and the result is "A,B". All zeros give an empty string.
        /// </summary>
        public string GetTextVersion(byte[] data)
        {
            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
            string resString = "";
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] != 0)
                {
                    resString = resString + ascii.GetString(new byte[] { data[i] }) + ",";
                }
            }
            if (resString.Length > 0)
            {
                resString = resString.Remove(resString.Length - 1, 1);
            }
            return resString;
        }

        /// <summary>
        /// A line is never shown when its mask bit is clear. With the bit set, the expanded report
        /// always shows it, and the collapsed one shows it only when isCollapsedValue is false.
        /// Callers pass the negated flag, so a collapsed report lists only set flags. Example: mask
        /// bit on and Fault true give !Fault false, so the line shows.
        /// </summary>
        public static bool IsShow(bool isMask, bool isExpand, bool isCollapsedValue)
        {
            if (isMask)
            {
                if (isExpand)
                {
                    return true;
                }
                else
                {
                    if (isCollapsedValue) return false;
                    else return true;
                }
            }
            else return false;
        }
    }
}
