/*
 * Checks the libObjects byte formats without any window. StatePribor, StateFaultPribor and
 * StateDevice decode a status packet into panel, zone and device states and build text reports
 * from it, and StateModem splits a modem status into its modems. Records such as Zone, RDevice,
 * Key, ChannelConnect, BlockExtension and SMSCall are written with GetBytes and read back with
 * FillObject. DataPacketProcedures and the packet wrappers cut a configuration image into USB
 * packets. Classes that read StaticData.Pribor or change the packet sizes set their own values and
 * restore them afterwards, and they share the StaticData collection so their runs do not overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using libObjects;
using UsbHidSYRETIA;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Status decoding and its report; these read StaticData.Pribor, so they share its collection.
    /// </summary>
    [Collection("StaticData")]
    public class StatusTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from a fresh Pribor, and
        /// Dispose puts the saved one back even when an assert fails.
        /// </summary>
        private readonly Pribor saved = StaticData.Pribor;

        public StatusTests() { StaticData.Pribor = new Pribor(StaticData.CountZone, StaticData.CountDevice); }

        public void Dispose() { StaticData.Pribor = saved; }

        /// <summary>
        /// 16 keys, 3 zones with zone 2 masked out, zone 1 guarded and on fire, zone 3 (the
        /// notification zone) faulty, device 1 (SMK, zone 1) on and alarmed, device 2 (PIO) in the
        /// masked-out zone 2.
        /// </summary>
        private static byte[] Packet()
        {
            byte[] p = new byte[65];
            // Bytes 4 and 5, read low first, give the hardware version 0x4241 that the first test
            // expects; the report prints them as A,B.
            p[0] = 0x10; p[4] = 65; p[5] = 66; p[6] = 0x31;
            p[8] = 1; p[9] = 2; p[10] = 3; p[11] = 4;
            p[12] = 0x04; p[16] = 0x04;
            p[21] = 0x05; p[24] = 1; p[25] = 0x81;
            p[26] = 16; p[29] = 3; p[30] = 0x05; p[34] = 0xFF; p[35] = 0xFF;
            p[38] = 0x02; p[39] = 0x20;
            p[42] = p[43] = p[44] = p[45] = 0xFF;
            p[46] = 0x08;
            p[50] = 2; p[51] = 0xFF; p[52] = 0xFF;
            p[55] = 0x04; p[56] = 0x10; p[57] = 1 << 2; p[58] = 0x04;
            p[61] = 2 << 2; p[62] = 0x08;
            p[63] = 0x02; p[64] = 1;
            return p;
        }

        [Fact]
        public void StatusPacketDecodesIntoPanelZonesAndDevices()
        {
            StatePribor s = new StatePribor(Packet());
            Assert.Equal(new object[] { 16, 0x4241, 0x31, Pribor.EnModePribor.Service, 16, 3, 2, 1 },
                new object[] { s.TypePribor, s.HV, s.FV, s.ModePribor, s.MaxCountKey, s.CountZones, s.CountDevice, s.IsNeedUpdateConfig });
            Assert.Equal(new byte[] { 4, 3, 2, 1 }, s.SerNumber);
            Assert.True(s.faultPribor.FaultPowerIn1);
            Assert.Equal(new[] { true, false, true, false, false }, s.listOutputLine.Select(x => x.bValue));
            Assert.True(s.MaskJamper[0] && s.MaskJamper[7] && s.MaskJamperState[1]);
            // Only zones 1 and 3 appear because zone 2 is masked out, so the notification zone
            // comes second and carries the fault.
            Assert.Equal(new[] { 1, 3 }, s.StatesZones.Select(z => z.Number));
            StateZone z1 = s.StatesZones[0];
            Assert.True(z1.State == EnOnOff.On && z1.Fire && !z1.Alarm && s.StatesZones[1].Fault);
            StateDevice d1 = s.StatesDevices[0], d2 = s.StatesDevices[1];
            Assert.True(d1.DeviceOn && d1.Alarm && d1.State == EnOnOff.On && d1.Type == 4);
            // The zone holds the very object found in StatesDevices, not a copy.
            Assert.Same(d1, z1.ListDevices.Single());
            Assert.Equal(2, d2.NumberZone);
            // Device 2 keeps zone number 2, but its zone list stays empty because zone 2 is not in
            // StatesZones.
            Assert.Empty(d2.ListZones);
        }

        [Fact]
        public void ParseDataRefillsTheListsAndRaisesUpdateData()
        {
            StatePribor s = new StatePribor(Packet());
            StatePribor raised = null;
            s.UpdateData += x => raised = x;
            byte[] p = Packet();
            p[30] = 0x01;
            // Parsing again into the same object replaces the lists rather than appending to them.
            // Changing byte 30 from 0x05 to 0x01 leaves one zone, while the 2 devices and 5 output
            // lines keep their counts.
            s.ParseData(p);
            Assert.Same(s, raised);
            Assert.Single(s.StatesZones);
            Assert.Equal(2, s.StatesDevices.Count);
            Assert.Equal(5, s.listOutputLine.Count);
        }

        [Fact]
        public void CollapsedReportListsOnlySetFlagsWithDevicesUnderTheirZone()
        {
            // The collapsed report prints set flags only. It has no alarm line because zone 1's
            // alarm is off, and it leaves out device 2 of the masked-out zone. Devices are nested
            // under their zone instead of a separate device section.
            string t = new StatePribor(Packet()).GetStateText(false);
            Assert.Contains("Аппаратная версия прибора: A,B\n", t);
            Assert.Contains("Неисправности прибора:\nВвод питания1 прибора - Неисправность\n", t);
            Assert.Contains("Реле 1 - Вкл\nРеле 2 - Выкл\nСирена - Вкл\n", t);
            Assert.Contains("Зона №1 \n", t);
            Assert.Contains("Состояние охраны - Взят\nПожар - Есть\n     Тревога, Включен", t);
            Assert.Contains(" РУ №1 [ВС-СМК ВЕКТОР]\n", t);
            Assert.Contains("Зона оповещения \nОписание: \nНеисправность (прочая) - Есть", t);
            Assert.DoesNotContain("Тревога - ", t);
            Assert.DoesNotContain("РУ №2", t);
            Assert.DoesNotContain("Состояние РУ:", t);
        }

        [Fact]
        public void ExpandedReportShowsEveryMaskedLineAndAllDevicesApart()
        {
            // The report takes zone descriptions from StaticData.Pribor, which the constructor
            // replaced for this test alone.
            StaticData.Pribor.Zones[0].NameZone = "Холл";
            string t = new StatePribor(Packet()).GetStateText(true);
            Assert.Contains("Зона №1\nОписание: Холл\nСостояние охраны - Взят\n", t);
            Assert.Contains("Тревога - Нет\nПожар - Есть\nТихая тревога - Выкл\n", t);
            // In the expanded report the device section comes after the notification zone, and
            // each device lists its own zone and alarm lines, including device 2 of the masked-out
            // zone.
            int devices = t.IndexOf("Состояние РУ:");
            Assert.True(devices > t.IndexOf("Зона оповещения"));
            string d = t.Substring(devices);
            Assert.Contains("Радиоканальное Устройство №1 [ВС-СМК ВЕКТОР]\nЗона №1\n", d);
            Assert.Contains("Тревога - Есть\nПожар - Нет\n", d);
            Assert.Contains("Радиоканальное Устройство №2 [ВС-ПИ ВЕКТОР (охранный)]\nЗона №2\n", d);
        }

        [Theory]
        [InlineData(0x0C, 0, false, 0, "НОРМА\n")]
        [InlineData(0x04, 0x04, false, 0, "Ввод питания1 прибора - Неисправность\n")]
        [InlineData(0x04, 0, true, 0, "Ввод питания1 прибора - Норма\n")]
        [InlineData(0, 0x04, true, 0, "НОРМА\n")]
        [InlineData(0x02, 0, false, 6, "НОРМА\n\nНеисправности УРС: \nНОРМА\n")]
        [InlineData(0x20002, 0x20000, true, 6, "НОРМА\n\nНеисправности УРС: \nИЭ УРС - Норма\nВскрытие корпуса УРС - Неисправность\n")]
        public void FaultReportFollowsMaskModeAndUrsMaster(int mask, int state, bool expanded, int master, string expected)
        {
            // V2020TypeMaster is set on the Pribor swapped in for this test, so it does not leak
            // to others; master 6 adds a URS section after a blank line, and master 0 leaves it
            // out.
            StaticData.Pribor.V2020TypeMaster = master;
            // A state bit counts only where its mask bit is set, so state 0x04 with mask 0 still
            // reports norm.
            Assert.Equal(expected, new StateFaultPribor(BitConverter.GetBytes(state), BitConverter.GetBytes(mask)).GetStateText(expanded));
        }

        [Fact]
        public void DeviceInTheLastZoneHidesZoneAlarmLinesAndAbsentDeviceIsBlank()
        {
            byte[] mask = { 0xFF, 0xFF, 0, 0 };
            StateDevice last = new StateDevice(4, new byte[] { 0, 0x30, 3 << 2, 0x1C }, mask, 3);
            // A device in the last zone, as the test name puts it, prints no alarm or fire lines
            // in either report.
            Assert.DoesNotContain("Тревога", last.GetStateText(false));
            Assert.DoesNotContain("Пожар", last.GetStateTextExpand(true));
            // A record reading 0xFF, 0xFF, 0, 0xFF counts as no device, and its expanded text is
            // empty.
            Assert.Equal("", new StateDevice(5, new byte[] { 0xFF, 0xFF, 0, 0xFF }, mask, 3).GetStateTextExpand(true));
            // Assert.Throws matches the exact type, so a record shorter than four bytes must be
            // refused with System.Exception itself.
            Assert.Throws<Exception>(() => new StateDevice(1, new byte[3], mask, 3));
        }

        [Theory]
        [InlineData(0x1001, "Тест; Тревога; ")]
        [InlineData(0x10000, "Отсутствует внешнее питание РУ; ")]
        public void DeviceMaskStateStringNamesEachBit(int state, string expected)
        {
            // Each set bit is named with a trailing "; ", so 0x1001, with two bits set, gives two
            // names.
            Assert.Equal(expected, StateDevice.StaticProcedures.GetMaskStateString(state));
        }

        [Theory]
        [InlineData(5, "Прибор выключен; Коммуникатор (Sim1, Ethernet); ")]
        [InlineData(0, "Прибор выключен; Коммуникатор; ")]
        public void FaultMaskStateStringListsCommunicatorInterfaces(int iface, string expected)
        {
            // The second argument lists the communicator's interfaces in brackets: 5 gives Sim1
            // and Ethernet, and 0 leaves the brackets out.
            Assert.Equal(expected, StateFaultPribor.StaticProcedures.GetMaskStateString(0x40001, iface));
        }
    }

    public class ModemStateTests
    {
        private static byte[] Item(byte type)
        {
            // One 151-byte modem entry. Bytes 147 and 148, read low first, give the balance 0x2710
            // = 10000. Byte 1, 0x3A, splits into 3 and 10 for SW 3.10, and byte 2, 0x12, into 1
            // and 2 for HW 1.2. Bytes 15 to 18 become the serial number 01-02-0A-FF.
            byte[] d = new byte[151];
            d[0] = type; d[1] = 0x3A; d[2] = 0x12;
            d[8] = 0x81; d[9] = 0x01;
            d[15] = 1; d[16] = 2; d[17] = 0x0A; d[18] = 0xFF;
            Encoding.ASCII.GetBytes("MegaFon").CopyTo(d, 19);
            Encoding.ASCII.GetBytes("Beeline").CopyTo(d, 82);
            d[145] = 80; d[147] = 0x10; d[148] = 0x27;
            return d;
        }

        [Fact]
        public void ModemStatusSplitsIntoTwoModemsWithTechnicalHalves()
        {
            // One leading byte precedes the two entries: 1 + 151 + 151 = 303, with the entries at
            // offsets 1 and 152.
            byte[] data = new byte[303];
            Array.Copy(Item(0x7D), 0, data, 1, 151);
            Array.Copy(Item(0x81), 0, data, 152, 151);
            // The technical block is two 66-byte halves, one for each modem. The IP sits at the
            // start of the first half, and the MAC 48 bytes into the second, at 66 + 48, so it
            // belongs to the WiFi modem.
            byte[] techno = new byte[132];
            Encoding.ASCII.GetBytes("10.0.0.5").CopyTo(techno, 0);
            Encoding.ASCII.GetBytes("AA-BB").CopyTo(techno, 66 + 48);
            StateModem m = new StateModem(data, techno);
            StateModemItems ge = m.StateModems[0], wifi = m.StateModems[1];
            Assert.Equal(new[] { 1, 2 }, m.StateModems.Select(x => x.Number));
            Assert.Equal(StateModemItems.EnTypeModem.WiFi, wifi.Type);
            Assert.Equal(new object[] { StateModemItems.EnStateCanals.Working, true, StateModemItems.EnStateCanals.Working, false, "MegaFon", "Beeline", 80, 10000 },
                new object[] { ge.StateEthernet, ge.StateEthernetFault, ge.StateSMS1, ge.StateSMS1Fault, ge.NameOperatorAndTDWiFi, ge.NameOperator2, ge.SignalGSM1AndWiFi, ge.BalansSim1 });
            Assert.Equal("10.0.0.5", ge.EthernetIP);
            Assert.Equal("AA-BB", wifi.EthernetMAC);
            string text = ge.ToString();
            Assert.StartsWith("GSM/Ethernet", text);
            Assert.Contains(" Состояние Ethernet: Рабочий;  Нет связи с ПЦН", text);
            Assert.Contains(" Состояние Sim1: Рабочий;  Уровень сигнала: 80% Баланс: 10000", text);
            Assert.Contains(" Состояние Sim2: не работает", text);
            Assert.Contains(" Ser.Num: 01-02-0A-FF", text);
            Assert.Contains(" HW: 1.2    SW: 3.10", text);
            Assert.StartsWith("WiFi" + Environment.NewLine + " Состояние WiFi: не работает", wifi.ToString());
        }

        [Theory]
        [InlineData(0x00, "Модем отсутствует", false)]
        [InlineData(0xFF, "Поиск модема", false)]
        [InlineData(0x33, "", true)]
        public void ModemWithoutKnownTypeGivesFixedText(byte type, string text, bool exists)
        {
            // Type 0x00 reads as no modem and 0xFF as still searching, and neither counts as
            // present; an unknown type such as 0x33 counts as present but prints nothing.
            StateModemItems m = new StateModemItems(Item(type), 1);
            Assert.Equal(text, m.ToString());
            Assert.Equal(exists, m.isExist());
        }

        [Fact]
        public void EmptyModemStatusLeavesNoModems()
        {
            // An empty status with no technical block yields an empty modem list, not an
            // exception.
            Assert.Empty(new StateModem(new byte[0], null).StateModems);
        }
    }

    /// <summary>
    /// Records to bytes and back, and the add checks; these read StaticData.Pribor.
    /// </summary>
    [Collection("StaticData")]
    public class RecordTests : IDisposable
    {
        private readonly Pribor saved = StaticData.Pribor;
        /// <summary>
        /// p is the panel swapped into StaticData.Pribor, and Put edits its device slots directly,
        /// so the zone and key checks read device links from p.
        /// </summary>
        private readonly Pribor p = new Pribor(StaticData.CountZone, StaticData.CountDevice);

        public RecordTests() { StaticData.Pribor = p; }

        public void Dispose() { StaticData.Pribor = saved; }

        private RDevice Put(int number, RDevice.EnTypeDevice code, int zone)
        {
            RDevice d = p.Devices[number - 1];
            d.KodeDevice = code;
            d.SetZoneToDevice(zone, true);
            return d;
        }

        [Theory]
        [InlineData(RDevice.EnTypeDevice.SMK, typeZonePribor.Address)]
        [InlineData(RDevice.EnTypeDevice.OSTR, typeZonePribor.AddressNotification)]
        [InlineData(RDevice.EnTypeDevice.PCN, typeZonePribor.NoUse)]
        public void ZoneBytesRoundTripAndTakeLineTypeFromItsDevices(RDevice.EnTypeDevice code, typeZonePribor line)
        {
            // The zone's line type is never set here but found from the devices bound to it.
            // Zone(1) and SetZoneToDevice(2) name the same zone, as the resulting line type shows;
            // with PCN no device is bound and the type is NoUse.
            if (code != RDevice.EnTypeDevice.PCN) Put(1, code, 2);
            Zone z = new Zone(1) { DelSet = 2, NotmFire = 1, NotmSecury = 1, Silent = 1, DelSir = 1, DelIn = 1, DelAlarm = 3 };
            byte[] b = z.GetBytes(new byte[] { 0x88, 0x5E, 0xF1 }, p);
            // From the input 0x88, 0x5E, 0xF1 the first byte becomes 0xE8 ORed with the line type
            // and the other two become 0xFF, so none of those input bits survive.
            Assert.Equal(new byte[] { (byte)(0xE8 | (int)line), 0xFF, 0xFF }, b);
            Zone back = new Zone(1);
            back.FillObject(b, p);
            Assert.Equal(new[] { (int)line, 2, 1, 1, 1, 1, 1, 3 },
                new[] { (int)back.TypeLine, back.DelSet, back.NotmFire, back.NotmSecury, back.Silent, back.DelSir, back.DelIn, back.DelAlarm });
        }

        [Fact]
        public void ZoneTypeComesFromTheGivenPanelsDevices()
        {
            Pribor other = new Pribor(StaticData.CountZone, StaticData.CountDevice);
            other.Devices[0].KodeDevice = RDevice.EnTypeDevice.OSTR;
            other.Devices[0].SetZoneToDevice(2, true);
            // Only the given panel's devices count: StaticData.Pribor has no device in that zone,
            // yet the low three bits give AddressNotification.
            Assert.Equal((int)typeZonePribor.AddressNotification, new Zone(1).GetBytes(new byte[3], other)[0] & 7);
        }

        [Fact]
        public void DeviceRecordRoundTripsWithOneZone()
        {
            RDevice d = Put(3, RDevice.EnTypeDevice.PIP, 5);
            d.SerNumber = new byte[] { 1, 2, 3, 4 };
            d.TypeDevice = RDevice.EnTypeDevice.PIP;
            d.AdrSys = new byte[] { 7, 8 };
            byte[] b = d.GetBytes(new byte[] { 0, 0xC0, 0, 0, 0, 0, 0, 0, 0 }, p);
            // The second byte 0xC5 is the input's 0xC0 combined with zone 5; the type code 0x0C
            // appears at bytes 0 and 6, with the serial number between them and the system address
            // last.
            Assert.Equal(new byte[] { 0x0C, 0xC5, 1, 2, 3, 4, 0x0C, 7, 8 }, b);
            RDevice back = new RDevice(3);
            back.SetZoneToDevice(9, true);
            // FillObject drops the earlier zone 9 link, so the device ends up with exactly the
            // zone in its record.
            back.FillObject(b, p);
            Assert.Equal(5, back.NumberZone());
            Assert.False(back.IsZoneToDevice(9));
            Assert.Equal("01-02-03-04", back.ToString());
            Assert.Equal(new byte[] { 7, 8 }, back.AdrSys);
        }

        [Fact]
        public void UnboundDeviceWritesAllOnesZoneByteAndReadsBackUnbound()
        {
            RDevice d = new RDevice(1);
            byte[] b = d.GetBytes(new byte[9], p);
            // A device with no zone writes 0xFF as its zone byte and reads back as zone -1.
            Assert.Equal(0xFF, b[1]);
            d.FillObject(b, p);
            Assert.Equal(-1, d.NumberZone());
        }

        [Fact]
        public void KeyBlockRoundTrips()
        {
            Key k = new Key(1) { Identificator = "01020304050607", TypeKey = Key.EnTypeKey.Control, TypeIdentifikator = Key.EnTypeIdentifikator.Pass };
            k.SetZoneToKey(2, true);
            byte[] b = k.GetBytes(null, p);
            Assert.Equal(0x87, b[7]);
            Key back = new Key(1);
            back.FillObject(b, p);
            Assert.Equal("01020304050607", back.Identificator);
            Assert.Equal(Key.EnTypeKey.Control, back.TypeKey);
            Assert.Equal(Key.EnTypeIdentifikator.Pass, back.TypeIdentifikator);
            // The mask display is compared on its first 13 characters only.
            Assert.Equal("1, 2, 3, 5, 7", back.GetMaskZoneToDisplay().Substring(0, 13));
            // An all-zero 16-byte block reads back as deleted, and a key whose identifier kind is
            // None writes all zeros.
            back.FillObject(new byte[16], p);
            Assert.True(back.IsDelete());
            Assert.Equal(new byte[16], new Key(2) { TypeIdentifikator = Key.EnTypeIdentifikator.None }.GetBytes(null, p));
        }

        [Fact]
        public void RbPassKeyIsWrittenAsRbAndReadBackAsRbPass()
        {
            Key k = new Key(1) { Identificator = "AABB0102030426", TypeKey = Key.EnTypeKey.SecuryPS, TypeIdentifikator = Key.EnTypeIdentifikator.RBPass };
            byte[] b = k.GetBytes(null, p);
            // RBPass is written with 0x41 in byte 7 yet reads back as RBPass. The identifier's
            // first two bytes, AA and BB, differ from the compared 0 and 0, and the match still
            // holds.
            Assert.Equal(0x41, b[7]);
            Key back = new Key(1);
            back.FillObject(b, p);
            Assert.Equal(Key.EnTypeIdentifikator.RBPass, back.TypeIdentifikator);
            Assert.True(back.CompareIdentif(new byte[] { 0, 0, 1, 2, 3, 4, 0x26 }, 1));
        }

        [Fact]
        public void ChannelRecordRoundTripsFirstThreeMaskBytes()
        {
            ChannelConnect c = new ChannelConnect { Type = ChannelConnect.EnTypeChannelCommunication.ZonSostAlarm, Delay = 300, TimeWork = 65535 };
            c.MaskZone = new byte[] { 1, 2, 3, 4, 5, 6 };
            byte[] b = c.GetBytes(new byte[8]);
            // Only the first three mask bytes follow the type byte. Delay 300 is 0x012C, written
            // low byte first as 0x2C and 1, and TimeWork 65535 is written as 0xFF and 0xFF.
            Assert.Equal(new byte[] { 0x13, 1, 2, 3, 0x2C, 1, 0xFF, 0xFF }, b);
            ChannelConnect back = new ChannelConnect();
            back.MaskZone[4] = 9;
            back.FillObject(b);
            // RefToZone comes back true without being set, so it is taken from the record; mask
            // bytes from the fourth on are left alone, which keeps the 9 put in the fifth.
            Assert.Equal(new object[] { c.Type, true, 300, 65535 }, new object[] { back.Type, back.RefToZone, back.Delay, back.TimeWork });
            Assert.Equal(new byte[] { 1, 2, 3, 0, 9, 0 }, back.MaskZone);
        }

        [Fact]
        public void ChannelZoneIsSetAndTestedByOneBasedNumber()
        {
            ChannelConnect c = new ChannelConnect();
            c.SetZoneToRele(9, true);
            Assert.True(c.IsZoneToRele(9));
            // DisplayMaskZone uses the same one-based numbers, so zone 9 prints as "9".
            Assert.Equal("9", c.DisplayMaskZone(c.MaskZone));
        }

        [Theory]
        [InlineData(ChannelConnect.EnTypeChannelCommunication.ZoneSostStateButton3, 0x09)]
        [InlineData(ChannelConnect.EnTypeChannelCommunication.NoneUse, 0x00)]
        public void ButtonChannelOrChannelWithoutZoneLinkSendsNoMask(ChannelConnect.EnTypeChannelCommunication type, byte first)
        {
            ChannelConnect c = new ChannelConnect { Type = type, RefToZone = false, Delay = 5 };
            c.MaskZone[0] = 0xFF;
            // Over an input of 0xEE bytes, a button channel or a channel without a zone link gets
            // zeros in the three mask bytes and in byte 7. GetBytes also clears the channel's own
            // MaskZone, while its type stays.
            byte[] b = c.GetBytes(Enumerable.Repeat((byte)0xEE, 8).ToArray());
            Assert.Equal(first, b[0]);
            Assert.Equal(new byte[3], b.Skip(1).Take(3));
            Assert.Equal(0, b[7]);
            Assert.Equal(new byte[6], c.MaskZone);
            Assert.Equal(type, c.Type);
        }

        [Fact]
        public void BlockRecordRoundTripsAndDeletedBlockDropsFlags()
        {
            BlockExtension x = new BlockExtension { Type = BlockExtension.EnTypeBlockExtension.BlockRele, Address = 5, FlagsNetwork = 3, SubType = 2, Identificator = new byte[] { 1, 2, 3, 4 } };
            byte[] b = x.GetBytes(new byte[] { 9, 9, 9, 9, 9, 9, 9, 9 });
            // Byte 0 reads 9 here and also after Delete with an all-zero input, so it comes from
            // the block itself, not from the input. Address, flags, subtype and the four
            // identifier bytes follow.
            Assert.Equal(new byte[] { 9, 5, 3, 2, 1, 2, 3, 4 }, b);
            BlockExtension back = new BlockExtension();
            back.FillObject(b);
            Assert.Equal(new object[] { x.Type, 5, 3, 2 }, new object[] { back.Type, back.Address, back.FlagsNetwork, back.SubType });
            // Delete zeroes everything after the address and makes the block free for
            // FindEmptyBlock of its type; reading an all-zero record afterwards clears the deleted
            // mark.
            back.Delete();
            Assert.Equal(new byte[] { 9, 5, 0, 0, 0, 0, 0, 0 }, back.GetBytes(new byte[8]));
            Assert.Same(back, BlockExtension.StaticBlock.FindEmptyBlock(new List<BlockExtension> { x, back }, BlockExtension.EnTypeBlockExtension.BlockRele));
            back.FillObject(new byte[8]);
            Assert.False(back.IsDelete());
        }

        [Fact]
        public void SmsChannelRoundTripsFlagsAndPhone()
        {
            SMSCall s = new SMSCall();
            s.SetDefault(true);
            s.IsUse = true; s.Call = true; s.Phone = "+79001234567";
            byte[] b = s.GetBytes();
            // SetDefault(true), IsUse and Call together give the first byte 0x45. The phone
            // follows, and the record ends in a zero byte.
            Assert.Equal(0x45, b[0]);
            Assert.Equal(0, b[b.Length - 1]);
            SMSCall back = new SMSCall();
            back.FillObject(b);
            Assert.True(back.Fire && back.Call && !back.Fault);
            Assert.Equal("+79001234567", back.Phone);
            Assert.Equal(b, back.GetBytes());
            back.IsUse = true;
            // A first byte of 1 alone reads as unused, and an unused channel writes a single zero
            // byte.
            back.FillObject(new byte[] { 1, 0 });
            Assert.False(back.IsUse);
            Assert.Equal(new byte[1], back.GetBytes());
        }

        [Fact]
        public void FindEmptyDeviceSkipsUsedAndPendingSlots()
        {
            Put(1, RDevice.EnTypeDevice.SMK, 1);
            p.Devices[1].isDelete = true;
            // Slot 1 holds a device and slot 2 is pending deletion, so the third slot is the first
            // free one; with only the first two slots there is no free one and null comes back.
            Assert.Same(p.Devices[2], RDevice.StaticDevice.FindEmptyDevice(p.Devices));
            Assert.Null(RDevice.StaticDevice.FindEmptyDevice(p.Devices.Take(2).ToList()));
        }

        [Theory]
        [InlineData(RDevice.EnTypeDevice.PIP, 3, RDevice.DeviceError.enTypeDeviceError.AddFireRuNoZone)]
        [InlineData(RDevice.EnTypeDevice.SMK, 5, RDevice.DeviceError.enTypeDeviceError.AddSecureRuNoZone)]
        [InlineData(RDevice.EnTypeDevice.VSTK, 3, RDevice.DeviceError.enTypeDeviceError.AddButtonRuNoZone)]
        [InlineData(RDevice.EnTypeDevice.OSTR, 3, RDevice.DeviceError.enTypeDeviceError.AddNotificationRuNoZone)]
        [InlineData(RDevice.EnTypeDevice.IPR, 21, RDevice.DeviceError.enTypeDeviceError.AddFireSecureRuNoZone)]
        [InlineData(RDevice.EnTypeDevice.ORZ12V, 21, RDevice.DeviceError.enTypeDeviceError.None)]
        [InlineData(RDevice.EnTypeDevice.PIP, 4, RDevice.DeviceError.enTypeDeviceError.None)]
        public void AddDeviceChecksZoneMixAndNotificationZone(RDevice.EnTypeDevice code, int zone, RDevice.DeviceError.enTypeDeviceError expected)
        {
            Assert.Equal(21, StaticData.ZoneNotificationNumber);
            // Device 1, a security SMK, sits in zone 3, and device 2, a fire PIP, in zone 5. A
            // fire device added to zone 3 or a security one added to zone 5 gets its own error,
            // and so does each listed kind added to notification zone 21. ORZ12V goes into zone
            // 21, and PIP into empty zone 4, without error.
            Put(1, RDevice.EnTypeDevice.SMK, 3);
            Put(2, RDevice.EnTypeDevice.PIP, 5);
            var errors = RDevice.StaticDevice.GetErrorAddDevice(new RDevice(9) { KodeDevice = code }, p.Zones[zone - 1]);
            // The error names are joined, so each row allows exactly the one expected error or
            // none.
            Assert.Equal(expected == RDevice.DeviceError.enTypeDeviceError.None ? "" : expected.ToString(), string.Join(",", errors.Select(e => e.TypeError)));
        }

        [Fact]
        public void FindEmptyKeyAndNotificationZoneKeyCheck()
        {
            p.Keys[0].TypeKey = Key.EnTypeKey.Alarm;
            // Giving key 1 a type marks it used, so key 2 is the first free one.
            Assert.Same(p.Keys[1], Key.StaticKey.FindEmptyKey(p.Keys));
            byte[] mask = new byte[8];
            mask[0] = 1;
            Assert.Empty(Key.StaticKey.GetErrorAddKey(p.Keys[1], mask));
            // 0x10 in mask byte 2 is bit 2 * 8 + 4 = 20, which is zone 21 counted from 1, the
            // notification zone, so the key check now asks for NotifNeedKey.
            mask[2] = 0x10;
            Assert.Equal(Key.enTypeKeyError.NotifNeedKey, Key.StaticKey.GetErrorAddKey(p.Keys[1], mask).Single().TypeError);
        }
    }

    /// <summary>
    /// Splitting into packets; these change the shared packet sizes.
    /// </summary>
    [Collection("StaticData")]
    public class PacketTests
    {
        [Fact]
        public void ImageSplitsIntoOffsetTaggedWriteAndReadPackets()
        {
            int count = DataPacketProcedures.countByteData;
            // With a 112-byte image and 56 data bytes per packet, the two write packets start at 0
            // and 56, and the read list uses the same offsets; countByteData is static, hence the
            // finally that restores it.
            DataPacketProcedures.countByteData = 112;
            try
            {
                byte[] image = Enumerable.Range(0, 112).Select(i => (byte)i).ToArray();
                List<UsbPacket> write = DataPacketProcedures.GetListPacketFromDataArray(image).ToList();
                Assert.Equal(new[] { 0, 56 }, write.Select(x => x.Address));
                Assert.Equal(image.Skip(56), write[1].Data);
                Assert.Equal(UsbPacket.EnTypePacket.ConfigSet, write[0].TypePacket);
                Assert.Equal(new[] { 0, 56 }, DataPacketProcedures.GetListPacketFromReadData().Select(x => x.Address));
            }
            finally { DataPacketProcedures.countByteData = count; }
        }

        [Fact]
        public void WholeImageOf2048BytesEndsWithAShortPacket()
        {
            byte[] image = Enumerable.Range(0, 2048).Select(i => (byte)i).ToArray();
            List<UsbPacket> write = DataPacketProcedures.GetListPacketFromDataArray(image).ToList();
            // 2048 bytes at 56 per packet give 36 full packets, 2016 bytes in all, and a 37th
            // packet carrying the last 32.
            Assert.Equal(37, write.Count);
            Assert.Equal(image.Skip(2016), write[36].Data);
        }

        [Fact]
        public void RawPacketStructureTakesTheDataAfterItsSixByteHeader()
        {
            byte[] raw = Enumerable.Range(0, 64).Select(i => (byte)i).ToArray();
            PacketPriborStructure s = new PacketPriborStructure(raw);
            // In a 64-byte packet CMD is byte 1, Address is bytes 4 and 5 read low first as
            // 0x0504, and LengthData is the 64 - 6 = 58 bytes after the header.
            Assert.Equal(new object[] { 1, 0x0504, 58 }, new object[] { s.CMD, s.Address, s.LengthData });
            Assert.Equal(raw.Skip(6), s.Data);
        }

        [Theory]
        [InlineData(100, 44)]
        [InlineData(112, 56)]
        public void BlockIsWrittenAndAskedIn56ByteChunks(byte length, int last)
        {
            BlockSetting bs = new BlockSetting(5, new byte[] { 0x00, 0x04, length, 0x00 });
            // Header bytes 0x00 and 0x04 give address 0x0400 = 1024, and the third byte gives the
            // length.
            Assert.Equal(new object[] { EnTypeBlock.SettRR, 1024, (int)length }, new object[] { bs.TypeBlock, bs.Address, bs.Length });
            byte[] data = Enumerable.Range(0, length).Select(i => (byte)i).ToArray();
            List<UsbPacket> write = DataPacketProcedures.GetListPacketsFromArray(bs, data);
            Assert.Equal(new[] { 1024, 1080 }, write.Select(x => x.Address));
            // 100 bytes split into 56 + 44 and 112 into 56 + 56, at 1024 and 1080; read packets
            // ask for the same pieces.
            Assert.Equal(new[] { 56, last }, write.Select(x => x.Data.Length));
            List<UsbPacket> read = new PacketWrapperRead(bs.Address, bs.Length).GetPackets();
            Assert.Equal(new[] { 1024, 1080 }, read.Select(x => x.Address));
            Assert.Equal(new[] { 56, last }, read.Select(x => x.LengthRead));
            byte[] image = new byte[1200];
            // Copying the write packets into a 1200-byte image puts the data back at offset 1024.
            foreach (UsbPacket up in write) DataPacketProcedures.CopyPacketDataInDataPribor(image, up);
            Assert.Equal(data, image.Skip(1024).Take(length));
        }

        [Fact]
        public void WriteWrapperTakesOnePacketAtMost()
        {
            UsbPacket up = new PacketWrapperWrite(300, 99, new byte[] { 1, 2 }).GetPacket();
            Assert.Equal(300, up.Address);
            Assert.Equal(new byte[] { 1, 2 }, up.Data);
            // A write wrapper makes a single packet, so 57 data bytes, one more than a packet
            // carries, throw a plain Exception.
            Assert.Throws<Exception>(() => new PacketWrapperWrite(0, 57, new byte[57]));
        }
    }
}
