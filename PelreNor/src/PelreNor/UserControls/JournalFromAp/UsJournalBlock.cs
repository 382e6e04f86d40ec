/*
 * Draws a filtered journal list straight onto a double-buffered panel, one 27-pixel row per entry,
 * with a vertical scrollbar choosing the first row shown. DrawForm and UpdateForm filter the
 * entries with JournalItem.FilterList and take the drawable ones into ListItemsDraw with
 * GetVisibleItems. They then recompute the scroll range and repaint. Paint reads only
 * ListItemsDraw, vScrollBar1.Value and countHeigth. DrawForm must run before anything can be
 * drawn, since it creates both fonts.
 */
using PelreNor.UserControls.Journal;
using libObjects;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PelreNor.UserControls.JournalFromAp
{
    public partial class UsJournalBlock : UserControl
    {
        #region классы
        #endregion

        #region Динамические переменные

        private int shiftY;
        private int shiftX;
        private Font dataFont;
        private Font textFont;
        /// <summary>
        /// Row pitch in pixels; each row's frame is two pixels shorter, which leaves a gap between
        /// rows.
        /// </summary>
        private int shiftBlock = 27;
        /// <summary>
        /// ListItems holds the filtered entries; ListItemsDraw is the subset that Paint draws and
        /// that the scroll range is built from.
        /// </summary>
        private List<JournalItem> ListItems = new List<JournalItem>();
        private List<JournalItem> ListItemsDraw = new List<JournalItem>();
        private JournalItem.TransportFilter TFilter;
        /// <summary>
        /// Number of whole rows that fit in the panel, set by panel1_Resize.
        /// </summary>
        private int countHeigth;
        #endregion

        public UsJournalBlock()
        {
            InitializeComponent();

        }
        public void DrawForm(List<JournalItem> listItems, JournalItem.TransportFilter tFilter)
        {
            shiftY = 0;
            dataFont?.Dispose();
            textFont?.Dispose();
            dataFont = new Font(this.Font.FontFamily, 10);
            textFont = new Font(this.Font.FontFamily, 14);
            ListItems = listItems;
            TFilter = tFilter;
            ListItems = JournalItem.FilterList(ListItems, tFilter);
            ListItemsDraw = JournalItem.GetVisibleItems(ListItems);
            // The resize handler is called directly because new data raises no Resize event, yet
            // the scroll maximum depends on the item count.
            panel1_Resize(panel1, new EventArgs());
            panel1.Invalidate();

        }
        public void MoreDownload(List<JournalItem> listItems, JournalItem.TransportFilter tFilter)
        {
            TFilter = tFilter;
            // Appended entries reach ListItems only; ListItemsDraw and the scroll range change on
            // the next DrawForm or UpdateForm.
            foreach (JournalItem item in listItems) {
                ListItems.Add(item);
            }
            panel1.Invalidate();
        }
        public List<JournalItem> GetVisibleList()
        {
            return ListItemsDraw;
        }
        public void UpdateForm(JournalItem.TransportFilter tFilter)
        {
            TFilter = tFilter;
            // Filtering starts from ListItems as earlier calls left it, not from the list first
            // passed to DrawForm.
            ListItems = JournalItem.FilterList(ListItems, tFilter);
            ListItemsDraw = JournalItem.GetVisibleItems(ListItems);
            panel1_Resize(panel1, new EventArgs());
            panel1.Invalidate();

        }
        private void AddItem(JournalItem ji, JournalItem.TransportFilter tFilter)
        {
            TFilter = tFilter;
            JournalItemUs jiu = new JournalItemUs();
            jiu.DrawForm(ji);
            jiu.UpdateForm(tFilter);
            jiu.Dock = DockStyle.Top;
            this.Controls.Add(jiu);
        }

        /// <summary>
        /// Unlike GetVisibleList, this re-tests every entry in ListItems with JournalItem.Filter
        /// against the last stored filter.
        /// </summary>
        public List<JournalItem> GetListVisibleItems()
        {
            List<JournalItem> visList = new List<JournalItem>();
            foreach (JournalItem ji in ListItems) {
                if (ji.Filter(TFilter)) {
                    visList.Add(ji);
                }
            }
            return visList;
        }

        private void JournalBlock_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel1_Resize(object sender, EventArgs e)
        {
            // Example: a 340-pixel panel gives 340/27 = 12 rows. With 50 countable items the
            // maximum is 38, and since LargeChange is 1 the scrollbar can reach 38, showing items
            // 38 to 49. Fewer items than rows clamps the maximum to 0.
            countHeigth = panel1.Height / shiftBlock;
            int max = JournalItem.CountVisibleFilterItems(ListItemsDraw) - countHeigth;
            vScrollBar1.Maximum = (max < 0) ? 0 : max;
        }

        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            panel1.Invalidate();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            if ((ListItemsDraw == null) || (ListItemsDraw.Count == 0)) {
                return;
            }
            // Positions restart at the top on every paint, because only the rows from the scroll
            // value onward are drawn.
            shiftY = 0;
            Graphics g = e.Graphics;
            int start = vScrollBar1.Value;
            if (ListItemsDraw.Count < start) {
                return;
            }
            // Draws at most countHeigth rows; the bounds checks stop at the end of the list, so
            // the last page may be short.
            for (int i = start; i < start + countHeigth; i++) {
                if (i < 0) {
                    continue ;
                }
                if (i >= ListItemsDraw.Count) {
                    break;
                }
                shiftX = 5;
                g.DrawRectangle(Pens.Black, new Rectangle(0, shiftY,
                    this.Width - 10, shiftBlock - 2));
                SizeF stringSize = g.MeasureString(ListItemsDraw[i].GetDisplayTime(), dataFont);
                g.DrawString(ListItemsDraw[i].GetDisplayTime(), dataFont, Brushes.Black,
                                new PointF(shiftX, shiftY + 3));
                // The colour dot starts 5 pixels after the measured time text. The event text
                // starts 40 pixels after the dot starts: 20 for the dot and 20 of gap.
                shiftX = shiftX + 5 + (int)stringSize.Width;
                Color colorCircle = Color.LightGray;
                switch (ListItemsDraw[i].TypeEvent) {
                    case JournalItem.EnTypeEvent.Norma:
                        colorCircle = Color.Green;
                        break;
                    case JournalItem.EnTypeEvent.Fault:
                        colorCircle = Color.Yellow;
                        break;
                    case JournalItem.EnTypeEvent.Alarm:
                        // Notification start and stop events get the blue used for actions instead
                        // of red.
                        if (ListItemsDraw[i].Event == (int)JournalItem.EnEvent.NotificationStart || ListItemsDraw[i].Event == (int)JournalItem.EnEvent.NotificationStop) {
                            colorCircle = Color.Blue;
                        } else {
                            colorCircle = Color.Red;
                        }
                        break;
                    case JournalItem.EnTypeEvent.Action:
                        colorCircle = Color.Blue;
                        break;
                    case JournalItem.EnTypeEvent.Neutral:
                        colorCircle = Color.LightGray;
                        break;
                }
                using (SolidBrush brush = new SolidBrush(colorCircle))
                    g.FillEllipse(brush, new Rectangle(shiftX, shiftY + 2, 20, 20));
                shiftX = shiftX + 40;
                stringSize = g.MeasureString(ListItemsDraw[i].GetDisplayEvent(), dataFont);
                g.DrawString(ListItemsDraw[i].GetDisplayEvent(), dataFont, Brushes.Black,
                                new PointF(shiftX, shiftY + 3));
                shiftY += shiftBlock;
            }
        }
    }
}
