/*
 * The panel stand-in's clock and journal commands (packets of type Pribor, 3). Each reply is the
 * command byte, a status byte (0 = done) and the command's data:
 *   TIME_GET           status, then s, m, h, day, month, year - 2000, day of week (1 = Sunday)
 *   TIME_SET           s, m, h, day, month, yy, dow in; status 1 when they are not a date
 *   JOURNAL_READ_INFO  the newest record (the number 0 when the journal is empty)
 *   JOURNAL_READ_ONE   n (int32 LE) in; the record numbered n, or the number 0 when there is none
 *   JOURNAL_ERASE      empties the journal and saves the file
 *   EXIT_JOURNALLOG, CMD_SEND_NOSLEEP  status only
 * A journal record starts with its number, int32 LE (the layout is that of libObjects.JournalItem).
 */
using System;
using System.Linq;

namespace UsbLibrary
{
    public partial class PanelStandIn
    {
        // The values of libObjects.Define.TypeMessage (libObjects references this library, not the
        // other way round).
        public const byte EXIT_JOURNALLOG = 0x20;
        public const byte CMD_SEND_NOSLEEP = 0x21;
        public const byte TIME_GET = 0x22;
        public const byte TIME_SET = 0x23;
        public const byte JOURNAL_ERASE = 0x24;
        public const byte JOURNAL_READ_INFO = 0x25;
        public const byte JOURNAL_READ_ONE = 0x26;

        /// <summary>
        /// Answers a clock or journal command, or gives null for any other command.
        /// </summary>
        private byte[] AnswerJournal(byte[] command)
        {
            if (command.Length == 0)
                return null;
            byte status = 0;
            byte[] data = new byte[0];
            switch (command[0])
            {
                case TIME_GET:
                    {
                        DateTime t = Clock;
                        data = new[] { (byte)t.Second, (byte)t.Minute, (byte)t.Hour, (byte)t.Day, (byte)t.Month, (byte)(t.Year - 2000), (byte)((int)t.DayOfWeek + 1) };
                        break;
                    }
                case TIME_SET:
                    try
                    {
                        ClockShift = new DateTime(2000 + command[6], command[5], command[4], command[3], command[2], command[1]) - DateTime.Now;
                        Save();
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        status = 1;
                    }
                    break;
                case JOURNAL_READ_INFO:
                    data = Journal.OrderBy(x => BitConverter.ToInt32(x, 0)).LastOrDefault() ?? new byte[4];
                    break;
                case JOURNAL_READ_ONE:
                    {
                        int number = BitConverter.ToInt32(command, 1);
                        data = Journal.FirstOrDefault(x => BitConverter.ToInt32(x, 0) == number) ?? new byte[4];
                        break;
                    }
                case JOURNAL_ERASE:
                    Journal.Clear();
                    Save();
                    break;
                case EXIT_JOURNALLOG:
                case CMD_SEND_NOSLEEP:
                    break;
                default:
                    return null;
            }
            return new[] { command[0], status }.Concat(data).ToArray();
        }
    }
}
