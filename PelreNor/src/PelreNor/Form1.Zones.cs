/*
 * The zones and tactics pages of the main window. The zones page holds one settings tile
 * (usZoneBlockV2) per zone, then one row (usZone) per zone; both write the user's edits straight
 * into the zones, and each edit marks the zones for writing. The tactics page holds a header
 * block with an edit command, the zone grid and the tactics panel of the zone clicked in the
 * grid: edit unlocks the panel, OK saves it into the zone and marks it for writing, cancel draws
 * the zone again. Both pages are drawn again when their tab is opened, so that they show edits
 * made on the other pages, and when a read of the configuration ends; the zones page, whose
 * tiles are many, only while it is open.
 */
using libObjects;
using PelreNor.FormIntegrated;
using PelreNor.UserControls;
using System;
using System.Windows.Forms;
using Vektor201.MyControls.PanelZone;
using Vektor201.MyControls.TakticaPanel;

namespace PelreNor
{
    public partial class Form1
    {
        private FlowLayoutPanel flowZones;

        private ContentBlock contentTaktics;
        private UsPanelZone panelZoneTaktics;
        private UsTakticaPanel takticaPanel;

        private void BuildZonesPages()
        {
            flowZones = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            tpZones.Controls.Add(flowZones);

            takticaPanel = new UsTakticaPanel { Dock = DockStyle.Fill };
            panelZoneTaktics = new UsPanelZone { Dock = DockStyle.Top };
            contentTaktics = new ContentBlock
            {
                Dock = DockStyle.Top,
                TextCaption = StaticText.NameCaptionTaktics,
                TypeBlock = ContentBlock.TypeBlocksInterfice.Tactiks,
                VisibleButtonAdd = false,
                VisibleButtonDel = false,
                VisibleButtonFilter = false
            };
            // Docked in reverse order of adding: the header on top, the grid under it, the panel
            // in the rest.
            tpTactics.Controls.Add(takticaPanel);
            tpTactics.Controls.Add(panelZoneTaktics);
            tpTactics.Controls.Add(contentTaktics);

            panelZoneTaktics.ClickItem += item =>
            {
                item.ActivationItem();
                takticaPanel.DrawForm(item.CurrentZone);
            };
            contentTaktics.ClickMoveEvent += sender =>
            {
                contentTaktics.EditControl();
                panelZoneTaktics.BlockedClick = true;
                takticaPanel.ActivationControl();
            };
            contentTaktics.ClickOkEvent += sender =>
            {
                takticaPanel.SaveData();
                StaticData.Events.WriteVisible("Zone");
                StaticData.Events.WriteVisible("General");
                EndEditTaktics();
            };
            contentTaktics.ClickCancelEvent += sender =>
            {
                takticaPanel.DrawForm(takticaPanel.CurrentZone);
                EndEditTaktics();
            };

            DrawTakticsPage();
            DrawAfterRead(() =>
            {
                if (tabMain.SelectedTab == tpZones)
                    DrawZonesPage();
                DrawTakticsPage();
            });
            tabMain.SelectedIndexChanged += (sender, e) =>
            {
                if (tabMain.SelectedTab == tpZones)
                    DrawZonesPage();
                else if (tabMain.SelectedTab == tpTactics)
                    takticaPanel.DrawForm(takticaPanel.CurrentZone);
            };
        }

        /// <summary>
        /// Builds the tiles and rows anew from the current zones.
        /// </summary>
        private void DrawZonesPage()
        {
            flowZones.SuspendLayout();
            while (flowZones.Controls.Count > 0)
                flowZones.Controls[0].Dispose();
            usZoneBlockV2 block = null;
            foreach (Zone zone in StaticData.Pribor.Zones)
            {
                block = new usZoneBlockV2(EnTypeDataPanel.Zone, zone);
                WriteZoneOnEdit(block);
                flowZones.Controls.Add(block);
            }
            flowZones.SetFlowBreak(block, true);
            for (int i = 0; i < StaticData.Pribor.Zones.Count; i++)
            {
                usZone row = new usZone { _indexZone = i };
                row.DrawControl();
                WriteZoneOnEdit(row);
                flowZones.Controls.Add(row);
                flowZones.SetFlowBreak(row, true);
            }
            flowZones.ResumeLayout();
        }

        /// <summary>
        /// Marks the zones for writing on each edit made in the controls of a tile or a row: the
        /// check boxes, radio buttons and name of a tile, the combo and the check panels of a row.
        /// Hooked after the control has filled itself, so the fill marks nothing.
        /// </summary>
        private void WriteZoneOnEdit(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is CheckBox)
                    ((CheckBox)control).CheckedChanged += Zone_Edit;
                else if (control is RadioButton)
                    ((RadioButton)control).CheckedChanged += Zone_Edit;
                else if (control is TextBox)
                    control.TextChanged += Zone_Edit;
                else if (control is ComboBox)
                    ((ComboBox)control).SelectionChangeCommitted += Zone_Edit;
                else if (control is Panel && parent is usZone)
                    control.Click += Zone_Edit;
                WriteZoneOnEdit(control);
            }
        }

        private void Zone_Edit(object sender, EventArgs e)
        {
            StaticData.Events.WriteVisible("Zone");
        }

        /// <summary>
        /// Draws the grid of the current zones with no zone chosen and leaves any edit.
        /// </summary>
        private void DrawTakticsPage()
        {
            EndEditTaktics();
            panelZoneTaktics.DrawForm(StaticData.Pribor.Zones);
            takticaPanel.CurrentZone = null;
            takticaPanel.UpdateForm();
        }

        private void EndEditTaktics()
        {
            contentTaktics.ClickButtonOk(false);
            panelZoneTaktics.BlockedClick = false;
            takticaPanel.DeActivationControl();
        }
    }
}
