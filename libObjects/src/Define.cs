/*
 * Command codes of the panel's own commands (packets of type Pribor): the first payload byte.
 */
namespace libObjects
{
    public static class Define
    {
        public enum TypeMessage : byte
        {
            EXIT_JOURNALLOG = 0x20,
            CMD_SEND_NOSLEEP = 0x21,
            TIME_GET = 0x22,
            TIME_SET = 0x23,
            JOURNAL_ERASE = 0x24,
            JOURNAL_READ_INFO = 0x25,
            JOURNAL_READ_ONE = 0x26,
            ADD_DEVICE = 0x27,
        }
    }
}
