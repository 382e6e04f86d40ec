/*
 * The panel stand-in's commands for learning radio devices and keys and for deleting radio devices
 * in service mode. In the data file a `device` line is what a radio device tells the panel when
 * it presents itself: its code, four serial bytes and its type (6 bytes, as in a record of block
 * SettRR at bytes 0, 2-5 and 6); a `key` line is what the key reader reads: seven identifier bytes
 * and the identifier's type, 0 = TM, 1 = RB (8 bytes).
 *
 * Packets of type Pribor (3); the reply is the command byte, a status byte and data:
 *   ADD_DEVICE (0x27)  status 0 and code, serial, type of the first presented device whose serial
 *                      no record of block SettRR holds; status 1 and nothing when there is none
 *   AddKey (0x5a)      status 0 and identifier and type of the first presented key whose
 *                      identifier no record of block SettKey holds; status 1 when there is none
 * Packets of type AdminPasspordVisibleDevice (4), each answered with its first byte and status 0:
 *   71, mask           keeps the mask of device numbers (bit n - 1 for device n)
 *   0x36, 0x03         clears the records of those devices in block SettRR (bytes FF: an empty
 *                      slot) and saves the file
 */
using System.Collections.Generic;
using System.Linq;

namespace UsbLibrary
{
    public partial class PanelStandIn
    {
        // The values of libObjects.Define.TypeMessage.ADD_DEVICE and EnTypeBlock.AddKey.
        public const byte ADD_DEVICE = 0x27;
        public const byte ADD_KEY = 0x5a;
        public const byte DELETE_MASK = 71;
        public const byte DELETE_APPLY = 0x36;

        private const int BlockKey = 0x02;
        private const int BlockDevice = 0x05;
        private const int SizeKey = 16;
        private const int SizeDevice = 9;

        /// <summary>
        /// Device numbers to delete, as the last DELETE_MASK gave them.
        /// </summary>
        private byte[] deleteMask = new byte[0];

        /// <summary>
        /// Answers a learning or deleting command, or gives null for any other command.
        /// </summary>
        private byte[] AnswerDevices(byte type, byte[] command)
        {
            if (command.Length == 0)
                return null;
            if (type == 3 && command[0] == ADD_DEVICE)
                return Found(command[0], FirstNotHeld(PresentedDevices, BlockDevice, SizeDevice, 2, 1, 4));
            if (type == 3 && command[0] == ADD_KEY)
                return Found(command[0], FirstNotHeld(PresentedKeys, BlockKey, SizeKey, 0, 0, 7));
            if (type == 4 && command[0] == DELETE_MASK)
                deleteMask = command.Skip(1).ToArray();
            else if (type == 4 && command[0] == DELETE_APPLY && command.Length > 1 && command[1] == 3)
                DeleteDevices();
            else
                return null;
            return new byte[] { command[0], 0 };
        }

        private static byte[] Found(byte command, byte[] item)
        {
            if (item == null)
                return new byte[] { command, 1 };
            return new byte[] { command, 0 }.Concat(item).ToArray();
        }

        /// <summary>
        /// The first presented item whose length bytes from offset from are found in no record (of
        /// size bytes) of the block at offset at, or null.
        /// </summary>
        private byte[] FirstNotHeld(List<byte[]> presented, int code, int size, int at, int from, int length)
        {
            int[] block;
            if (!Blocks.TryGetValue(code, out block))
                block = new[] { 0, 0 };
            return presented.FirstOrDefault(item => !Enumerable.Range(0, block[1] / size).Any(record =>
                Enumerable.Range(0, length).All(i => Memory[block[0] + record * size + at + i] == item[from + i])));
        }

        private void DeleteDevices()
        {
            int[] block = Blocks[BlockDevice];
            for (int n = 1; n * SizeDevice <= block[1] && (n - 1) / 8 < deleteMask.Length; n++)
                if ((deleteMask[(n - 1) / 8] >> ((n - 1) % 8) & 1) == 1)
                    for (int i = 0; i < SizeDevice; i++)
                        Memory[block[0] + (n - 1) * SizeDevice + i] = 0xFF;
            Save();
        }
    }
}
