/*
 * Provides a list item that edits one relay's settings: the triggering event type, an optional
 * start delay, a work duration, and whether the relay follows the whole device or a zone mask. The
 * constructor fills the combo boxes and shows the relay's settings in the collapsed view.
 * EditControl loads the relay into the editors and opens the edit panel, and NoEditControl closes
 * it again. SaveData writes the editor state back into CurrentRele, and Cancel reloads it. Zone
 * edits go into the MaskZoneTemp working copy and reach the relay only through SaveData. The
 * isLoad flag stops ClickItem from being raised while the code itself changes controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LibrarySYRETIA.Classes;
using libObjects;

namespace Vektor201.MyControls.ReleList
{
    public partial class UsItemReleList : UserControl
    {
        /// <summary>
        /// Kept from the constructor and not read anywhere in this class.
        /// </summary>
        private BlockExtension Block;

        /// <summary>
        /// The relay being edited. Its fields change only in SaveData and in
        /// cbRefToZone_CheckedChanged.
        /// </summary>
        public ChannelConnect CurrentRele { get; set; }

        /// <summary>
        /// Read by GetColorFon and GetColorBorder, so it decides the background and border drawn in
        /// Paint.
        /// </summary>
        public bool Select { get; set; }

        /// <summary>
        /// Working copy of the relay's zone mask, with the same length as CurrentRele.MaskZone.
        /// Zone selections land here first and reach the relay in SaveData.
        /// </summary>
        public byte[] MaskZoneTemp { get; set; }

        /// <summary>
        /// True while the code changes controls itself (construction, EditControl, NoEditControl,
        /// SaveData), so the change handlers do not raise ClickItem.
        /// </summary>
        private bool isLoad;

        /// <summary>
        /// Label shown in place of panelDelay when no start delay is chosen. EnableBlockedControls
        /// swaps their visibility.
        /// </summary>
        private Label labNoDelay = new Label();
        private Label labNoTimeWork = new Label();

        public delegate void ClickItemD(UsItemReleList sender);
        /// <summary>
        /// Raised when the user interacts with the item, so the owner can select it. Handlers skip
        /// raising it while isLoad is true, but UsItemReleList_Click always raises it.
        /// </summary>
        public event ClickItemD ClickItem;

        public delegate void BlockedPanelZoneD(UsItemReleList sender, bool res);
        /// <summary>
        /// Raised from rbPriborAndZone_CheckedChanged with true when device binding is chosen and
        /// false when zone binding is chosen.
        /// </summary>
        public event BlockedPanelZoneD BlockedPanelZone;

        private bool IgnoreClick;

        public UsItemReleList(BlockExtension block, ChannelConnect rele)
        {
            // Set before InitializeComponent and FillControls, because those can fire change
            // handlers that would otherwise raise ClickItem.
            isLoad = true;

            InitializeComponent();

            labNoDelay.Text = "Без задержки";
            // The placeholder labels sit near the top-left corner of the panel they replace,
            // inside the same panelContent, so one of the two can take the other's spot.
            labNoDelay.Location = new Point(panelDelay.Location.X + 5, panelDelay.Location.Y + 7);
            panelContent.Controls.Add(labNoDelay);
            labNoTimeWork.Text = "Не ограничено";
            labNoTimeWork.Location = new Point(panelTimeWork.Location.X + 5, panelTimeWork.Location.Y + 7);
            panelContent.Controls.Add(labNoTimeWork);

            Block = block;
            CurrentRele = rele;

            // Clones the relay's mask so that zone edits can be dropped by Cancel without touching
            // the relay.
            MaskZoneTemp = new byte[CurrentRele.MaskZone.Length];
            Array.Copy(CurrentRele.MaskZone, 0, MaskZoneTemp, 0, MaskZoneTemp.Length);

            // Starts collapsed: with panelEdit hidden, Paint draws the text summary instead.
            panelEdit.Visible = false;
            FillControls();

            EnableBlockedControls();

            isLoad = false;
        }

        /// <summary>
        /// Resets the editors to the defaults for this relay number. Relays 1–4 each get a fixed
        /// event type, and any other number leaves the type selection unchanged. Binding goes to
        /// the device, the zone mask is cleared and both times are zero. Only the controls and
        /// MaskZoneTemp change, and SaveData must run to store the result.
        /// </summary>
        public void SetDefaultSett()
        {
            for (int i = 0; i < cbType.Items.Count; i++)
            {
                if (CurrentRele.NumberToModule == 1)
                {
                    if (((NV)cbType.Items[i]).value == (int)ChannelConnect.EnTypeChannelCommunication.ZoneSostFire)
                        cbType.SelectedIndex = i;
                }
                else if (CurrentRele.NumberToModule == 2)
                {
                    if (((NV)cbType.Items[i]).value == (int)ChannelConnect.EnTypeChannelCommunication.ZonSostAlarm)
                        cbType.SelectedIndex = i;
                }
                else if (CurrentRele.NumberToModule == 3)
                {
                    if (((NV)cbType.Items[i]).value == (int)ChannelConnect.EnTypeChannelCommunication.AllZoneNorma)
                        cbType.SelectedIndex = i;
                }
                else if (CurrentRele.NumberToModule == 4)
                {
                    if (((NV)cbType.Items[i]).value == (int)ChannelConnect.EnTypeChannelCommunication.ZoneSostPuscNotificationOrFire)
                        cbType.SelectedIndex = i;
                }
            }

            // rbZone is cleared before rbPribor is set, so both handlers run and the mask labels
            // switch to the device text.
            rbZone.Checked = false;
            rbPribor.Checked = true;
            LibrarySYRETIA.Classes.ArrayOperation.FillByteArrayValue(MaskZoneTemp, 0);

            SetValuesTime(0, cbDelayStartKKHour, cbDelayStartKKMin, cbDelayStartKKSec);
            SetValuesTime(0, cbTimeWorkKKHour, cbTimeWorkKKMin, cbTimeWorkKKSec);

            chbDelayStartKK.Checked = false;
            chbTimeWorkKK.Checked = false;
        }

        /// <summary>
        /// Returns false only when zone binding is chosen and the working mask equals an all-zero
        /// array of the same length, meaning zone binding with no zone picked. In every other case
        /// it returns true.
        /// </summary>
        public bool CheckRefZoneAndZoneMask()
        {
            if (rbZone.Checked && LibrarySYRETIA.Classes.ArrayOperation.CompareTwoArray(MaskZoneTemp, (new byte[MaskZoneTemp.Length])))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Keeps the delay panel in line with its checkbox. Turning it on with a total of 0 s
        /// selects 1 s, because SaveData would see a zero delay and clear the checkbox again.
        /// Turning it off resets the time to 0.
        /// </summary>
        private void chbDelay_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoad)
            {
                if (ClickItem != null)
                    ClickItem(this);
            }

            if (chbDelayStartKK.Checked)
            {
                panelDelay.Enabled = true;

                if (GetValuesTime(cbDelayStartKKHour, cbDelayStartKKMin, cbDelayStartKKSec) == 0)
                    SetValuesTime(1, cbDelayStartKKHour, cbDelayStartKKMin, cbDelayStartKKSec);
            }
            else
            {
                panelDelay.Enabled = false;
                SetValuesTime(0, cbDelayStartKKHour, cbDelayStartKKMin, cbDelayStartKKSec);
            }

            // Rerun because the checkbox decides whether panelDelay or labNoDelay is visible.
            EnableBlockedControls();
        }

        /// <summary>
        /// The panel's Enabled value is copied to its three combo boxes whenever it changes.
        /// </summary>
        private void panelDelay_EnabledChanged(object sender, EventArgs e)
        {
            cbDelayStartKKHour.Enabled = panelDelay.Enabled;
            cbDelayStartKKMin.Enabled = panelDelay.Enabled;
            cbDelayStartKKSec.Enabled = panelDelay.Enabled;
        }

        /// <summary>
        /// Same pattern as the delay checkbox, with one difference: a zero stored TimeWork on the
        /// relay itself is set to 1 s and shown, before SaveData runs.
        /// </summary>
        private void chbTimeWork_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoad)
            {
                if (ClickItem != null)
                    ClickItem(this);
            }

            if (chbTimeWorkKK.Checked)
            {
                panelTimeWork.Enabled = true;

                if (GetValuesTime(cbTimeWorkKKHour, cbTimeWorkKKMin, cbTimeWorkKKSec) == 0)
                    SetValuesTime(1, cbTimeWorkKKHour, cbTimeWorkKKMin, cbTimeWorkKKSec);
            }
            else
            {
                panelTimeWork.Enabled = false;
                SetValuesTime(0, cbTimeWorkKKHour, cbTimeWorkKKMin, cbTimeWorkKKSec);
            }

            EnableBlockedControls();
        }

        private void panelTimeWork_EnabledChanged(object sender, EventArgs e)
        {
            cbTimeWorkKKHour.Enabled = panelTimeWork.Enabled;
            cbTimeWorkKKMin.Enabled = panelTimeWork.Enabled;
            cbTimeWorkKKSec.Enabled = panelTimeWork.Enabled;
        }

        /// <summary>
        /// Reads the relay's stored RefToZone rather than the radio buttons. If the relay is
        /// zone-bound but its mask equals an all-zero array, the first mask byte is set to 1 on the
        /// relay directly.
        /// </summary>
        private void cbRefToZone_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentRele.RefToZone)
            {
                if (LibrarySYRETIA.Classes.ArrayOperation.CompareTwoArray(CurrentRele.MaskZone, (new byte[CurrentRele.MaskZone.Length])))
                {
                    CurrentRele.MaskZone[0] = 1;
                }
            }

            Invalidate();
        }

        /// <summary>
        /// Picks the minute combo to rebuild by the sender's Name text, so renaming either hour
        /// combo stops this handler from matching.
        /// </summary>
        private void cbHour_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbHour = (ComboBox)sender;
            switch (cbHour.Name)
            {
                case "cbDelayStartKKHour":
                    FillCbMinutes(cbDelayStartKKHour, cbDelayStartKKMin);
                    break;
                case "cbTimeWorkKKHour":
                    FillCbMinutes(cbTimeWorkKKHour, cbTimeWorkKKMin);
                    break;
            }
        }

        /// <summary>
        /// Both radio buttons share this handler, so it runs once for the button being cleared and
        /// once for the button being set. Only the checked state decides the outcome.
        /// BlockedPanelZone gets true for device binding and false for zone binding.
        /// </summary>
        private void rbPriborAndZone_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPribor.Checked)
            {
                labMaskPribor.Visible = true;
                labMaskZoneTemp.Visible = false;

                if (BlockedPanelZone != null)
                    BlockedPanelZone(this, true);
            }

            if (rbZone.Checked)
            {
                labMaskPribor.Visible = false;
                labMaskZoneTemp.Visible = true;

                if (BlockedPanelZone != null)
                    BlockedPanelZone(this, false);
            }

            // Refreshes the zone label from MaskZoneTemp on every binding change.
            DrawMaskZoneTemp();
        }

        /// <summary>
        /// Only cbType is handled here; any change of the event type reapplies the enable and
        /// visible rules.
        /// </summary>
        private void cbControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            string nameControl = cb.Name;
            int value = ((NV)cb.Items[cb.SelectedIndex]).value;
            switch (nameControl)
            {
                case "cbType":
                    EnableBlockedControls();
                    break;
            }
        }

        private void cbTime_Click(object sender, EventArgs e)
        {
            if (!isLoad)
            {
                if (ClickItem != null)
                    ClickItem(this);
            }
        }

        private void rbPribor_Click(object sender, EventArgs e)
        {
            if (!isLoad)
            {
                if (ClickItem != null)
                    ClickItem(this);
            }
        }

        private void chbCheckTime_Click(object sender, EventArgs e)
        {
            if (!isLoad)
            {
                if (ClickItem != null)
                    ClickItem(this);
            }
        }

        /// <summary>
        /// Applies the rules for the selected event type. AllZoneNorma disables both time checkboxes
        /// and their panels. NoneUse, ZoneSostStateButton3 and ZoneSostDisableButton4 disable the
        /// whole content panel. ZoneSostPuscNotificationOrFire forces device binding and disables
        /// the zone option. With no type selected, only panelContent is enabled and the other
        /// controls keep their state. The last step always shows each time panel only when its
        /// checkbox is checked, and shows its placeholder label otherwise.
        /// </summary>
        private void EnableBlockedControls()
        {
            if (cbType.SelectedIndex != -1)
            {
                ChannelConnect.EnTypeChannelCommunication type = (ChannelConnect.EnTypeChannelCommunication)((NV)cbType.Items[cbType.SelectedIndex]).value;
                chbDelayStartKK.Enabled = (type != ChannelConnect.EnTypeChannelCommunication.AllZoneNorma);
                chbTimeWorkKK.Enabled = (type != ChannelConnect.EnTypeChannelCommunication.AllZoneNorma);
                panelDelay.Enabled = chbDelayStartKK.Enabled;
                panelTimeWork.Enabled = chbTimeWorkKK.Enabled;

                switch (type)
                {
                    case ChannelConnect.EnTypeChannelCommunication.NoneUse:
                    case ChannelConnect.EnTypeChannelCommunication.ZoneSostStateButton3:
                    case ChannelConnect.EnTypeChannelCommunication.ZoneSostDisableButton4:
                        panelContent.Enabled = false;
                        break;

                    default:
                        panelContent.Enabled = true;
                        break;
                }

                if (type == ChannelConnect.EnTypeChannelCommunication.ZoneSostPuscNotificationOrFire)
                {
                    rbZone.Enabled = false;
                    rbPribor.Checked = true;
                }
                else
                {
                    rbZone.Enabled = true;
                }
            }
            else
            {
                panelContent.Enabled = true;
            }

            panelDelay.Visible = chbDelayStartKK.Checked;
            labNoDelay.Visible = (!chbDelayStartKK.Checked);
            panelTimeWork.Visible = chbTimeWorkKK.Checked;
            labNoTimeWork.Visible = (!chbTimeWorkKK.Checked);
        }

        /// <summary>
        /// Refreshes the relay number caption, reloads the editors from the relay, and then applies
        /// the type rules.
        /// </summary>
        public void DrawForm()
        {
            labName.Text = ("Реле " + CurrentRele.NumberToModule.ToString());
            UpdateItemEdit();
            EnableBlockedControls();
        }

        /// <summary>
        /// Loads CurrentRele into the editors. The times are set before the checkboxes. Each
        /// checkbox handler is then called directly, because assigning an unchanged Checked value
        /// raises no CheckedChanged event, and the panels would otherwise keep stale enabled
        /// states.
        /// </summary>
        public void UpdateItemEdit()
        {
            rbZone.Checked = CurrentRele.RefToZone;
            rbPribor.Checked = !CurrentRele.RefToZone;
            SetValuesTime(CurrentRele.Delay, cbDelayStartKKHour, cbDelayStartKKMin, cbDelayStartKKSec);
            SetValuesTime(CurrentRele.TimeWork, cbTimeWorkKKHour, cbTimeWorkKKMin, cbTimeWorkKKSec);

            chbDelayStartKK.Checked = (CurrentRele.Delay != 0) ? true : false;
            chbDelay_CheckedChanged(chbDelayStartKK, null);
            chbTimeWorkKK.Checked = (CurrentRele.TimeWork != 0) ? true : false;
            chbTimeWork_CheckedChanged(chbDelayStartKK, null);

            // Copies the relay's mask into the working copy and shows it in the zone label before
            // the next step may clear the copy.
            Array.Copy(CurrentRele.MaskZone, 0, MaskZoneTemp, 0, CurrentRele.MaskZone.Length);
            DrawMaskZoneTemp();

            ForControls.SelectValueComboBox(cbType, (int)CurrentRele.Type);

            // A device-bound relay starts from an empty working mask, so switching to zones begins
            // with no zones picked.
            if (!CurrentRele.RefToZone)
                LibrarySYRETIA.Classes.ArrayOperation.FillByteArrayValue(MaskZoneTemp, 0);

            EnableBlockedControls();
        }

        /// <summary>
        /// Drops unsaved edits, including those in MaskZoneTemp, by reloading everything from
        /// CurrentRele.
        /// </summary>
        public void Cancel()
        {
            UpdateItemEdit();
        }

        /// <summary>
        /// Fills cbType with one entry for each enum value, in declaration order, each holding its
        /// description and numeric value. Hours run 0–17, and minutes and seconds run 0–59, so the
        /// largest time the combos can show is 17·3600 + 59·60 + 59 = 64799 s.
        /// </summary>
        private void FillControls()
        {
            cbType.Items.Clear();
            foreach (ChannelConnect.EnTypeChannelCommunication v in Enum.GetValues(typeof(ChannelConnect.EnTypeChannelCommunication)))
            {
                cbType.Items.Add(new NV(Extended.GetDescription(v), (int)v));
            }

            cbDelayStartKKHour.Items.Clear();
            cbDelayStartKKMin.Items.Clear();
            cbDelayStartKKSec.Items.Clear();
            cbTimeWorkKKHour.Items.Clear();
            cbTimeWorkKKMin.Items.Clear();
            cbTimeWorkKKSec.Items.Clear();

            for (int i = 0; i <= 17; i++)
                cbDelayStartKKHour.Items.Add(new NV(i.ToString(), i));
            for (int i = 0; i < 60; i++)
                cbDelayStartKKMin.Items.Add(new NV(i.ToString(), i));
            for (int i = 0; i < 60; i++)
                cbDelayStartKKSec.Items.Add(new NV(i.ToString(), i));

            for (int i = 0; i <= 17; i++)
                cbTimeWorkKKHour.Items.Add(new NV(i.ToString(), i));
            for (int i = 0; i < 60; i++)
                cbTimeWorkKKMin.Items.Add(new NV(i.ToString(), i));
            for (int i = 0; i < 60; i++)
                cbTimeWorkKKSec.Items.Add(new NV(i.ToString(), i));
        }

        /// <summary>
        /// Rebuilds the minute list as 0–59 and reselects a minute. If minValueOptional is given,
        /// that minute is used; otherwise the previous selection is kept. If no minute was selected
        /// before, 0 is picked, and a value not in the list falls back to the last item, 59.
        /// Nothing happens while the hour combo has no selection.
        /// </summary>
        private void FillCbMinutes(ComboBox cbHour, ComboBox cbMinutes, int minValueOptional = -1)
        {
            int m = 60;
            if (cbHour.SelectedIndex != -1)
            {
                int value = ((NV)cbHour.Items[cbHour.SelectedIndex]).value;
                int valueMin = 0;

                if (cbMinutes.SelectedIndex != -1)
                {
                    if (minValueOptional == -1)
                        valueMin = ((NV)cbMinutes.Items[cbMinutes.SelectedIndex]).value;
                    else
                        valueMin = minValueOptional;
                }

                cbMinutes.Items.Clear();
                for (int i = 0; i < m; i++)
                {
                    cbMinutes.Items.Add(new NV(i.ToString(), i));
                }

                cbMinutes.SelectedIndex = -1;
                for (int i = 0; i < cbMinutes.Items.Count; i++)
                {
                    if (((NV)cbMinutes.Items[i]).value == valueMin)
                        cbMinutes.SelectedIndex = i;
                }

                if (cbMinutes.SelectedIndex == -1)
                    cbMinutes.SelectedIndex = (cbMinutes.Items.Count - 1);
            }
        }

        /// <summary>
        /// Splits seconds into hours, minutes and seconds and selects each part. For example, 3725
        /// gives h = 1, m = (3725 − 3600)/60 = 2, s = 5. Negative input counts as 0. An hour above
        /// 17, such as 70000 s (h = 19), matches no item, so the hour selection stays as it was.
        /// </summary>
        private void SetValuesTime(int value, ComboBox cbHour, ComboBox cbMinutes, ComboBox cbSeconds)
        {
            if (value < 0)
                value = 0;
            int h = value / (3600);
            int m = (value - h * 3600) / (60);
            int s = (value - (h * 3600 + m * 60));

            for (int i = 0; i < cbHour.Items.Count; i++)
            {
                if (((NV)cbHour.Items[i]).value == h)
                    cbHour.SelectedIndex = i;
            }

            // The minutes are set through FillCbMinutes, which also rebuilds the minute list, so
            // the minute value is passed in directly and not read from the old selection.
            FillCbMinutes(cbHour, cbMinutes, m);

            for (int i = 0; i < cbSeconds.Items.Count; i++)
            {
                if (((NV)cbSeconds.Items[i]).value == s)
                    cbSeconds.SelectedIndex = i;
            }
        }

        /// <summary>
        /// Throws if any of the three combos has no selection, because it indexes with
        /// SelectedIndex directly.
        /// </summary>
        private bool GetValuesAllNull(ComboBox cbHour, ComboBox cbMinutes, ComboBox cbSeconds)
        {
            int h = ((NV)cbHour.Items[cbHour.SelectedIndex]).value;
            int m = ((NV)cbMinutes.Items[cbMinutes.SelectedIndex]).value;
            int s = ((NV)cbSeconds.Items[cbSeconds.SelectedIndex]).value;

            return ((h == 0) && (m == 0) && (s == 0));
        }

        /// <summary>
        /// Converts the three selections to seconds, with an unselected part counting as 0. For
        /// example, 0 h, 1 min and 30 s gives 90.
        /// </summary>
        private int GetValuesTime(ComboBox cbHour, ComboBox cbMinutes, ComboBox cbSeconds)
        {
            int h = 0, m = 0, s = 0;
            if (cbHour.SelectedIndex != -1)
            {
                h = ((NV)cbHour.Items[cbHour.SelectedIndex]).value;
            }

            if (cbMinutes.SelectedIndex != -1)
            {
                m = ((NV)cbMinutes.Items[cbMinutes.SelectedIndex]).value;
            }

            if (cbSeconds.SelectedIndex != -1)
            {
                s = ((NV)cbSeconds.Items[cbSeconds.SelectedIndex]).value;
            }

            return ((h * 3600) + (m * 60) + s);
        }

        /// <summary>
        /// Builds summary text for Paint. A zero total returns nullText, and any unselected combo
        /// returns a fixed error text. For example, 1/2/5 is shown with hour, minute and second
        /// units.
        /// </summary>
        private string GetDisplayTime(ComboBox cbHour, ComboBox cbMinutes, ComboBox cbSeconds, string nullText = "Выключена")
        {
            if ((cbHour.SelectedIndex != -1) && (cbMinutes.SelectedIndex != -1) && (cbSeconds.SelectedIndex != -1))
            {
                int h = ((NV)cbHour.Items[cbHour.SelectedIndex]).value;
                int m = ((NV)cbMinutes.Items[cbMinutes.SelectedIndex]).value;
                int s = ((NV)cbSeconds.Items[cbSeconds.SelectedIndex]).value;

                if ((h == 0) && (m == 0) && (s == 0))
                {
                    return nullText;
                }
                else
                {
                    return ((h).ToString() + " ч. " + (m).ToString() + " мин. " + (s).ToString() + " сек. ");
                }
            }
            else
            {
                return "ошибка";
            }
        }

        private string GetTextTime(int value)
        {
            string text = "";
            if (value == 0)
            {
                text = ("Без задержки");
            }

            if (value / 60 == 0)
            {
                text = ((value % 60).ToString() + "мин.");
            }
            else
            {
                text = ((value / 60).ToString() + "ч. " + (value % 60).ToString() + "мин.");
            }

            if (value == (240))
            {
                text = ("Сутки");
            }

            return text;
        }

        /// <summary>
        /// Opens the edit panel after reloading the editors from the relay. Because isLoad is set,
        /// the handler calls made by UpdateItemEdit do not raise ClickItem.
        /// </summary>
        public void EditControl()
        {
            isLoad = true;

            UpdateItemEdit();

            panelEdit.Visible = true;
            IgnoreClick = true;

            isLoad = false;
        }

        /// <summary>
        /// Hides the editors and repaints so that Paint draws the text summary again. Edits stay in
        /// the controls until SaveData or Cancel.
        /// </summary>
        public void NoEditControl()
        {
            isLoad = true;
            panelEdit.Visible = false;
            IgnoreClick = false;

            Invalidate();
            isLoad = false;
        }

        /// <summary>
        /// Sets BackColor as well as Select, and the repaint fills the same colour that GetColorFon
        /// returns for a selected item.
        /// </summary>
        public void ActivateItem()
        {
            Select = true;
            Invalidate();
            this.BackColor = Color.FromArgb(244, 204, 204);
        }

        public void DeActivateItem()
        {
            Select = false;
            Invalidate();
            this.BackColor = Color.Transparent;
        }

        public void SetVisible()
        {
            this.Visible = true;
        }

        public void SetNoVisible()
        {
            this.Visible = false;
        }

        /// <summary>
        /// Replaces the working mask with the given mask and chooses the binding from it: an empty
        /// mask means device binding, and anything else means zone binding. The working copy is
        /// zeroed first, so a shorter mask leaves the remaining bytes at 0. A mask longer than
        /// MaskZoneTemp makes Array.Copy throw.
        /// </summary>
        public void SetMaskZoneToTemp(byte[] mask)
        {
            rbPriborAndZone_CheckedChanged(rbPribor, null);
            LibrarySYRETIA.Classes.ArrayOperation.FillByteArrayValue(MaskZoneTemp, 0);
            Array.Copy(mask, 0, MaskZoneTemp, 0, mask.Length);
            if (LibrarySYRETIA.Classes.ArrayOperation.IsZeroArray(MaskZoneTemp))
            {
                rbPribor.Checked = true;
            }
            else
            {
                rbZone.Checked = true;
            }

            DrawMaskZoneTemp();
        }

        /// <summary>
        /// Formats the working copy with the relay's own DisplayMaskZone, not the stored mask.
        /// </summary>
        public void DrawMaskZoneTemp()
        {
            labMaskZoneTemp.Text = CurrentRele.DisplayMaskZone(MaskZoneTemp);
        }

        private void UsItemReleList_Click(object sender, EventArgs e)
        {
            if (ClickItem != null)
                ClickItem(this);
        }

        /// <summary>
        /// Draws the background and a border inset by one pixel. Only while collapsed does it also
        /// draw three text lines: the event, the two times read from the combos, and either the
        /// device text or the zones from MaskZoneTemp, chosen by the relay's stored RefToZone.
        /// </summary>
        private void UsItemReleList_Paint(object sender, PaintEventArgs e)
        {
            using (SolidBrush fill = new SolidBrush(GetColorFon()))
                e.Graphics.FillRectangle(fill, new Rectangle(0, 0, this.Width, this.Height));

            using (Pen pen = GetColorBorder())
                e.Graphics.DrawRectangle(pen, new Rectangle(1, 1, this.Width - 2, this.Height - 2));

            if (!panelEdit.Visible)
            {
                using FontFamily family = new FontFamily("Microsoft Sans Serif");
                using Font f = new Font(family, 8f);
                using SolidBrush brush = new SolidBrush(Color.Black);
                e.Graphics.DrawString("Событие: " + CurrentRele.DisplayType(), f, brush, new Point(90, 3));
                e.Graphics.DrawString("Задержка срабатывания: " + GetDisplayTime(cbDelayStartKKHour, cbDelayStartKKMin, cbDelayStartKKSec, "без задержки") +
                    "; Время работы: " + GetDisplayTime(cbTimeWorkKKHour, cbTimeWorkKKMin, cbTimeWorkKKSec, "не ограничено"), f, brush, new Point(90, 15));

                if (!CurrentRele.RefToZone)
                    e.Graphics.DrawString(labMaskPribor.Text, f, brush, new Point(90, 27));
                else
                    e.Graphics.DrawString("Зоны: " + CurrentRele.DisplayMaskZone(MaskZoneTemp), f, brush, new Point(90, 27));
            }
        }

        /// <summary>
        /// A selected item gets the same fill colour that ActivateItem sets as BackColor; otherwise
        /// it is transparent.
        /// </summary>
        private Color GetColorFon()
        {
            if (Select)
            {
                return Color.FromArgb(244, 204, 204);
            }
            else
            {
                return Color.Transparent;
            }
        }

        /// <summary>
        /// A selected item gets a 2 px black border, and an unselected one a 1 px gray border.
        /// </summary>
        private Pen GetColorBorder()
        {
            if (Select)
            {
                return new Pen(Color.Black, 2);
            }
            else
            {
                return new Pen(Color.Gray, 1);
            }
        }

        /// <summary>
        /// Writes the editor state into CurrentRele. The type comes from cbType, or stays the
        /// relay's own when nothing is selected. ZoneSostStateButton3 and ZoneSostDisableButton4 zero
        /// both times and clear the zone binding and mask. AllZoneNorma zeroes both times but keeps
        /// the binding. The checkboxes are then synced to the resulting times before the relay is
        /// updated.
        /// </summary>
        public void SaveData()
        {
            isLoad = true;

            ChannelConnect.EnTypeChannelCommunication type = (cbType.SelectedIndex != -1)
                ? (ChannelConnect.EnTypeChannelCommunication)((NV)cbType.Items[cbType.SelectedIndex]).value
                : CurrentRele.Type;

            if ((type == ChannelConnect.EnTypeChannelCommunication.ZoneSostStateButton3) || (type == ChannelConnect.EnTypeChannelCommunication.ZoneSostDisableButton4))
            {
                cbDelayStartKKHour.SelectedIndex = 0;
                cbDelayStartKKMin.SelectedIndex = 0;
                cbDelayStartKKSec.SelectedIndex = 0;
                cbTimeWorkKKHour.SelectedIndex = 0;
                cbTimeWorkKKMin.SelectedIndex = 0;
                cbTimeWorkKKSec.SelectedIndex = 0;

                chbDelayStartKK.Checked = false;
                chbTimeWorkKK.Checked = false;

                rbZone.Checked = false;
                LibrarySYRETIA.Classes.ArrayOperation.FillByteArrayValue(MaskZoneTemp, 0);
            }

            if (type == ChannelConnect.EnTypeChannelCommunication.AllZoneNorma)
            {
                cbDelayStartKKHour.SelectedIndex = 0;
                cbDelayStartKKMin.SelectedIndex = 0;
                cbDelayStartKKSec.SelectedIndex = 0;
                cbTimeWorkKKHour.SelectedIndex = 0;
                cbTimeWorkKKMin.SelectedIndex = 0;
                cbTimeWorkKKSec.SelectedIndex = 0;

                chbDelayStartKK.Checked = false;
                chbTimeWorkKK.Checked = false;
            }

            // The times are read from the combos after any reset above, so a cleared type always
            // stores 0 for both.
            int delay = GetValuesTime(cbDelayStartKKHour, cbDelayStartKKMin, cbDelayStartKKSec);
            int timeWork = GetValuesTime(cbTimeWorkKKHour, cbTimeWorkKKMin, cbTimeWorkKKSec);

            // The handlers are called directly so the panel states match, whether or not Checked
            // actually changed.
            chbDelayStartKK.Checked = (delay != 0) ? true : false;
            chbDelay_CheckedChanged(chbDelayStartKK, null);
            chbTimeWorkKK.Checked = (timeWork != 0) ? true : false;
            chbTimeWork_CheckedChanged(chbDelayStartKK, null);

            CurrentRele.RefToZone = rbZone.Checked;
            if (cbType.SelectedIndex != -1)
                CurrentRele.Type = type;

            CurrentRele.Delay = delay;
            CurrentRele.TimeWork = timeWork;

            // Copies the whole working mask into the relay. A device-bound relay then gets its
            // mask zeroed, so a saved mask is non-empty only when zone binding is chosen.
            Array.Copy(MaskZoneTemp, 0, CurrentRele.MaskZone, 0, MaskZoneTemp.Length);

            if (!CurrentRele.RefToZone)
                LibrarySYRETIA.Classes.ArrayOperation.FillByteArrayValue(CurrentRele.MaskZone, 0);

            isLoad = false;
        }

        /// <summary>
        /// Repaints the whole item on resize, because the border and fill are drawn to the current
        /// size.
        /// </summary>
        private void UsItemReleList_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}
