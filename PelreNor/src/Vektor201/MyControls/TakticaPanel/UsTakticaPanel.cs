/*
 * Shows one zone's settings in the panel and writes them back to the same Zone object. DrawForm
 * stores the zone and calls UpdateForm. UpdateForm decides which option groups to show by checking
 * which controller devices are wired to the zone's line, then turns the zone's integer codes into
 * checkbox and radio states. SaveData reverses those codes and also writes the controller-wide
 * LongOpv flag. ChangeZone fires after each redraw, and ClickBlock fires on clicks.
 * ActivationControl and DeActivationControl change the background and enable or disable the
 * groups.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using libObjects;
using UsbLibrary;

namespace Vektor201.MyControls.TakticaPanel {
    public partial class UsTakticaPanel : UserControl {
        /// <summary>
        /// SaveData changes this object's fields directly, so whoever passed the zone in sees the
        /// edits.
        /// </summary>
        public Zone CurrentZone { get; set; }
        public delegate void ClickBlockD(UsTakticaPanel sender);
        public event ClickBlockD ClickBlock;
        /// <summary>
        /// DrawForm sets this while it refills the controls, so the checkbox handler ignores the
        /// change events those assignments raise.
        /// </summary>
        private bool isLoad;
        /// <summary>
        /// When true, combo box changes are ignored before they reach ClickBlock.
        /// </summary>
        private bool ignoreCheckValueControl;

        public UsTakticaPanel() {
            InitializeComponent();
            FillControls();

        }

        public delegate void ChangeZoneD(UsTakticaPanel sender);
        public event ChangeZoneD ChangeZone;

        public void FillControls() {

        }

        
        /// <summary>
        /// A null zone clears the controls through UpdateForm and fires ChangeZone once. For a
        /// non-null zone, listeners get ChangeZone once from UpdateForm and again here.
        /// </summary>
        public void DrawForm(Zone zone) {
            isLoad = true;
            CurrentZone = zone;
            if (zone == null) {
                UpdateForm();
                isLoad = false;
                ChangeZone?.Invoke(this);
                return;
            }
            UpdateForm();
            isLoad = false;
            ChangeZone?.Invoke(this);
        }

        public void UpdateForm() {
            // All four groups are moved to the same spot. Only the groups that match the zone are
            // made visible, so they stack in one place. panelTechnologi is not moved and stays
            // hidden, as the designer leaves it.
            Point headPlase = new Point(3, 3);
            panelFire.Location =
                panelSecure.Location =
                panelNotification.Location =
                panelSecureButton.Location = headPlase;
            // With no zone, every option is cleared and every group is hidden, so no stale values
            // stay on screen.
            if (CurrentZone == null) {
                chDelSet.Checked = false;
                panelDelSet.Enabled = false;
                panelDelSir.Enabled = false;

                rbDelSet32.Checked = false;
                rbDelSet64.Checked = false;
                rbDelSet96.Checked = false;

                chNotmFire.Checked = false;

                chNotmSecury.Checked = false;

                chDelSir.Checked = false;

                chSilent.Checked = false;

                chNoButton.Checked = false;

                chNoKey.Checked = false;

                chNotmTechno.Checked = false;

                chAutoTechno.Checked = false;

                // A new decimal is zero, which is the NumericUpDown default Minimum, so the
                // assignment stays in range.
                nudEdgeUP.Value = new decimal();

                nudEdgeDown.Value = new decimal();

                panelNotification.Visible = false;
                panelSecure.Visible = false;
                panelSecureButton.Visible = false;
                panelFire.Visible = false;
                return;
            }

            bool isFire = StaticData.Pribor.Devices.Any(x => RDevice.StaticDevice.GetTypeZoneByDevice(x) == Zone.EnTypeZone.Fire && x.NumberZone() == CurrentZone.NummLine);
            bool isSecury = StaticData.Pribor.Devices.Any(x => RDevice.StaticDevice.GetTypeZoneByDevice(x) == Zone.EnTypeZone.Secure && x.NumberZone() == CurrentZone.NummLine);
            bool isSecuryButton = StaticData.Pribor.Devices.Any(x => RDevice.StaticDevice.GetTypeZoneByDevice(x) == Zone.EnTypeZone.SecureButton && x.NumberZone() == CurrentZone.NummLine);
            bool isNotification = StaticData.Pribor.Devices.Any(x => RDevice.StaticDevice.GetTypeZoneByDevice(x) == Zone.EnTypeZone.AddressNotification && x.NumberZone() == CurrentZone.NummLine);

            panelFire.Visible = isFire;
            panelSecure.Visible = isSecury;
            panelNotification.Visible = isNotification;
            // The button group is always hidden here, so isSecuryButton only sets the checkbox
            // value below. SaveData's button branch is then skipped.
            panelSecureButton.Visible = false;
           
            
            
            // LongOpv lives on the controller, not the zone, so every zone shows and saves the
            // same value; any nonzero value checks the box.
            chbLongOpv.Checked = Convert.ToBoolean(StaticData.Pribor.LongOpv);
            // DelSet codes are 0 for off, 1 for 32, 2 for 64 and 3 for 96; any other value leaves
            // the controls as they were. Checking chDelSet may run its handler, which picks 32 if
            // no radio is set. The case then checks its own radio, which unchecks 32 inside the
            // same panel. So DelSet 3 ends with only 96 selected.
            switch (CurrentZone.DelSet) {
                case 0:
                    chDelSet.Checked = false;
                    panelDelSet.Enabled = false;
                    rbDelSet32.Checked = false;
                    rbDelSet64.Checked = false;
                    rbDelSet96.Checked = false;
                    break;
                case 1:
                    chDelSet.Checked = true;
                    panelDelSet.Enabled = true;
                    rbDelSet32.Checked = true;
                    break;
                case 2:
                    chDelSet.Checked = true;
                    panelDelSet.Enabled = true;
                    rbDelSet64.Checked = true;
                    break;
                case 3:
                    chDelSet.Checked = true;
                    panelDelSet.Enabled = true;
                    rbDelSet96.Checked = true;
                    break;
            }

            // DelAlarm codes 0 to 3 select 15, 30, 45 and 60. They are applied even when the entry
            // delay is off, so one radio stays selected for when it is turned on.
            switch (CurrentZone.DelAlarm) {
                case 0:
                    rbDelAlarm15.Checked = true;
                    rbDelAlarm30.Checked = false;
                    rbDelAlarm45.Checked = false;
                    rbDelAlarm60.Checked = false;
                    break;
                case 1:
                    rbDelAlarm15.Checked = false;
                    rbDelAlarm30.Checked = true;
                    rbDelAlarm45.Checked = false;
                    rbDelAlarm60.Checked = false;
                    break;
                case 2:
                    rbDelAlarm15.Checked = false;
                    rbDelAlarm30.Checked = false;
                    rbDelAlarm45.Checked = true;
                    rbDelAlarm60.Checked = false;
                    break;
                case 3:
                    rbDelAlarm15.Checked = false;
                    rbDelAlarm30.Checked = false;
                    rbDelAlarm45.Checked = false;
                    rbDelAlarm60.Checked = true;
                    break;
            }

            if (isSecuryButton) {
                // Button zones and fire zones both keep their non-disarmable flag in NotmFire.
                chNotmSecureButton.Checked = Convert.ToBoolean(CurrentZone.NotmFire);
            }

            if (isFire) {
                chNotmFire.Checked = Convert.ToBoolean(CurrentZone.NotmFire);
            }

            if (isSecury) {
                // Guard zones always show this flag as cleared, and SaveData writes 0 for them.
                chNotmSecury.Checked = false;
            }

            // DelIn is derived from DelSir here, while the form is drawn, so displaying a zone
            // already changes it: DelSir nonzero gives DelIn 1, zero gives 0.
            chDelSir.Checked = Convert.ToBoolean(CurrentZone.DelSir);
            if (!chDelSir.Checked) {
                panelDelSir.Enabled = false;
                CurrentZone.DelIn = 0;
            }
            else {
                CurrentZone.DelIn = 1;
                panelDelSir.Enabled = true;
            }
            chSilent.Checked = Convert.ToBoolean(CurrentZone.Silent);
            chNoKey.Checked = Convert.ToBoolean(CurrentZone.NoKey);
            chNotmTechno.Checked = Convert.ToBoolean(CurrentZone.NotmTechno);
            chAutoTechno.Checked = Convert.ToBoolean(CurrentZone.AutoTechno);
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside Minimum and
            // Maximum. The designer sets neither, so the defaults 0 to 100 apply.
            nudEdgeUP.Value = CurrentZone.EdgeUP;
            nudEdgeDown.Value = CurrentZone.EdgeDown;
            ChangeZone?.Invoke(this);
        }

        private bool isEventCHBBlock;
        //обработчик событий чекбоксов
        private void chbTaktics_CheckedChanged(object sender, EventArgs e) {
            if (isLoad) return;
            if (isEventCHBBlock) return;

            if (CurrentZone == null) return;
            string name = ((CheckBox)sender).Name;
            bool flag = ((CheckBox)sender).Checked;
            switch (name) {
                case "":

                    break;
            }
            isEventCHBBlock = false;
            this.ClickBlock?.Invoke(this);
        }

        //смена значений комбобоксов
        private void cbTaktics_SelectedIndexChanged(object sender, EventArgs e) {
            if (isLoad) return;
            if (ignoreCheckValueControl) return;
            if (CurrentZone == null) return;

            string name = ((ComboBox)sender).Name;
            var item = ((ComboBox)sender).SelectedItem;
            switch (name) {
                case "":
                    break;
            }
            ClickBlock?.Invoke(this);
        }

        /// <summary>
        /// Reverses UpdateForm's codes. For example, chDelSet checked with rbDelSet64 stores DelSet
        /// 2; chDelSet checked with no radio selected stores 0.
        /// </summary>
        public void SaveData() {
            if (CurrentZone == null) {
                return;
            }
            //задержка постановки
            if (chDelSet.Checked) {
                if (rbDelSet32.Checked)
                    CurrentZone.DelSet = 1;
                else if (rbDelSet64.Checked)
                    CurrentZone.DelSet = 2;
                else if (rbDelSet96.Checked)
                    CurrentZone.DelSet = 3;
                else
                    CurrentZone.DelSet = 0;
            }
            else {
                CurrentZone.DelSet = 0;
            }

            // When the entry delay is unchecked, only DelIn is cleared and DelAlarm keeps its last
            // value.
            if (chDelSir.Checked) {
                CurrentZone.DelIn = 1;
                if (rbDelAlarm15.Checked)
                    CurrentZone.DelAlarm = 0;
                else if (rbDelAlarm30.Checked)
                    CurrentZone.DelAlarm = 1;
                else if (rbDelAlarm45.Checked)
                    CurrentZone.DelAlarm = 2;
                else if (rbDelAlarm60.Checked)
                    CurrentZone.DelAlarm = 3;
            }
            else {
                CurrentZone.DelIn = 0;
            }

            // The three checks run in order and the last visible one wins. If both the fire and
            // guard groups are shown, NotmFire ends up 0.
            if (panelSecureButton.Visible) {
                CurrentZone.NotmFire = chNotmSecureButton.Checked ? 1 : 0;
            }

            if (panelFire.Visible) {
                CurrentZone.NotmFire = chNotmFire.Checked ? 1 : 0;
            }

            if(panelSecure.Visible) {
                CurrentZone.NotmFire = 0;
            }

            CurrentZone.DelSir = chDelSir.Checked ? 1 : 0;
            CurrentZone.Silent = chSilent.Checked ? 1 : 0;


            CurrentZone.NoKey = chNoKey.Checked ? 1 : 0;
            CurrentZone.NotmTechno = chNotmTechno.Checked ? 1 : 0;
            CurrentZone.AutoTechno = chAutoTechno.Checked ? 1 : 0;
            // The cast drops any fraction. The designer leaves DecimalPlaces at 0, so the values
            // are whole numbers.
            CurrentZone.EdgeUP = (int)nudEdgeUP.Value;
            CurrentZone.EdgeDown = (int)nudEdgeDown.Value;

            // This writes a controller-wide setting, so saving any zone overwrites it for every
            // zone.
            StaticData.Pribor.LongOpv = Convert.ToInt32(chbLongOpv.Checked);
        }

        private void UsTakticaPanel_Click(object sender, EventArgs e) {
            ClickBlock?.Invoke(this);
        }

        private void panelView_Click(object sender, EventArgs e) {
            ClickBlock?.Invoke(this);
        }

        public void ActivationControl() {
            this.BackColor = StaticData.ColorsProgramm.ActivationContent;
            BlockedControls(false);
        }

        public void DeActivationControl() {
            this.BackColor = StaticData.ColorsProgramm.DeActivationContent;
            BlockedControls(true);
        }

        /// <summary>
        /// A true flag disables the four option groups; panelTechnologi is not affected.
        /// </summary>
        public void BlockedControls(bool flag) {
            panelSecure.Enabled = !flag;
            panelSecureButton.Enabled = !flag;
            panelFire.Enabled = !flag;
            panelNotification.Enabled = !flag;
        }

        private void LoadDataPanelView() {

        }

        private void UsTakticaPanel_Load(object sender, EventArgs e) {

        }

        /// <summary>
        /// When the delay is turned on with no radio chosen, it defaults to 32; turning it off
        /// clears all three radios. Cast&lt;RadioButton&gt; throws InvalidCastException if
        /// panelDelSet ever holds a control that is not a RadioButton.
        /// </summary>
        private void chDelSet_CheckedChanged(object sender, EventArgs e) {
            this.panelDelSet.Enabled = chDelSet.Checked;
            if (this.chDelSet.Checked) {
                foreach (var rb in panelDelSet.Controls.Cast<RadioButton>().ToList()) {
                    if (rb.Checked) {
                        return;
                    }
                }
                this.rbDelSet32.Checked = true;
            }
            else {
                this.rbDelSet32.Checked = false;
                this.rbDelSet64.Checked = false;
                this.rbDelSet96.Checked = false;
            }
        }

        /// <summary>
        /// No default is chosen here, because UpdateForm always selects a DelAlarm radio for codes
        /// 0 to 3.
        /// </summary>
        private void chDelSir_CheckedChanged(object sender, EventArgs e) {
            this.panelDelSir.Enabled = chDelSir.Checked;
        }
    }

}
