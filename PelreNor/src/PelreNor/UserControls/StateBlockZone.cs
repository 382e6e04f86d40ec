/*
 * The zones of the latest panel state as tiles, one per zone that the state reports, each showing
 * the zone's state text. A click on a tile raises ClickItem with that zone's state. While the
 * reported zones stay the same, DrawForm keeps the tiles and only renews their state and text, so
 * the regular redraws do not rebuild the page.
 */
using libObjects;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PelreNor.UserControls
{
    public partial class StateBlockZone : UserControl
    {
        public delegate void ClickItemD(StateZone zone);

        /// <summary>
        /// Raised by a click on a tile with the zone state it showed last.
        /// </summary>
        public event ClickItemD ClickItem;

        /// <summary>
        /// True once DrawForm has drawn a state.
        /// </summary>
        public bool IsDraw { get; set; }

        public StateBlockZone()
        {
            InitializeComponent();
        }

        public void DrawForm(StatePribor statePribor)
        {
            List<StateZone> zones = statePribor.StatesZones;

            if (!IsSameZones(zones))
            {
                flowZones.SuspendLayout();
                while (flowZones.Controls.Count > 0)
                {
                    flowZones.Controls[0].Dispose();
                }
                foreach (StateZone zone in zones)
                {
                    Label tile = new Label();
                    tile.Width = 230;
                    tile.BorderStyle = BorderStyle.FixedSingle;
                    tile.BackColor = Color.White;
                    tile.Margin = new Padding(5);
                    tile.Padding = new Padding(3);
                    tile.Click += Tile_Click;
                    flowZones.Controls.Add(tile);
                }
                flowZones.ResumeLayout();
            }

            for (int i = 0; i < zones.Count; i++)
            {
                Control tile = flowZones.Controls[i];
                tile.Tag = zones[i];
                tile.Text = zones[i].GetStateText(false).Trim();
                tile.Height = Math.Max(60, TextRenderer.MeasureText(tile.Text, tile.Font, new Size(tile.Width - 8, int.MaxValue), TextFormatFlags.WordBreak).Height + 8);
            }

            IsDraw = true;
        }

        /// <summary>
        /// True when the tiles show exactly these zone numbers in this order.
        /// </summary>
        private bool IsSameZones(List<StateZone> zones)
        {
            if (flowZones.Controls.Count != zones.Count)
                return false;

            for (int i = 0; i < zones.Count; i++)
            {
                if (((StateZone)flowZones.Controls[i].Tag).Number != zones[i].Number)
                    return false;
            }
            return true;
        }

        private void Tile_Click(object sender, EventArgs e)
        {
            ClickItem?.Invoke((StateZone)((Control)sender).Tag);
        }
    }
}
