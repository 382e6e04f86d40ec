/*
 * The panel's configuration as the program holds it: zones, radio devices, keys, extension blocks
 * with their relay channels, link rules and the general settings, beside an image of the panel's
 * memory and its block table. The panel's memory starts with the block table (one 4-byte entry
 * for each EnTypeBlock code from 0x00, see BlockSetting); each settings block holds its records
 * one after another, record i at i × the record's size. SettScript holds n extension blocks
 * (BlockExtension, 8 bytes) at i × 8, then their relays (ChannelConnect, 8 bytes), four to a
 * block, relay j of block i at (n + 4i + j) × 8; n is the block's length / 40. Extension block 0
 * is the panel's own (address 0); relay j of block i gets NumberToModule j + 1 and NumberModule 0
 * for block 0, i + 41 for the others, as UsReleList matches them. SettModemGen holds the link
 * rules, 20 bytes each: interface (Link.LinkType), port (16 bits little-endian), interval in
 * seconds, address text (16 bytes, NUL-padded); interface FF marks a free record, and writing
 * fills the records after the last rule with FF. Reading asks for the table, then for each
 * block, merges the replies into the image and fills the objects from it; writing puts the
 * objects' bytes into the image and sends the blocks of the parts marked in ClassEvent.WritePart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using UsbHidSYRETIA;

namespace libObjects
{
    public class Pribor
    {
        public enum EnModePribor
        {
            [Description("Рабочий")]
            Work = 0,
            [Description("Сервисный")]
            Service = 1,
        }

        /// <summary>
        /// Outputs of the panel, bit n of the status byte for the n-th.
        /// </summary>
        public enum EnOutputLine
        {
            [Description("Реле 1")]
            Rele1,
            [Description("Реле 2")]
            Rele2,
            [Description("Сирена")]
            Siren,
            [Description("Лампа")]
            Lamp,
            [Description("ПЦН")]
            Pcn,
        }

        /// <summary>
        /// Signature and serial number of the panel.
        /// </summary>
        public class Identificator
        {
            public byte[] Signature { get; set; } = new byte[4];

            public byte[] SerNumber { get; set; } = new byte[4];

            public string identifPriborString
            {
                get { return (ConvertSignaturePribor.ConvertSignatureToNamePribor(Signature) + " " + Func.ConvertArrayToHexString(SerNumber)).Trim(); }
            }
        }

        public const int SizeZone = 3;
        public const int SizeKey = 16;
        public const int SizeDevice = 9;
        public const int SizeName = 16;
        public const int CountKeyDefault = 16;
        public const int SizeBlockExtension = 8;
        public const int SizeChannel = 8;
        public const int CountReleBlock = 4;
        public const int SizeLink = 20;

        public List<Zone> Zones { get; set; } = new List<Zone>();
        public List<RDevice> Devices { get; set; } = new List<RDevice>();
        public List<Key> Keys { get; set; } = new List<Key>();
        public List<BlockExtension> Blocks { get; set; } = new List<BlockExtension>();
        public List<ChannelConnect> Channels { get; set; } = new List<ChannelConnect>();
        public List<Link> Links { get; set; } = new List<Link>();

        public int LongOpv { get; set; }
        public int Pcn1mode { get; set; }
        public int Pcn2mode { get; set; }
        public int V2020TypeMaster { get; set; }
        public EnModePribor ModePribor { get; set; }
        public Identificator IdentificatorPribor { get; set; } = new Identificator();

        /// <summary>
        /// Image of the panel's memory: its whole 16-bit address space.
        /// </summary>
        public byte[] Memory { get; } = new byte[0x10000];

        public List<BlockSetting> TableBlocks { get; } = new List<BlockSetting>();

        public delegate void ReadBlockD(BlockSetting block, byte[] data);

        /// <summary>
        /// Raised, on the USB thread, when all of a block asked for has come.
        /// </summary>
        public event ReadBlockD ReadBlock;

        private static readonly EnTypeBlock[] configBlocks =
        {
            EnTypeBlock.SettPribor, EnTypeBlock.SettZone, EnTypeBlock.SettKey, EnTypeBlock.SettModemGen,
            EnTypeBlock.SettRR, EnTypeBlock.SettScript, EnTypeBlock.TextField, EnTypeBlock.Signature, EnTypeBlock.SerialNumber
        };

        private readonly Dictionary<UsbPacket, BlockSetting> pendingRead = new Dictionary<UsbPacket, BlockSetting>();
        private readonly List<EnTypeBlock> waitTable = new List<EnTypeBlock>();
        private bool isReadConfig;
        private int pendingWrite;

        public Pribor(int countZone, int countDevice)
        {
            for (int i = 0; i < countZone; i++)
                Zones.Add(new Zone(i));
            for (int i = 0; i < countDevice; i++)
            {
                RDevice device = new RDevice(i + 1);
                device.Delete();
                Devices.Add(device);
            }
            SetCountKey(CountKeyDefault);
        }

        private void SetCountKey(int count)
        {
            Keys.Clear();
            for (int i = 0; i < count; i++)
            {
                Key key = new Key(i + 1);
                key.Delete();
                Keys.Add(key);
            }
        }

        /// <summary>
        /// Joins the configuration to the USB manager's replies.
        /// </summary>
        public void Connect(UsbManager usb)
        {
            usb.ReceivePacket += Usb_ReceivePacket;
            usb.QueueCleared += Usb_QueueCleared;
        }

        /// <summary>
        /// Forgets the reads whose packets the USB manager dropped, so that they are asked again.
        /// </summary>
        private void Usb_QueueCleared()
        {
            lock (pendingRead)
                pendingRead.Clear();
            lock (waitTable)
                waitTable.Clear();
        }

        public BlockSetting GetBlock(EnTypeBlock type)
        {
            return TableBlocks.FirstOrDefault(x => x.TypeBlock == type);
        }

        /// <summary>
        /// Queues the read of one block; before the block table is known, the table first.
        /// </summary>
        public void fillQueueReadEntity(EnTypeBlock type)
        {
            BlockSetting block = type == EnTypeBlock.TableBlocks ? new BlockSetting(type, 0, DataPacketProcedures.LengthTableBlock) : GetBlock(type);
            if (block == null)
            {
                lock (waitTable)
                {
                    if (!waitTable.Contains(type))
                        waitTable.Add(type);
                    if (waitTable.Count > 1)
                        return;
                }
                block = new BlockSetting(EnTypeBlock.TableBlocks, 0, DataPacketProcedures.LengthTableBlock);
            }
            if (block.Length == 0)
            {
                ReadBlock?.Invoke(block, new byte[0]);
                return;
            }
            foreach (UsbPacket packet in new PacketWrapperRead(block.Address, block.Length).GetPackets())
            {
                lock (pendingRead)
                    pendingRead[packet] = block;
                StaticData.Usb.AddPacket(packet);
            }
        }

        /// <summary>
        /// Reads the table, every settings block, and fills the objects.
        /// </summary>
        public void ReadConfiguration()
        {
            isReadConfig = true;
            StaticData.Events.BlockForm("Read");
            fillQueueReadEntity(EnTypeBlock.TableBlocks);
        }

        private void Usb_ReceivePacket(UsbPacket request, UsbPacket reply)
        {
            if (request.TypePacket == UsbPacket.EnTypePacket.ConfigSet)
            {
                if (System.Threading.Interlocked.Decrement(ref pendingWrite) == 0)
                    StaticData.Events.UnBlockForm("Write");
                return;
            }
            if (request.TypePacket != UsbPacket.EnTypePacket.ConfigGet)
                return;
            BlockSetting block;
            bool isLast;
            lock (pendingRead)
            {
                if (!pendingRead.TryGetValue(request, out block))
                    return;
                pendingRead.Remove(request);
                isLast = !pendingRead.Values.Contains(block);
            }
            DataPacketProcedures.CopyPacketDataInDataPribor(Memory, reply);
            if (isLast)
                BlockRead(block);
        }

        private void BlockRead(BlockSetting block)
        {
            if (block.TypeBlock == EnTypeBlock.TableBlocks)
            {
                TableBlocks.Clear();
                for (int i = 0; i * 4 < DataPacketProcedures.LengthTableBlock; i++)
                    TableBlocks.Add(new BlockSetting(i, GetData(0, i * 4, 4)));
                List<EnTypeBlock> wanted;
                lock (waitTable)
                {
                    wanted = waitTable.ToList();
                    waitTable.Clear();
                }
                if (isReadConfig)
                    wanted.AddRange(configBlocks);
                foreach (EnTypeBlock type in wanted.Distinct())
                    fillQueueReadEntity(type);
            }
            ReadBlock?.Invoke(block, GetData(block.Address, 0, block.Length));
            bool isEnd;
            lock (pendingRead)
                isEnd = isReadConfig && block.TypeBlock != EnTypeBlock.TableBlocks && !pendingRead.Values.Any(x => configBlocks.Contains(x.TypeBlock) || x.TypeBlock == EnTypeBlock.TableBlocks);
            if (isEnd)
            {
                isReadConfig = false;
                FillObjects();
                StaticData.Events.UnBlockForm("Read");
            }
        }

        private byte[] GetData(int address, int offset, int length)
        {
            byte[] data = new byte[length];
            Array.Copy(Memory, address + offset, data, 0, length);
            return data;
        }

        /// <summary>
        /// Record index of size bytes in a block, or null where the block is shorter.
        /// </summary>
        private byte[] GetRecord(EnTypeBlock type, int index, int size)
        {
            BlockSetting block = GetBlock(type);
            if (block == null || (index + 1) * size > block.Length)
                return null;
            return GetData(block.Address, index * size, size);
        }

        private void SetRecord(EnTypeBlock type, int index, byte[] record)
        {
            BlockSetting block = GetBlock(type);
            if (block != null && (index + 1) * record.Length <= block.Length)
                Array.Copy(record, 0, Memory, block.Address + index * record.Length, record.Length);
        }

        /// <summary>
        /// Text fields: key names, then zone names, then device names, 16 bytes each.
        /// </summary>
        private int IndexName(EnTypeBlock list, int index)
        {
            switch (list)
            {
                case EnTypeBlock.SettKey:
                    return index;
                case EnTypeBlock.SettZone:
                    return Keys.Count + index;
                default:
                    return Keys.Count + Zones.Count + index;
            }
        }

        /// <summary>
        /// Text in the panel's one-byte code, cut or padded with NUL to a 16-byte field.
        /// </summary>
        private static byte[] GetTextField(string text)
        {
            byte[] field = Func.ToAsciiArray(text);
            Array.Resize(ref field, SizeName);
            return field;
        }

        private static string GetText(byte[] field)
        {
            return Func.cropExtraSimbol(Func.AsciiArrayToString(field));
        }

        /// <summary>
        /// Fills every object from the memory image.
        /// </summary>
        public void FillObjects()
        {
            byte[] general = GetRecord(EnTypeBlock.SettPribor, 0, 4);
            if (general != null)
            {
                LongOpv = general[0];
                Pcn1mode = general[1];
                Pcn2mode = general[2];
                V2020TypeMaster = general[3];
            }
            for (int i = 0; i < Zones.Count; i++)
            {
                byte[] b = GetRecord(EnTypeBlock.SettZone, i, SizeZone);
                if (b != null)
                    Zones[i].FillObject(b, this);
            }
            for (int i = 0; i < Devices.Count; i++)
            {
                byte[] b = GetRecord(EnTypeBlock.SettRR, i, SizeDevice);
                if (b != null)
                    Devices[i].FillObject(b, this);
            }
            BlockSetting blockKey = GetBlock(EnTypeBlock.SettKey);
            if (blockKey != null)
                SetCountKey(blockKey.Length / SizeKey);
            for (int i = 0; i < Keys.Count; i++)
                Keys[i].FillObject(GetRecord(EnTypeBlock.SettKey, i, SizeKey), this);
            for (int i = 0; i < Keys.Count; i++)
            {
                byte[] b = GetRecord(EnTypeBlock.TextField, IndexName(EnTypeBlock.SettKey, i), SizeName);
                if (b != null)
                    Keys[i].SetName(b);
            }
            for (int i = 0; i < Zones.Count; i++)
            {
                byte[] b = GetRecord(EnTypeBlock.TextField, IndexName(EnTypeBlock.SettZone, i), SizeName);
                if (b != null)
                    Zones[i].SetName(b);
            }
            for (int i = 0; i < Devices.Count; i++)
            {
                byte[] b = GetRecord(EnTypeBlock.TextField, IndexName(EnTypeBlock.SettRR, i), SizeName);
                if (b != null)
                    Devices[i].Name = GetText(b);
            }
            BlockSetting blockScript = GetBlock(EnTypeBlock.SettScript);
            if (blockScript != null)
            {
                int count = blockScript.Length / (SizeBlockExtension + CountReleBlock * SizeChannel);
                Blocks.Clear();
                Channels.Clear();
                for (int i = 0; i < count; i++)
                {
                    BlockExtension block = new BlockExtension();
                    block.FillObject(GetRecord(EnTypeBlock.SettScript, i, SizeBlockExtension));
                    Blocks.Add(block);
                    for (int j = 0; j < CountReleBlock; j++)
                    {
                        ChannelConnect channel = new ChannelConnect { NumberModule = i == 0 ? 0 : i + 41, NumberToModule = j + 1 };
                        channel.FillObject(GetRecord(EnTypeBlock.SettScript, count + i * CountReleBlock + j, SizeChannel));
                        Channels.Add(channel);
                    }
                }
            }
            BlockSetting blockLink = GetBlock(EnTypeBlock.SettModemGen);
            if (blockLink != null)
            {
                Links.Clear();
                for (int i = 0; i < blockLink.Length / SizeLink; i++)
                {
                    byte[] b = GetRecord(EnTypeBlock.SettModemGen, i, SizeLink);
                    if (b[0] == 0xFF)
                        continue;
                    Link link = new Link { Interfice = (Link.LinkType)b[0], IntervalTime = b[3] };
                    link.Pcn.Port = BitConverter.ToUInt16(b, 1);
                    link.Pcn.Address = GetText(b.Skip(4).ToArray());
                    Links.Add(link);
                }
            }
            IdentificatorPribor.Signature = GetRecord(EnTypeBlock.Signature, 0, 4) ?? new byte[4];
            IdentificatorPribor.SerNumber = GetRecord(EnTypeBlock.SerialNumber, 0, 4) ?? new byte[4];
        }

        /// <summary>
        /// Puts the objects of the marked parts into the memory image and queues their blocks for
        /// writing; the marks are cleared.
        /// </summary>
        public void WriteConfiguration()
        {
            ClassEvent.ClassWritePart part = StaticData.Events.WritePart;
            List<EnTypeBlock> blocks = new List<EnTypeBlock>();
            if (part.General)
            {
                byte[] general = GetRecord(EnTypeBlock.SettPribor, 0, 4);
                if (general != null)
                {
                    general[0] = (byte)LongOpv;
                    general[1] = (byte)Pcn1mode;
                    general[2] = (byte)Pcn2mode;
                    general[3] = (byte)V2020TypeMaster;
                    SetRecord(EnTypeBlock.SettPribor, 0, general);
                }
                blocks.Add(EnTypeBlock.SettPribor);
                for (int i = 0; i < Blocks.Count; i++)
                    SetRecord(EnTypeBlock.SettScript, i, Blocks[i].GetBytes(new byte[SizeBlockExtension]));
                for (int i = 0; i < Channels.Count; i++)
                    SetRecord(EnTypeBlock.SettScript, Blocks.Count + i, Channels[i].GetBytes(new byte[SizeChannel]));
                blocks.Add(EnTypeBlock.SettScript);
            }
            if (part.Device)
            {
                for (int i = 0; i < Zones.Count; i++)
                {
                    byte[] b = GetRecord(EnTypeBlock.SettZone, i, SizeZone);
                    if (b != null)
                        SetRecord(EnTypeBlock.SettZone, i, Zones[i].GetBytes(b, this));
                    SetRecord(EnTypeBlock.TextField, IndexName(EnTypeBlock.SettZone, i), Zones[i].GetName());
                }
                for (int i = 0; i < Devices.Count; i++)
                {
                    byte[] b = GetRecord(EnTypeBlock.SettRR, i, SizeDevice);
                    if (b != null)
                        SetRecord(EnTypeBlock.SettRR, i, Devices[i].GetBytes(b, this));
                    SetRecord(EnTypeBlock.TextField, IndexName(EnTypeBlock.SettRR, i), GetTextField(Devices[i].Name));
                }
                blocks.AddRange(new[] { EnTypeBlock.SettZone, EnTypeBlock.SettRR, EnTypeBlock.TextField });
            }
            if (part.Key)
            {
                for (int i = 0; i < Keys.Count; i++)
                {
                    SetRecord(EnTypeBlock.SettKey, i, Keys[i].GetBytes(null, this));
                    SetRecord(EnTypeBlock.TextField, IndexName(EnTypeBlock.SettKey, i), Keys[i].GetName());
                }
                blocks.AddRange(new[] { EnTypeBlock.SettKey, EnTypeBlock.TextField });
            }
            if (part.Modem)
            {
                BlockSetting blockLink = GetBlock(EnTypeBlock.SettModemGen);
                for (int i = 0; blockLink != null && i < blockLink.Length / SizeLink; i++)
                {
                    byte[] b = Func.fillArrayByte(new byte[SizeLink], 0xFF);
                    if (i < Links.Count)
                    {
                        b[0] = (byte)Links[i].Interfice;
                        Array.Copy(BitConverter.GetBytes((ushort)Links[i].Pcn.Port), 0, b, 1, 2);
                        b[3] = (byte)Links[i].IntervalTime;
                        Array.Copy(GetTextField(Links[i].Pcn.Address), 0, b, 4, SizeName);
                    }
                    SetRecord(EnTypeBlock.SettModemGen, i, b);
                }
                blocks.Add(EnTypeBlock.SettModemGen);
            }
            part.General = part.Device = part.Key = part.Modem = false;
            StaticData.Events.BlockForm("Write");
            StaticData.Usb.SendStop();
            foreach (EnTypeBlock type in blocks.Distinct())
            {
                BlockSetting block = GetBlock(type);
                if (block == null || block.Length == 0)
                    continue;
                foreach (UsbPacket packet in DataPacketProcedures.GetListPacketsFromArray(block, GetData(block.Address, 0, block.Length)))
                {
                    System.Threading.Interlocked.Increment(ref pendingWrite);
                    StaticData.Usb.AddPacket(packet);
                }
            }
            // Checked while sending is held, so that a write that ends at once is not reported twice.
            if (pendingWrite == 0)
                StaticData.Events.UnBlockForm("Write");
            StaticData.Usb.SendStart();
        }
    }
}
