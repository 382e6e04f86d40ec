/*
 * The main window: one tab page per screen of the program. The constructor gives StaticData its
 * USB manager before any control is built; the other shared data keep StaticData's own values.
 */
using libObjects;
using System.Windows.Forms;
using UsbHidSYRETIA;

namespace PelreNor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Kind of data a zone tile shows.
        /// </summary>
        public enum EnTypeDataPanel
        {
            Zone
        }

        public Form1()
        {
            StaticData.Usb = new UsbManager();
            StaticData.Pribor.Connect(StaticData.Usb);
            StaticData.Usb.ReceivePacket += Usb_ReceivePacketJournal;

            InitializeComponent();

            Text = StaticData.NameProgramm;
        }
    }
}
