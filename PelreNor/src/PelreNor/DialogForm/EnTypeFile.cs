/*
 * Format of a saved journal, numbered as the save dialog's FilterIndex: 1 for .txt, 2 for .csv.
 */
namespace PelreNor.DialogForm
{
    public enum EnTypeFile
    {
        TXT = 1,
        CSV = 2
    }
}
