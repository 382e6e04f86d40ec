/*
 * A row of the journal's zone and device filter lists; FJournal keeps the zero-based number in Tag.
 */
using System.Windows.Forms;

namespace PelreNor.DialogForm
{
    public class MyItem : ListViewItem
    {
    }
}
