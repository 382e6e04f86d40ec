/*
 * Shows the panel's faults, jumpers, zones, modem states and radio devices, and queues fresh reads
 * from the panel after each draw. DrawFormState stores the latest StatePribor snapshot and
 * schedules jumper and zone drawing on the UI queue. It also refreshes any device rows already
 * shown. A zone click, or the all-devices link, rebuilds the device rows from that snapshot. So
 * DrawFormState must have run before any click. DrawFormStateModems fills the two modem labels and
 * queues the modem-related reads.
 */
using libObjects;
using System;
using System.Linq;
using System.Windows.Forms;

namespace PelreNor.FormIntegrated
{
    public partial class us1State : UserControl
    {
        public us1State()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True until the first DrawFormState finishes; only that first call hides the four
        /// sections while drawing starts and shows them again at its end.
        /// </summary>
        private bool isLoad = true;
        /// <summary>
        /// Makes the ClickItem subscription happen once; each later redraw would otherwise add
        /// another handler and rebuild the device list once per handler on every click.
        /// </summary>
        private bool isEvent;
        /// <summary>
        /// Latest snapshot, read by DrawDevice, UpdateDevice and IsChangeListDevice.
        /// </summary>
        private StatePribor statePribor;
        /// <summary>
        /// Last clicked zone; the all-devices link passes it on, but with isAll true its number is
        /// not read.
        /// </summary>
        private StateZone currentStateZone;
        private StateModem StateModems;
        
        public delegate void delegateClose();

        /// <summary>
        /// Raised by the close button; with no subscriber the click does nothing.
        /// </summary>
        public event delegateClose CloseForm;

        private void us1State_Load(object sender, EventArgs e)
        {
            // Leaves about 550 px to the right panel; at the designed width 1553 the splitter
            // lands at 1003.
            this.splitContainer1.SplitterDistance = this.splitContainer1.Width - 550;
            LoadDataStatePriboe();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            if (CloseForm != null)
            {
                CloseForm();
            }
        }

