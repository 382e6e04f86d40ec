/*
 * Stand-in for the panel itself (a device, not rebuilt here): it keeps the panel's memory, its
 * journal, its clock and the radio devices and keys presented to it, all loaded from a text data
 * file named by the setting PELRENOR_PANEL (an environment variable), and saves what is written
 * to it back into that file. The file is read again whenever it changes on disk.
 *
 * Data file, one item a line, '#' starts a comment:
 *   clock yyyy-MM-dd HH:mm:ss   the panel's time when the file is loaded; it runs on from there
 *   block NN <hex bytes>        memory block with code NN (hex, as EnTypeBlock), e.g. block 01 ...
 *   journal <hex bytes>         one journal record, oldest first
 *   device <hex bytes>          a radio device presented to the panel for adding
 *   key <hex bytes>             a key presented to the panel's key reader
 * The memory holds the block table at address 0: 18 entries of 4 bytes (address and length,
 * 16 bits little-endian each) for block codes 00 to 11; the blocks follow it in code order.
 *
 * Reports are 64 bytes: report id, packet type, payload length, payload. ConfigGet (1) asks for
 * memory at a 4-byte offset and answers offset and bytes; ConfigSet (2) writes the bytes after
 * the offset and answers the offset.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UsbLibrary
{
    public partial class PanelStandIn
    {
        public const string Setting = "PELRENOR_PANEL";
        public const int LengthTable = 72;
        public const int LengthMemory = 2072;

        public string FileName { get; private set; }

        public byte[] Memory { get; private set; }

        /// <summary>
        /// Block code → (address, length) in Memory.
        /// </summary>
        public SortedDictionary<int, int[]> Blocks { get; } = new SortedDictionary<int, int[]>();

        public List<byte[]> Journal { get; } = new List<byte[]>();

        public List<byte[]> PresentedDevices { get; } = new List<byte[]>();

        public List<byte[]> PresentedKeys { get; } = new List<byte[]>();

        /// <summary>
        /// The panel's time less the machine's.
        /// </summary>
        public TimeSpan ClockShift { get; set; }

        public DateTime Clock { get { return DateTime.Now + ClockShift; } }

        private DateTime loaded;

        public static PanelStandIn Open()
        {
            string file = Environment.GetEnvironmentVariable(Setting);
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                return null;
            PanelStandIn panel = new PanelStandIn { FileName = file };
            panel.Load();
            return panel;
        }

        public void Load()
        {
            lock (this)
            {
                loaded = File.GetLastWriteTimeUtc(FileName);
                Blocks.Clear();
                Journal.Clear();
                PresentedDevices.Clear();
                PresentedKeys.Clear();
                ClockShift = TimeSpan.Zero;
                Dictionary<int, byte[]> blocks = new Dictionary<int, byte[]>();
                foreach (string raw in File.ReadAllLines(FileName))
                {
                    string line = raw.Split('#')[0].Trim();
                    if (line.Length == 0)
                        continue;
                    string[] parts = line.Split(new[] { ' ', '\t' }, 2);
                    string rest = parts.Length > 1 ? parts[1].Trim() : "";
                    switch (parts[0])
                    {
                        case "clock":
                            ClockShift = DateTime.ParseExact(rest, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) - DateTime.Now;
                            break;
                        case "block":
                            string[] codeHex = rest.Split(new[] { ' ', '\t' }, 2);
                            blocks[int.Parse(codeHex[0], NumberStyles.HexNumber)] = FromHex(codeHex.Length > 1 ? codeHex[1] : "");
                            break;
                        case "journal":
                            Journal.Add(FromHex(rest));
                            break;
                        case "device":
                            PresentedDevices.Add(FromHex(rest));
                            break;
                        case "key":
                            PresentedKeys.Add(FromHex(rest));
                            break;
                    }
                }
                int address = LengthTable;
                foreach (int code in blocks.Keys.OrderBy(x => x))
                {
                    Blocks[code] = new[] { address, blocks[code].Length };
                    address += blocks[code].Length;
                }
                Memory = new byte[Math.Max(LengthMemory, address)];
                foreach (KeyValuePair<int, int[]> block in Blocks)
                {
                    if (block.Key * 4 + 4 <= LengthTable)
                    {
                        Array.Copy(BitConverter.GetBytes((ushort)block.Value[0]), 0, Memory, block.Key * 4, 2);
                        Array.Copy(BitConverter.GetBytes((ushort)block.Value[1]), 0, Memory, block.Key * 4 + 2, 2);
                    }
                    Array.Copy(blocks[block.Key], 0, Memory, block.Value[0], block.Value[1]);
                }
            }
        }

        /// <summary>
        /// Writes the file again with each block, journal and clock line rebuilt from memory; the
        /// other lines stay as they were.
        /// </summary>
        public void Save()
        {
            lock (this)
            {
                List<string> lines = new List<string>();
                IEnumerable<string> journal = Journal.Select(x => "journal " + ToHex(x, 0, x.Length));
                bool journalDone = false;
                foreach (string raw in File.ReadAllLines(FileName))
                {
                    string word = raw.Trim().Split(' ', '\t')[0];
                    if (word == "block")
                    {
                        int code = int.Parse(raw.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)[1], NumberStyles.HexNumber);
                        int[] block = Blocks[code];
                        lines.Add("block " + code.ToString("X2") + " " + ToHex(Memory, block[0], block[1]));
                    }
                    else if (word == "journal")
                    {
                        if (!journalDone)
                            lines.AddRange(journal);
                        journalDone = true;
                    }
                    else if (word == "clock")
                        lines.Add("clock " + Clock.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
                    else
                        lines.Add(raw);
                }
                if (!journalDone)
                    lines.AddRange(journal);
                File.WriteAllLines(FileName, lines);
                loaded = File.GetLastWriteTimeUtc(FileName);
            }
        }

        /// <summary>
        /// Answers one report, or gives null where the panel stays silent.
        /// </summary>
        public byte[] Answer(byte[] report)
        {
            lock (this)
            {
                if (File.GetLastWriteTimeUtc(FileName) != loaded)
                    Load();
                byte type = report[1];
                byte[] payload = new byte[report[2]];
                Array.Copy(report, 3, payload, 0, payload.Length);
                byte[] answer;
                switch (type)
                {
                    case 1:
                        {
                            int address = BitConverter.ToInt32(payload, 0);
                            int length = payload.Length > 4 ? payload[4] : 56;
                            length = Math.Max(0, Math.Min(length, Memory.Length - address));
                            answer = new byte[4 + length];
                            Array.Copy(payload, 0, answer, 0, 4);
                            Array.Copy(Memory, address, answer, 4, length);
                            break;
                        }
                    case 2:
                        {
                            int address = BitConverter.ToInt32(payload, 0);
                            Array.Copy(payload, 4, Memory, address, Math.Min(payload.Length - 4, Memory.Length - address));
                            Save();
                            answer = new byte[4];
                            Array.Copy(payload, 0, answer, 0, 4);
                            break;
                        }
                    default:
                        answer = AnswerCommand(type, payload);
                        break;
                }
                if (answer == null)
                    return null;
                byte[] reply = new byte[64];
                reply[1] = type;
                reply[2] = (byte)answer.Length;
                Array.Copy(answer, 0, reply, 3, answer.Length);
                return reply;
            }
        }

        /// <summary>
        /// Commands other than reading and writing memory: an unknown one is echoed.
        /// </summary>
        private byte[] AnswerCommand(byte type, byte[] command)
        {
            if (type == 3 && AnswerJournal(command) is byte[] journal)
                return journal;
            if (AnswerDevices(type, command) is byte[] devices)
                return devices;
            return command;
        }

        public static byte[] FromHex(string hex)
        {
            hex = new string(hex.Where(Uri.IsHexDigit).ToArray());
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
                data[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber);
            return data;
        }

        public static string ToHex(byte[] data, int offset, int length)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < length; i++)
                sb.Append(i == 0 ? "" : " ").Append(data[offset + i].ToString("X2"));
            return sb.ToString();
        }
    }
}
