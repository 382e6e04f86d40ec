/*
 * Displays and edits one zone of the panel configuration in libObjects.StaticData.Pribor.Zones,
 * chosen by _indexZone. DrawControl fills every label and checkbox panel from that zone. For each
 * drop-down field, BookParamm first rebuilds the shared listValue, then getSelectValue reads the
 * caption of the entry that matches the stored value. Clicking a field label reuses the same list
 * to fill the single combo box cb, which is laid over the label; picking an item writes its value
 * back into the zone and refreshes that label. Clicking a checkbox panel flips its 0/1 field in
 * place.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace PelreNor.UserControls
{
    public partial class usZone : UserControl
    {
        /// <summary>
        /// Index into libObjects.StaticData.Pribor.Zones. Every method reads and writes that zone,
        /// so this must be a valid index before DrawControl or any click handler runs.
        /// </summary>
        public int _indexZone { get; set; }
        /// <summary>
        /// Scratch list shared by BookParamm, getSelectValue and fillCB. Each BookParamm call
        /// clears and refills it, so it only ever describes the field booked most recently.
        /// </summary>
        List<NV> listValue = new List<NV>();
        public usZone()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Refreshes every field from the zone's stored values. If TypeLine is neither fire nor
        /// security, panel1 keeps whatever image it already had.
        /// </summary>
        public void DrawControl()
        {
            if (libObjects.StaticData.Pribor.Zones[_indexZone].TypeLine == libObjects.typeZonePribor.FireZone)
                panel1.BackgroundImage = PelreNor.Properties.Resources.fire;
            else if (libObjects.StaticData.Pribor.Zones[_indexZone].TypeLine == libObjects.typeZonePribor.SecuryZone)
                panel1.BackgroundImage = PelreNor.Properties.Resources.secure;

            // Each BookParamm call must come right before its getSelectValue, since getSelectValue
            // reads whatever listValue holds at that moment.
            BookParamm("labType");
            labType.Text = getSelectValue();
            labDesc.Text = libObjects.StaticData.Pribor.Zones[_indexZone].NameZone;
            BookParamm("labPart");
            labPart.Text = getSelectValue();

            // The Notm checkbox image is set from NotmSecury directly, and the list booked here is
            // replaced by the next BookParamm call before anything reads it.
            BookParamm("labNotm");
            if (libObjects.StaticData.Pribor.Zones[_indexZone].NotmSecury == 0)
                panelNotm.BackgroundImage = Properties.Resources.cbNo;
            else panelNotm.BackgroundImage = Properties.Resources.cbYes;
            BookParamm("labPCN");
            labPCN.Text = getSelectValue();
            BookParamm("labMode");
            labMode.Text = getSelectValue();

            BookParamm("labAtribut");
            labAtribut.Text = getSelectValue();

            // The three flags below count as off only at 0; any other value shows as checked.
            if (libObjects.StaticData.Pribor.Zones[_indexZone].Silent == 0)
                panelSilent.BackgroundImage = Properties.Resources.cbNo;
            else panelSilent.BackgroundImage = Properties.Resources.cbYes;

            if (libObjects.StaticData.Pribor.Zones[_indexZone].DelSir == 0)
                panelSir.BackgroundImage = Properties.Resources.cbNo;
            else panelSir.BackgroundImage = Properties.Resources.cbYes;

            if (libObjects.StaticData.Pribor.Zones[_indexZone].DelSirZv == 0)
                panelSirZv.BackgroundImage = Properties.Resources.cbNo;
            else panelSirZv.BackgroundImage = Properties.Resources.cbYes;
        }
        /// <summary>
        /// Returns the caption of the first entry whose value equals its select field, or an empty
        /// string when nothing matches or the list is empty. Example: for labType with TypeLine
        /// stored as 1, the first entry (value 2) fails and the second (value 1) supplies the
        /// caption.
        /// </summary>
        private string getSelectValue()
        {
            foreach (var v in listValue)
            {
                if (v.value == v.select)
                {
                    return v.name;
                }
            }
            return "";
        }
        /// <summary>
        /// Rebuilds listValue for the named field. The name must equal a label's Name, because
        /// labParamm_Click passes it straight in. Each entry carries the zone's current value as
        /// its select field, so a match marks the current choice. Returns false when the list stays
        /// empty, and the click handler then keeps the combo hidden.
        /// </summary>
        private bool BookParamm(string nameParamm)
        {
            listValue.Clear();
            
            switch (nameParamm)
            {
                case "labType":
                    {
                        listValue.Add(new NV("Пожарная", 2, (int)libObjects.StaticData.Pribor.Zones[_indexZone].TypeLine));
                        listValue.Add(new NV("Охранная", 1, (int)libObjects.StaticData.Pribor.Zones[_indexZone].TypeLine));
                        break;
                    }
                case "labPart":
                    {
                        // Offers one choice per zone in Zones, numbered from 1: with 8 zones,
                        // partitions 1 to 8 are offered.
                        for (int i = 1; i <= libObjects.StaticData.Pribor.Zones.Count; i++)
                        {
                            listValue.Add(new NV("Раздел №" + i.ToString(), i, libObjects.StaticData.Pribor.Zones[_indexZone].Partition));
                        }
                        break;
                    }
                case "labNotm":
                    {
                        listValue.Add(new NV("Выключена", 0, libObjects.StaticData.Pribor.Zones[_indexZone].NotmSecury));
                        listValue.Add(new NV("Включена", 1, libObjects.StaticData.Pribor.Zones[_indexZone].NotmSecury));
                        break;
                    }
                case "labPCN":
                    {
                        // A station whose mode is 3 is left out; station 1 is stored as 0 and
                        // station 2 as 1.
                        if (libObjects.StaticData.Pribor.Pcn1mode != 3)
                            listValue.Add(new NV("1", 0, libObjects.StaticData.Pribor.Zones[_indexZone].NumPcnFault));
                        if (libObjects.StaticData.Pribor.Pcn2mode != 3)
                            listValue.Add(new NV("2", 1, libObjects.StaticData.Pribor.Zones[_indexZone].NumPcnFault));
                        // When only one station remains and the zone does not point at it, an
                        // extra entry with value and select both 0 is added, so getSelectValue
                        // still finds a match. Example: Pcn1mode 3, Pcn2mode 0, NumPcnFault 0
                        // gives station 2 (value 1, no match) followed by this entry, whose
                        // caption the label then shows.
                        if (listValue.Count == 1 && listValue[0].value!=listValue[0].select) listValue.Add(new NV("Не используется",0,0));
                        // With both stations at mode 3, the list holds only this entry, and
                        // choosing it writes 0 to NumPcnFault.
                        if (libObjects.StaticData.Pribor.Pcn1mode == 3 && libObjects.StaticData.Pribor.Pcn2mode == 3)
                            listValue.Add(new NV("Не используется", 0, 0));
                        break;
                    }
                case "labMode":
                    {
                        int delSet = libObjects.StaticData.Pribor.Zones[_indexZone].DelSet;
                        int mode = libObjects.StaticData.Pribor.Zones[_indexZone].Mode;
                        // Security zones choose from Mode (2 or 3), while fire zones choose from
                        // DelSet (0 or 1). Any other TypeLine leaves the list empty, so no combo
                        // opens.
                        switch (libObjects.StaticData.Pribor.Zones[_indexZone].TypeLine)
                        {
                            case libObjects.typeZonePribor.SecuryZone:
                                {
                                    listValue.Add(new NV("Открытая дверь", 2, mode));
                                    listValue.Add(new NV("Закрытая дверь", 3, mode));
                                    break;
                                }
                            case libObjects.typeZonePribor.FireZone:
                                {
                                    listValue.Add(new NV("1/2 ИП", 0, delSet));
                                    listValue.Add(new NV("Разведка", 1, delSet));
                                    break;
                                }
                        }
                        break;
                    }
                case "labAtribut":
                    {
                        // Attribute choices exist only when TypeLine is not the enum's default
                        // value and Mode is 3. Otherwise the list stays empty and the label text
                        // becomes empty.
                        if (libObjects.StaticData.Pribor.Zones[_indexZone].TypeLine != default(libObjects.typeZonePribor) &&
                            libObjects.StaticData.Pribor.Zones[_indexZone].Mode == 0x03)
                        {
                            int delSet = libObjects.StaticData.Pribor.Zones[_indexZone].DelSet;
                            // DelSet codes are 0 for no delay, 1 for 32, 2 for 64 and 3 for 96.
                            listValue.Add(new NV("Закрытая дверь", 0, delSet));
                            listValue.Add(new NV("32 сек", 1, delSet));
                            listValue.Add(new NV("64 сек", 2, delSet));
                            listValue.Add(new NV("96 сек", 3, delSet));
                        }
                        break;
                    }
                // The three cases below build off/on lists from the flag fields, with 0 as off and
                // 1 as on.
                case "labSilent":
                    {
                        int select = libObjects.StaticData.Pribor.Zones[_indexZone].Silent;
                        listValue.Add(new NV("Выключена", 0, select));
                        listValue.Add(new NV("Включена", 1, select));
                        break;
                    }
                case "labDelSir":
                    {
                        int select = libObjects.StaticData.Pribor.Zones[_indexZone].DelSir;
                        listValue.Add(new NV("Выключена", 0, select));
                        listValue.Add(new NV("Включена", 1, select));
                        break;
                    }
                case "labDelSirZv":
                    {
                        int select = libObjects.StaticData.Pribor.Zones[_indexZone].DelSirZv;
                        listValue.Add(new NV("Выключена", 0, select));
                        listValue.Add(new NV("Включена", 1, select));
                        break;
                    }
            }
            if (listValue.Count == 0) return false;
            return true;
        }

        /// <summary>
        /// Shared click handler for the four checkbox panels, told apart by control Name. Each one
        /// toggles its zone field: 0 becomes 1, any other value becomes 0, and the panel image
        /// follows. The combo is hidden first so an open drop-down does not stay over the row.
        /// </summary>
        private void panel2_Click(object sender, EventArgs e)
        {
            cb.Hide();
            string name = ((Panel)sender).Name;
            if(name=="panelNotm")
            {
                if (libObjects.StaticData.Pribor.Zones[_indexZone].NotmSecury == 0)
                {
                    libObjects.StaticData.Pribor.Zones[_indexZone].NotmSecury = 1;
                    panelNotm.BackgroundImage = Properties.Resources.cbYes;
                }
                else
                {
                    libObjects.StaticData.Pribor.Zones[_indexZone].NotmSecury = 0;
                    panelNotm.BackgroundImage = Properties.Resources.cbNo;
                }
                // Forces a repaint so the new background image appears at once.
                panelNotm.Invalidate();
            }
            if (name == "panelSilent")
            {
                if (libObjects.StaticData.Pribor.Zones[_indexZone].Silent == 0)
                {
                    libObjects.StaticData.Pribor.Zones[_indexZone].Silent = 1;
                    panelSilent.BackgroundImage = Properties.Resources.cbYes;
                }
                else
                {
                    libObjects.StaticData.Pribor.Zones[_indexZone].Silent = 0;
                    panelSilent.BackgroundImage = Properties.Resources.cbNo;
                }
                panelSilent.Invalidate();
            }
            if (name == "panelSir")
            {
                if (libObjects.StaticData.Pribor.Zones[_indexZone].DelSir == 0)
                {
                    libObjects.StaticData.Pribor.Zones[_indexZone].DelSir = 1;
                    panelSir.BackgroundImage = Properties.Resources.cbYes;
                }
                else
                {
                    libObjects.StaticData.Pribor.Zones[_indexZone].DelSir = 0;
                    panelSir.BackgroundImage = Properties.Resources.cbNo;
                }
                panelSir.Invalidate();
            }
            if (name == "panelSirZv")
            {
                if (libObjects.StaticData.Pribor.Zones[_indexZone].DelSirZv == 0)
                {
                    libObjects.StaticData.Pribor.Zones[_indexZone].DelSirZv = 1;
                    panelSirZv.BackgroundImage = Properties.Resources.cbYes;
                }
                else
                {
                    libObjects.StaticData.Pribor.Zones[_indexZone].DelSirZv = 0;
                    panelSirZv.BackgroundImage = Properties.Resources.cbNo;
                }
                panelSirZv.Invalidate();
            }
        }

        /// <summary>
        /// Shared click handler for the type, partition, station, mode and attribute labels; the
        /// label's Name selects the list that BookParamm builds.
        /// </summary>
        private void labParamm_Click(object sender, EventArgs e)
        {
            cb.Hide();
            string nameParamm = ((Label)sender).Name;
            bool ready = BookParamm(nameParamm);

            cb.Items.Clear();
            // Tag must be set before fillCB, because setting SelectedIndex there raises
            // SelectedIndexChanged, whose handler dispatches on Tag and writes the current value
            // back into the zone.
            cb.Tag = nameParamm;
            fillCB();

            // The combo takes the label's position and size and is brought to the front, so it
            // covers exactly that label.
            cb.Location = ((Label)sender).Location;
            cb.Size = ((Label)sender).Size;
            cb.BringToFront();
            // An empty list, such as the attribute list when Mode is not 3, keeps the combo
            // hidden.
            if (ready) cb.Show();
            else cb.Hide();
        }
        /// <summary>
        /// Adds every entry and selects each one whose value matches, so when several match, the
        /// last one stays selected; each selection raises SelectedIndexChanged.
        /// </summary>
        private void fillCB()
        {
            for (int i = 0; i < listValue.Count; i++)
            {
                cb.Items.Add(listValue[i]);
                if (listValue[i].value == listValue[i].select)
                    cb.SelectedIndex = i;
            }
        }

        /// <summary>
        /// Writes the chosen entry's value into the zone field named by Tag, then rebuilds the list
        /// and refreshes that one label. After a type change, panel1's icon and the mode and
        /// attribute labels reflect the new TypeLine only when DrawControl runs again.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (((ComboBox)sender).Tag.ToString())
            {
                case "labType":
                    {
                        // The entry values 2 and 1 set in BookParamm are cast straight to
                        // typeZonePribor.
                        libObjects.StaticData.Pribor.Zones[_indexZone].TypeLine = (libObjects.typeZonePribor)((NV)((ComboBox)sender).SelectedItem).value;
                        BookParamm("labType");
                        labType.Text = getSelectValue();
                        break;
                    }
                case "labPart":
                    {
                        libObjects.StaticData.Pribor.Zones[_indexZone].Partition = ((NV)((ComboBox)sender).SelectedItem).value;
                        BookParamm("labPart");
                        labPart.Text = getSelectValue();
                        break;
                    }
                case "labPCN":
                    {
                        libObjects.StaticData.Pribor.Zones[_indexZone].NumPcnFault = ((NV)((ComboBox)sender).SelectedItem).value;
                        BookParamm("labPCN");
                        labPCN.Text = getSelectValue();
                        break;
                    }
                case "labMode":
                    {
                        // Writes to the same field BookParamm read for this zone type: Mode for
                        // security zones, DelSet for fire zones.
                        switch (libObjects.StaticData.Pribor.Zones[_indexZone].TypeLine)
                        {
                            case libObjects.typeZonePribor.SecuryZone:
                                {
                                    libObjects.StaticData.Pribor.Zones[_indexZone].Mode = ((NV)((ComboBox)sender).SelectedItem).value;
                                    break;
                                }
                            case libObjects.typeZonePribor.FireZone:
                                {
                                    libObjects.StaticData.Pribor.Zones[_indexZone].DelSet = ((NV)((ComboBox)sender).SelectedItem).value;
                                    break;
                                }
                        }
                        BookParamm("labMode");
                        labMode.Text = getSelectValue();
                        break;
                    }
                case "labAtribut":
                    {
                        // The attribute shares the DelSet field with the fire-zone mode, so
                        // setting one changes what the other shows.
                        libObjects.StaticData.Pribor.Zones[_indexZone].DelSet = ((NV)((ComboBox)sender).SelectedItem).value;
                        BookParamm("labAtribut");
                        labAtribut.Text = getSelectValue();
                        break;
                    }
            }
        }

        /// <summary>
        /// Leaving the control or clicking its background hides the combo without changing any
        /// value.
        /// </summary>
        private void usZone_MouseLeave(object sender, EventArgs e)
        {
            cb.Hide();
        }

        private void usZone_Click(object sender, EventArgs e)
        {
            cb.Hide();
        }
    }
}
