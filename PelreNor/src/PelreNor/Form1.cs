/*
 * The main window: one tab page per screen of the program, and the commands that read the
 * panel's configuration, write it back and open the journal. The constructor gives StaticData
 * its USB manager before any control is built; the other shared data keep StaticData's own
 * values. Blocks read from the panel come back on the USB thread and are decoded and drawn on
 * the window's.
 */
using libObjects;
using System;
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

        /// <summary>
        /// Last technological block (A16), decoded with the modem status block (A10) read after it.
        /// </summary>
        private byte[] dataTechno;

        public Form1()
        {
            StaticData.Usb = new UsbManager();
            StaticData.Pribor.Connect(StaticData.Usb);
            StaticData.Usb.ReceivePacket += Usb_ReceivePacketJournal;
            StaticData.Pribor.ReadBlock += Pribor_ReadBlock;
            StaticData.Events.WriteVisibleEvent += part => InvokeForm(() => btWrite.Enabled = true);
            StaticData.Events.BlockFormEvent += part => InvokeForm(() => panelCommand.Enabled = false);
            StaticData.Events.UnBlockFormEvent += part => InvokeForm(() => panelCommand.Enabled = true);

            InitializeComponent();
            BuildRelePage();
            BuildLinksPage();
            BuildZonesPages();
            BuildDevicesPages();

            Text = StaticData.NameProgramm;
        }

        /// <summary>
        /// Runs action on the window's thread once its handle exists.
        /// </summary>
        private void InvokeForm(Action action)
        {
            if (IsHandleCreated)
                BeginInvoke(action);
        }

        /// <summary>
        /// Runs draw on the window's thread each time a read of the configuration ends.
        /// </summary>
        private void DrawAfterRead(Action draw)
        {
            StaticData.Events.UnBlockFormEvent += part =>
            {
                if (part == "Read")
                    InvokeForm(draw);
            };
        }

        private void btRead_Click(object sender, EventArgs e)
        {
            StaticData.Pribor.ReadConfiguration();
        }

        private void btWrite_Click(object sender, EventArgs e)
        {
            btWrite.Enabled = false;
            StaticData.Pribor.WriteConfiguration();
        }

        /// <summary>
        /// Status blocks feed the state page: A8 the panel's state, A10 and A16 the modems'. A
        /// change of the panel's mode draws the devices page anew.
        /// </summary>
        private void Pribor_ReadBlock(BlockSetting block, byte[] data)
        {
            switch (block.TypeBlock)
            {
                case EnTypeBlock.A8:
                    InvokeForm(() =>
                    {
                        StatePribor state = new StatePribor(data);
                        StaticData.Pribor.ModePribor = state.ModePribor;
                        us1State.DrawFormState(state);
                        if ((state.ModePribor == Pribor.EnModePribor.Service) != deviceNoMask.EnabledControld)
                            DrawDevicesPage();
                    });
                    break;
                case EnTypeBlock.A16:
                    dataTechno = data;
                    break;
                case EnTypeBlock.A10:
                    byte[] techno = dataTechno;
                    InvokeForm(() => us1State.DrawFormStateModems(new StateModem(data, techno)));
                    break;
            }
        }
    }
}