        public void LoadDataStatePriboe()
        {
            // Queues the same blocks that the draw methods queue again after each draw: A8 in
            // DrawFormState, and A16 and A10 in DrawFormStateModems.
            StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.A8);
            StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.A16);
            StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.A10);
        }

        public void DrawFormState(StatePribor statePribor)
        {
            this.statePribor = statePribor;

            if (isLoad)
            {
                 
                this.labAB.Visible = false;
                this.jampers1.Visible = false;
                this.panelFaultPribor.Visible = false;
                this.blockZones.Visible = false;
            }

            // BeginInvoke posts the call to the UI message queue, so jumpers and zones draw only
            // after this method returns and after the sections are made visible below.
            this.BeginInvoke((Action)(() =>
                jampers1.DrawForm(statePribor.MaskJamper)
                ),null);


            DrawItemState(statePribor);

            if (!isEvent)
            {
                blockZones.ClickItem += new UserControls.StateBlockZone.ClickItemD(BlockZones_ClickItem);
                isEvent = true;
            }

            this.BeginInvoke((Action)(() =>
                blockZones.DrawForm(statePribor)), null);
            
            // Only refreshes rows already on the panel; rows are added or removed only by
            // DrawDevice.
            UpdateDevice();

            if (isLoad)
            {
                this.labAB.Visible = true;
                this.jampers1.Visible = true;
                this.panelFaultPribor.Visible = true;
                this.blockZones.Visible = true;
            }
            isLoad = false;

            // Asks for block A8 again after every draw.
            StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.A8);
        }

        public void DrawFormStateModems(StateModem stateModems)
        {
            StateModems = stateModems;
            // Indexes 0 and 1, so StateModems must hold at least two entries.
            labModemState1.Text = StateModems.StateModems[ 0 ].ToString();
            labModemState2.Text = StateModems.StateModems[ 1 ].ToString();
            StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.A16);
            StaticData.Pribor.fillQueueReadEntity(EnTypeBlock.A10);
        }

        void BlockZones_ClickItem(StateZone zoneState)
        {
            currentStateZone = zoneState;
            DrawDevice(zoneState);
        }

        private void lbAllDevice_Click(object sender, EventArgs e)
        {
            DrawDevice(currentStateZone, true);
        }
        
        private void DrawItemState(StatePribor statePribor)
        {
            this.siNo220.NameItem = "Cеть 220В.";
            this.siFaultAB.NameItem = "Аккумуляторной батареи";

            this.siFaultOutput12V.NameItem = "Выход 12В."; 

            this.siBodyOpen.NameItem = "Вскрытие корпуса";
            this.siIsConnectRS485.NameItem = "Связь (RS-485)";

            this.siFaultModem.NameItem = "Модема";
            this.siFaultRR.NameItem = "Радиоканала";
            this.siFaultTM.NameItem = "Линии ТМ";
            this.siFaultRip.NameItem = "РИП";
            this.siFaultWareLineLamp.NameItem = "Линии пров. свет. оповещателя";
            this.siFaultWareLineCir.NameItem = "Линии пров. звук. оповещателя";

            StateFaultPribor fault = statePribor.faultPribor;
            this.siBodyOpen.Fault = fault.BodyOpen;
            this.siIsConnectRS485.Fault = fault.FaultRS485_1;
            this.siFaultRR.Fault = fault.FaultRadioConnect;
            this.siFaultTM.Fault = fault.FaultTM;
            this.siFaultRip.Fault = fault.FaultRipUrs;
            this.siFaultWareLineLamp.Fault = fault.FaultLightNotification;
            this.siFaultWareLineCir.Fault = fault.FaultSoundNotification;
        }

        /// <summary>
        /// Hides the panel while the rows are replaced, then shows it again.
        /// </summary>
        private void DrawDevice(StateZone zoneState, bool isAll = false)
        {
            panelDevices.Visible = false;
            while (panelDevices.Controls.Count > 0) panelDevices.Controls[0].Dispose();

            System.Collections.Generic.List<StateDevice> stateDevices = null;
            if (isAll)
            {
                stateDevices = statePribor.StatesDevices.Where(x => x.isExist()).ToList();
            }
            else
            {
                stateDevices = statePribor.StatesDevices.Where(x => x.NumberZone == zoneState.Number && x.isExist()).ToList();
            }

            // Top-docked controls stack with the last added on top, so adding in reverse keeps
            // list order: for devices d1, d2, d3, d3 is added first and d1 ends up at the top.
            for (int i = stateDevices.Count - 1; i >= 0; i--)
            {
                UserControls.StateItemDevice stateItemDevice = new UserControls.StateItemDevice();
                stateItemDevice.DrawForm(stateDevices[i]); 
                stateItemDevice.Dock = DockStyle.Top;
                panelDevices.Controls.Add(stateItemDevice);
            }
            panelDevices.Visible = true;
        }

        /// <summary>
        /// Counts every device of the zone, without the isExist filter, and returns true when the
        /// row count differs or any device number has no row.
        /// </summary>
        private bool IsChangeListDevice(StateZone zoneState)
        {
            var stateDevices = statePribor.StatesDevices.Where(x => x.NumberZone == zoneState.Number).ToList();

            if (panelDevices.Controls.Count != stateDevices.Count)
            {
                return true;
            }

            foreach (StateDevice stateDevice in stateDevices)
            {
                UserControls.StateItemDevice stateItemDevice = GetStateItemDeviceByNumber(stateDevice.Number);

                if (stateItemDevice == null)
                {
                    return true;
                }
            }
            return false;
        }
        
        private void UpdateDevice()
        {
            foreach (Control control in panelDevices.Controls)
            {
                if (control is UserControls.StateItemDevice)
                {
                    var stateItemDevice = (UserControls.StateItemDevice)control;
                    // FirstOrDefault gives null when the new snapshot lacks that number, and the
                    // null is passed to UpdateForm.
                    var item = statePribor.StatesDevices.FirstOrDefault(x => x.Number == stateItemDevice.Device.Number);
                    stateItemDevice.UpdateForm(item);
                }
            }
        }

        /// <summary>
        /// Linear scan; returns the first row whose Device.Number matches, or null.
        /// </summary>
        private UserControls.StateItemDevice GetStateItemDeviceByNumber(int number)
        {
            foreach (Control control in panelDevices.Controls)
            {
                if (control is UserControls.StateItemDevice)
                {
                    UserControls.StateItemDevice stateItemDevice = (UserControls.StateItemDevice)control;
                    if (stateItemDevice.Device.Number == number)
                    {
                        return stateItemDevice;
                    }
                }
            }
            return null;
        }
    }

}
