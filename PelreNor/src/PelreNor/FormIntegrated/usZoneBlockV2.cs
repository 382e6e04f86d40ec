/*
 * Binds one zone model to a settings tile. The constructor stores the zone and calls DrawForm,
 * which picks the notification or settings panel. DrawForm then runs FillPanelZone to push the
 * zone's values, its device-derived fire and intrusion flags and its colours into the controls.
 * While that fill runs, isLoad is set so the shared CheckedChanged handler ignores the
 * programmatic changes. Afterwards each user click on a check box or radio button is written
 * straight back into Zone as 0 or 1, or as 0–3 for the arming delay. Clicking the notification
 * panel raises ClickItem with the zone, and Activation, DeActivation and Blick change Zone.State
 * and repaint.
 */
using LibrarySYRETIA.Classes;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PelreNor.FormIntegrated
{
    public partial class usZoneBlockV2 : UserControl
    {
        public Form1.EnTypeDataPanel TypePage { get; set; }
        /// <summary>
        /// Copied from Zone.NummLine once in the constructor; replacing Zone later does not update
        /// it.
        /// </summary>
        public int NumberZone { get; set; }
        /// <summary>
        /// True while DrawForm fills the controls, so ch_CheckedChanged returns early and the fill
        /// does not write values back into Zone.
        /// </summary>
        private bool isLoad;
        private void tbName_TextChanged(object sender, EventArgs e)
        {
            // This handler has no isLoad guard, so FillGetSett setting tbName.Text also writes the
            // same name back into Zone.
            Zone.NameZone = (sender as TextBox).Text;
        }

        private void ch_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad)
                return;

            string name = "";
            int value = 0;

            // Both control kinds map checked to 1 and unchecked to 0; the control Name then
            // selects the Zone field below.
            if (sender is CheckBox)
            {
                name = (sender as CheckBox).Name;
                value = (sender as CheckBox).Checked ? 1 : 0;
            }
            else if (sender is RadioButton)
            {
                name = (sender as RadioButton).Name;
                value = (sender as RadioButton).Checked ? 1 : 0;
            }
            switch (name)
            {
                case "chNotmFire":
                    Zone.NotmFire = value;
                    break;
                case "chNotmSecury":
                    Zone.NotmSecury = value;
                    break;
                case "chDelSir":
                    Zone.DelSir = value;
                    break;
                case "chDelIn":
                    Zone.DelIn = value;
                    break;
                case "chSilent":
                    Zone.Silent = value;
                    break;

                case "chDelSet":
                    // Unchecking clears all three delays and stores 0. Re-checking restores the
                    // radio that matches Zone.DelSet, with 0 falling back to 32 s. Checking a
                    // radio here re-enters this handler, so with DelSet 0, ticking the box checks
                    // rbDelSet32 and the nested call stores DelSet = 1.
                    if (value == 0)
                    {
                        rbDelSet32.Checked = false;
                        rbDelSet64.Checked = false;
                        rbDelSet96.Checked = false;
                        panelDelSet.Enabled = false;
                        Zone.DelSet = 0;
                    }
                    else
                    {
                        if (Zone.DelSet == 0)
                            rbDelSet32.Checked = true;
                        if (Zone.DelSet == 1)
                            rbDelSet32.Checked = true;
                        if (Zone.DelSet == 2)
                            rbDelSet64.Checked = true;
                        if (Zone.DelSet == 3)
                            rbDelSet96.Checked = true;

                        panelDelSet.Enabled = true;
                    }
                    break;
                case "rbDelSet3":
                    if (value == 1)
                        Zone.DelSet = 0;
                    break;
                case "rbDelSet32":
                    // A radio that loses its check also raises CheckedChanged, with value 0, so
                    // only the newly checked one writes DelSet: choosing 64 after 32 ends with
                    // DelSet = 2.
                    if (value == 1)
                        Zone.DelSet = 1;
                    break;
                case "rbDelSet64":
                    if (value == 1)
                        Zone.DelSet = 2;
                    break;
                case "rbDelSet96":
                    if (value == 1)
                        Zone.DelSet = 3;
                    break;
            }

            // Runs after every change, because the entry notice depends on the entry delay;
            // setting chDelIn.Checked to false re-enters this handler, which stores DelIn = 0.
            if (!chDelSir.Checked) 
                chDelIn.Checked = false;
            chDelIn.Enabled = chDelSir.Checked;
        }

        private void panelNumber_Click(object sender, EventArgs e)
        {
            // Refresh paints synchronously, so the tile is redrawn before ClickItem subscribers
            // run; the null-conditional call lets a click pass with no subscriber.
            this.Refresh();

            ClickItem?.Invoke(this.Zone);
        }

        public usZoneBlockV2(Form1.EnTypeDataPanel typePanel, libObjects.Zone _zone)
        {
            TypePage = typePanel;
            Zone = _zone;
           
            // Zone must be assigned before this check, because NummLine is read from it next.
            if (Zone == null)
                throw new Exception("Переменная zone не может быть null перед отрисовкой. Метод DrawForm");
           
            NumberZone = Zone.NummLine;

            // Must come before DrawForm, since the fill reads and sets the controls it creates.
            InitializeComponent();

            // DrawForm receives the Zone page type here, not typePanel, so TypePage is Zone after
            // construction.
            DrawForm(Form1.EnTypeDataPanel.Zone);
        }

        public void DrawForm(Form1.EnTypeDataPanel typePanel)
        {
            isLoad = true;

            try
            {
                TypePage = typePanel;

                // The last zone (NummLine CountZone) is the notification zone: its panel is
                // raised over panelSetting, which shares its location and size, while other zones
                // show panelZone inside panelSetting. With CountZone 32, zone 32 shows the
                // notification panel.
                if (Zone.NummLine == libObjects.StaticData.CountZone)
                    ActionPanel(panelNotification, true);
                else
                    ActionPanel(panelZone, true);
                ActionPanel(panelTop, true);

                FillPanelZone();

                isLoad = false;
            }
            catch(Exception ex)
            {
                // An exception from the fill is logged rather than thrown, so the tile may stay
                // partly filled; finally clears isLoad in every case.
                WriteLog.ConsoleWriteLine(ex.Message, true);
                isLoad = false;
            }
            finally
            {
                isLoad = false;
            }
        }

        private void FillGetSett()
        {
            string num = "";
            // Uses the same last-zone test as DrawForm: that zone gets a fixed caption, and others
            // show "№" plus the number, e.g. NummLine 7 gives "№7".
            if (Zone.NummLine == libObjects.StaticData.CountZone)
                num = "Зона оповещения";
            else
                num = "№" + Zone.NummLine.ToString();

            labNumber.Text = num;
            tbName.Text = Zone.NameZone;
        }

        public void FillPanelZone()
        {
            // The first device linked to this zone only decides the colours: no device greys the
            // tile out, and any device gives it the enabled caption colour.
            var device = libObjects.StaticData.Pribor.Devices.FirstOrDefault(x =>
                x.IsZoneToDevice(Zone.NummLine));

            Color iColorGray = Color.Gray;
            Color iColorLightGray = Color.LightGray;
            Color iColorEnaBlack = Color.Black;
            Color iColorActive = libObjects.StaticData.ColorEnableCaption;

            if (device == null)
            {
                labNumber.ForeColor = iColorGray;
                labNotification.ForeColor = iColorGray;
                panelSetting.BackColor = iColorLightGray;
                panelControlsSetting.BackColor = iColorLightGray;
                panelTop.BackColor = iColorLightGray;
                this.BackColor = iColorLightGray;
            }
            else
            {
                labNumber.ForeColor = iColorEnaBlack;
                labNotification.ForeColor = iColorEnaBlack;
                panelSetting.BackColor = iColorActive;
                panelControlsSetting.BackColor = iColorActive;
                panelTop.BackColor = iColorActive;
                this.BackColor = iColorActive;
            }

            FillGetSett();

            // A zone counts as fire or intrusion if any device of that zone type reports this zone
            // number; both can be true.
            bool isFire =
                libObjects.StaticData.Pribor.Devices.Any(x =>
                    libObjects.RDevice.StaticDevice.GetTypeZoneByDevice(x) == libObjects.Zone.EnTypeZone.Fire &&
                    x.NumberZone() == Zone.NummLine);

            bool isSecure =
                libObjects.StaticData.Pribor.Devices.Any(x =>
                    libObjects.RDevice.StaticDevice.GetTypeZoneByDevice(x) == libObjects.Zone.EnTypeZone.Secure &&
                    x.NumberZone() == Zone.NummLine);

            // Options for a kind with no device are reset to 0 in the model itself, not only in
            // the controls.
            if (!isFire)
                Zone.NotmFire = 0;
            if (!isSecure)
                Zone.NotmSecury = 0;

            panelFire.Visible = isFire;
            panelSecure.Visible = isSecure;

            // A zone with both kinds is forced to round-the-clock fire, and the box is disabled so
            // the user cannot clear it.
            if (isFire && isSecure)
            {
                Zone.NotmFire = 1;
                chNotmFire.Enabled = false;
            }
            else
                chNotmFire.Enabled = true;

            tbName.Visible = isFire || isSecure;

            panelImageFire.Visible = isFire;
            panelImageSecure.Visible = isSecure;

            // Values outside 0–3 match no case and leave the delay controls as they were. For 1–3
            // the other radios clear themselves because they share panelDelSet.
            switch (Zone.DelSet)
            {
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

            // Convert.ToBoolean maps any nonzero value to true, so a stored 2 still shows as
            // checked. When FillPanelZone is called outside DrawForm, isLoad is false and each of
            // these assignments runs ch_CheckedChanged.
            chNotmFire.Checked = Convert.ToBoolean(Zone.NotmFire);
            chNotmSecury.Checked = Convert.ToBoolean(Zone.NotmSecury);
            chDelSir.Checked = Convert.ToBoolean(Zone.DelSir);
            chDelIn.Checked = Convert.ToBoolean(Zone.DelIn);
            chSilent.Checked = Convert.ToBoolean(Zone.Silent);

            chDelIn.Enabled = chDelSir.Checked;
        }

        /// <summary>
        /// Subscribers get the tile's own Zone instance, so changes they make are seen by this
        /// tile.
        /// </summary>
        public delegate void ClickItemD(libObjects.Zone zone);
        public event ClickItemD ClickItem;

        /// <summary>
        /// Shared model: the handlers write user choices into it directly, and FillPanelZone may
        /// overwrite its option fields.
        /// </summary>
        public libObjects.Zone Zone { get; set; }

        private void DrawNumber()
        {
           
        }

        public void DrawColor()
        {
            // Blick only starts timer1 (1000 ms interval) and leaves the colour alone; states not
            // listed return without any change.
            switch (Zone.State)
            {
                case libObjects.Zone.EnStateItemZoneDisplay.NoSelect:
                    timer1.Stop();
                    this.BackColor = SystemColors.Control;
                    break;

                case libObjects.Zone.EnStateItemZoneDisplay.Select:
                    timer1.Stop();
                    this.BackColor = SystemColors.ActiveCaption;
                    break;

                case libObjects.Zone.EnStateItemZoneDisplay.Blick:
                    timer1.Start();
                    break;

                default:
                    return;
            }
           
        }

        /// <summary>
        /// Only raises or lowers the given panel and leaves the other one as it is, so z-order
        /// decides which of the overlapping panels shows.
        /// </summary>
        public void ActionPanel(Panel panel, bool isShow)
        {
            panel.Visible = isShow;
            if (isShow)
                panel.BringToFront();
            else
                panel.SendToBack();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void usZoneBlockV2_Paint(object sender, PaintEventArgs e)
        {
            Graphics graf = e.Graphics;

            // The child panels cover all but a 3-pixel margin (226 - 3 - 220 = 3 on the right, 243
            // - 3 - 237 = 3 at the bottom), so the green fill shows as a border.
            if (Zone.State == libObjects.Zone.EnStateItemZoneDisplay.Select)
            {
                var r = new Rectangle(0, 0, this.Width, this.Height);
                using (Brush b = new SolidBrush(Color.Green)) // создаем кисть
                    graf.FillRectangle(b, r); // Заполняем прямоугольник
            }
        }

        private void panelNotification_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Рисуем панель как активную
        /// </summary>
        public void Activation()
        {
            // Refresh repaints at once, so the Paint handler draws the green border straight away;
            // DrawColor is not called.
            this.Zone.State = libObjects.Zone.EnStateItemZoneDisplay.Select;
            this.Refresh();
        }

        /// <summary>
        /// Рисуем панель как базовую
        /// </summary>
        public void DeActivation()
        {
            this.Zone.State = libObjects.Zone.EnStateItemZoneDisplay.NoSelect;
            this.Refresh();
        }

        /// <summary>
        /// Переводим панель в режим мигания
        /// </summary>
        public void Blick()
        {
            // The Paint handler draws only the Select state, so after this Refresh the tile looks
            // as it does in NoSelect.
            this.Zone.State = libObjects.Zone.EnStateItemZoneDisplay.Blick;
            this.Refresh();
        }
    }
}
