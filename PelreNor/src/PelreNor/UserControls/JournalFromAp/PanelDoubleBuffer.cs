/*
 * A panel that paints through an off-screen buffer, so the journal rows drawn on it do not
 * flicker while scrolling.
 */
using System.Windows.Forms;

namespace PelreNor.UserControls.JournalFromAp
{
    public class PanelDoubleBuffer : Panel
    {
        public PanelDoubleBuffer()
        {
            DoubleBuffered = true;
        }
    }
}
