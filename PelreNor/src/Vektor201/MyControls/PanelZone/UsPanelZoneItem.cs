/*
 * Draws one zone as a filled square with a thick border and its number centred, using colours the
 * zone supplies for the selected and unselected states. The owning grid changes Select, and every
 * actual change raises ChangeActivationItem so the grid can recolour itself.
 */
using libObjects;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Vektor201.MyControls.PanelZone
{
    public partial class UsPanelZoneItem : UserControl
    {
        public delegate void ChangeActivationItemD(UsPanelZoneItem item);
        public event ChangeActivationItemD ChangeActivationItem;

        public delegate void ClickItemD(object sender);
        public event ClickItemD ClickItem;

        public Zone CurrentZone { get; set; }
        public bool IsNotification { get; set; }

        public bool Select { get; set; }
        public bool BlockedClick { get; set; }

        /// <summary>
        /// When BlockedClick is set, neither event fires. ClickItem is raised before
        /// ChangeActivationItem, so the grid's click handling runs before it recolours.
        /// </summary>
        private void PanelZoneItem_Click(object sender, EventArgs e)
        {
            if (BlockedClick)
                return;

            ClickItem?.Invoke(this);
            ChangeActivationItem?.Invoke(this);
        }

        public UsPanelZoneItem(Zone zone)
        {
            this.CurrentZone = zone;
            this.InitializeComponent();
        }

        /// <summary>
        /// Raises the event and repaints only when the state actually changes, so calling it on an
        /// already selected tile does nothing.
        /// </summary>
        public void ActivationItem()
        {
            if (!Select)
            {
                Select = true;
                ChangeActivationItem?.Invoke(this);
                Invalidate();
            }
        }

        public void DeActivationItem()
        {
            if (Select)
            {
                Select = false;
                ChangeActivationItem?.Invoke(this);
                Invalidate();
            }
        }

        /// <summary>
        /// Flips Select and repaints without raising ChangeActivationItem, so the owner's
        /// background is not updated.
        /// </summary>
        public void ChangeStatus()
        {
            Select = !Select;
            Invalidate();
        }

        private void PanelZoneItem_Paint(object sender, PaintEventArgs e)
        {
            // The zone whose number equals StaticData.CountZone shows a fixed caption instead of
            // its number.
            var numberZone = this.CurrentZone.NummLine == StaticData.CountZone ? "Оповещения" : this.CurrentZone.NummLine.ToString();
            Font font = new Font(Font.FontFamily, 15);
            // Centres the text by subtracting half its measured size, in a 15-point font of the
            // control's family.
            int x = Width / 2 - (int)e.Graphics.MeasureString(numberZone, font).Width / 2;
            int y = Height / 2 - (int)e.Graphics.MeasureString(numberZone, font).Height / 2;

            using (var brush = new SolidBrush(CurrentZone.GetColorFont(Select)))
                e.Graphics.FillRectangle(brush, new Rectangle(0, 0, Width, Height));
            using (var pen = new Pen(CurrentZone.GetColorBorder(Select), 4))
                e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, Width, Height));
            e.Graphics.DrawString(numberZone, font, Brushes.Black, new Point(x, y));
            font.Dispose();
        }
    }
}
