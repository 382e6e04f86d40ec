/*
 * Lays out one square tile per zone in an inner panel, tracks which tiles are selected, and
 * converts that selection to and from a byte mask with one bit per zone number. DrawForm rebuilds
 * every tile from ListZone, so a resize reads the mask, redraws, and reapplies the mask. Every
 * public method that changes the selection first stores the current mask in beforeMaskZone, and
 * CancelChangeZoneByBefore reapplies that stored mask later. After each change the background is
 * recoloured through DeactivationControlBySelectedZones, and most bulk changes raise
 * ChangeCountItems. Tile clicks and drops reach the host through ClickItem and DragDropOk.
 */
using LibrarySYRETIA.Classes;
using libObjects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Vektor201.MyControls.PanelZone
{
    public partial class UsPanelZone : UserControl
    {
        public delegate void ClickItemD(UsPanelZoneItem item);
        public event ClickItemD ClickItem;

        public delegate void ClickFonD();
        public event ClickFonD ClickFon;

        public delegate void ChangeCountItemD();
        public event ChangeCountItemD ChangeCountItems;

        /// <summary>
        /// Raised after a drop with the selection mask, which by then holds only the zone that
        /// received the drop.
        /// </summary>
        public delegate void DragDropOkD(byte[] mask);
        public event DragDropOkD DragDropOk;
        public List<Zone> ListZone { get; set; }

        /// <summary>
        /// Side of a square tile in pixels; shiftBlock is the gap in pixels between neighbouring
        /// tiles.
        /// </summary>
        private int widthItem = 50;
        private int shiftBlock = 2;
        

        /// <summary>
        /// Number of tiles placed across one row before DrawForm wraps to the next row;
        /// itemToColumn is the number of rows and is used only to size and centre the grid.
        /// </summary>
        private int itemToRow;
        private int itemToColumn;
        private UsPanelZoneItem currentItemMouseClick;
        public bool MultySelect { get; set; }
        /// <summary>
        /// Mask stored by SaveBeforeMask at the start of each selection-changing method; it stays
        /// null until one of them runs.
        /// </summary>
        private byte[] beforeMaskZone;
        public bool blockedClick;
        /// <summary>
        /// Setting the value copies it to every tile currently in the panel. While it is true, both
        /// the tile and panel click handlers return early.
        /// </summary>
        public bool BlockedClick
        {
            get
            {
                return blockedClick;
            }
            set
            {
                this.blockedClick = value;
                var items = this.panelContent.Controls.OfType<UsPanelZoneItem>().ToList();
                foreach (var item in items)
                {
                    item.BlockedClick = value;
                }
            }
        }

        public UsPanelZone()
        {
            this.InitializeComponent();
        }

        private void PanelZone_Click(object sender, EventArgs e)
        {
            this.ClickFon?.Invoke();
        }
        /// <summary>
        /// Rebuilding the tiles discards their selection, so the mask is read before DrawForm and
        /// restored after it. The inner panel is kept 20 pixels narrower than the control.
        /// </summary>
        private void PanelZone_Resize(object sender, EventArgs e)
        {
            panelContent.Width = Width - 20;
            var mask = GetSelectMaskZone();
            this.DrawForm(ListZone);
            ActivationItemMask(mask);
        }

        private void Item_ClickItem(object sender)
        {

        }
        public UsPanelZoneItem GetFirstItem()
        {
            return panelContent.Controls.OfType<UsPanelZoneItem>().FirstOrDefault();
        }
        /// <summary>
        /// Clears and recreates all tiles, so the caller must restore any selection. A null list
        /// only recolours the background and leaves the existing tiles in place. Row width and row
        /// count depend on StaticData.CountZone, with 6 by 4 for every count other than 50 and 3.
        /// </summary>
        public void DrawForm(List<Zone> listZone)
        {
            ActivationControl();
            this.ListZone = listZone;
            if (ListZone == null)
                return;

            while (panelContent.Controls.Count > 0)
                panelContent.Controls[0].Dispose();

            if (StaticData.CountZone == 50)
            {
                itemToRow = 10;
                itemToColumn = 5;
            }
            else if (StaticData.CountZone == 3)
            {
                itemToRow = 3;
                itemToColumn = 1;
            }
            else if (StaticData.CountZone == 20)
            {
                itemToRow = 6;
                itemToColumn = 4;
            }
            else if (StaticData.CountZone == 21)
            {
                itemToRow = 6;
                itemToColumn = 4;
            }
            else
            {
                itemToRow = 6;
                itemToColumn = 4;
            }

            // Centres the grid. For 6 tiles by 4 rows in a 509 by 305 control, the grid is
            // 6*50+5*2 = 310 wide and 4*50+3*2 = 206 high, which gives shiftX (509-310)/2 = 99 and
            // shiftY (305-206)/2 = 49. Only shiftY is clamped at zero.
            var shiftX = (this.Width - (widthItem * itemToRow + shiftBlock * (itemToRow - 1))) / 2;
            var shiftY = (this.Height - (widthItem * itemToColumn + shiftBlock * (itemToColumn - 1))) / 2;
            shiftY = shiftY < 0 ? 0 : shiftY;            
            var currentShiftY = shiftY;
            var currentShiftX = shiftX;

            var height = widthItem * itemToColumn + shiftBlock * (itemToColumn - 1);

            // Panel height is the grid height plus the top margin, 206+49 = 255 in the example
            // above, so the whole grid fits inside the panel.
            panelContent.Height = height + shiftY;
            panelContent.Controls.Clear();

            for (int i = 0; i < ListZone.Count; i++)
            {
                // With 50 zones, the third-from-last and second-from-last entries get no tile.
                // They still advance i, which the row wrap test below uses.
                if (StaticData.CountZone == 50 && (i == ListZone.Count - 3 || i == ListZone.Count - 2))
                {
                    continue;
                }                

                // A new row starts whenever i is a multiple of itemToRow. The test uses the list
                // index, not the number of tiles placed so far.
                if (i % itemToRow == 0 && i != 0)
                {                    
                    currentShiftX = shiftX;
                    currentShiftY += widthItem + shiftBlock;
                }
                else if (i == 0)
                {                    
                    currentShiftX = shiftX;
                    currentShiftY = shiftY;
                }
                else
                {                    
                    currentShiftX += widthItem + shiftBlock;
                }

                var item = new UsPanelZoneItem(ListZone[i]);
                item.AllowDrop = true;
                item.Location = new Point(currentShiftX, currentShiftY);
                item.DragDrop += Item_DragDrop;
                item.DragEnter += Item_DragEnter;
                item.ChangeActivationItem += Item_ChangeActivationItem;
                // The last entry becomes a wide tile that fills out its row. With 50 zones, i = 49
                // follows the tile at i = 46 in column 6, so it sits in column 7 and its width of
                // 3*50+2*2 = 154 covers columns 7 to 9. With 20 zones, i = 19 is in column 1 and a
                // width of (6-1)*50+4*2 = 258 covers columns 1 to 5. With 21 zones, i = 20 is in
                // column 2 and a width of 206 covers columns 2 to 5.
                if (i == ListZone.Count - 1)
                {
                    if(StaticData.CountZone == 50)
                    {
                        item.Location = new Point(currentShiftX, currentShiftY);
                        item.IsNotification = true;
                        item.Width = widthItem * 3 + shiftBlock * 2;
                    }                    
                    if(StaticData.CountZone == 20)
                    {
                        item.Location = new Point(currentShiftX, currentShiftY);
                        item.IsNotification = true;
                        item.Width = (itemToRow - 1) * widthItem + shiftBlock * (itemToRow - 2);
                    }
                    if (StaticData.CountZone == 21)
                    {
                        item.Location = new Point(currentShiftX, currentShiftY);
                        item.IsNotification = true;
                        item.Width = (itemToRow - 2) * widthItem + shiftBlock * (itemToRow - 3);
                    }
                    if (StaticData.CountZone == 3)
                    {
                        item.Location = new Point(currentShiftX, currentShiftY);
                        item.IsNotification = true;
                        item.Width = 150;
                    }
                }

                item.ClickItem += Item_MouseClick;
                panelContent.Controls.Add(item);
            }
            DeactivationControlBySelectedZones();
        }

        private void Item_ChangeActivationItem(UsPanelZoneItem item)
        {
            DeactivationControlBySelectedZones();
        }

        /// <summary>
        /// Neither this handler nor the tile's own click handler sets Select on the clicked tile.
        /// In single-select mode every tile is cleared first, and ClickItem subscribers then
        /// receive the clicked tile.
        /// </summary>
        private void Item_MouseClick(object sender)
        {
            if (BlockedClick)
                return;

            if (!MultySelect)
                DeActivationAll();

            DeactivationControlBySelectedZones();

            currentItemMouseClick = (UsPanelZoneItem)sender;
            ClickItem?.Invoke(sender as UsPanelZoneItem);
        }

        /// <summary>
        /// Any dragged data is accepted as a move. The drop handler never reads the data, only
        /// which tile it landed on.
        /// </summary>
        private void Item_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Replaces the whole selection with the target tile alone, then reports the resulting
        /// mask.
        /// </summary>
        private void Item_DragDrop(object sender, DragEventArgs e)
        {
            DeActivationAll();
            var item = (UsPanelZoneItem)sender;
            ActivationItemNumber(item.CurrentZone.NummLine);
            this.DragDropOk?.Invoke(GetSelectMaskZone());
        }

        /// <summary>
        /// Makes numberZone the only selected zone: every tile with that NummLine is selected and
        /// all other tiles are cleared.
        /// </summary>
        public void SetSelectZone(int numberZone)
        {
            SaveBeforeMask();
            var items = panelContent.Controls.OfType<UsPanelZoneItem>().ToList();

            foreach (var item in items)
            {
                if (item.CurrentZone.NummLine == numberZone)
                {
                    item.ActivationItem();
                }
                else
                {
                    item.DeActivationItem();
                }
            }
            DeactivationControlBySelectedZones();
            this.ChangeCountItems?.Invoke();
        }

        /// <summary>
        /// Clears only the tiles numbered numberZone and leaves other selections as they are.
        /// </summary>
        public void DeSetSelectZone(int numberZone)
        {
            SaveBeforeMask();
            var items = panelContent.Controls.OfType<UsPanelZoneItem>().ToList();

            foreach (var item in items)
            {
                if (item.CurrentZone.NummLine == numberZone)
                {
                    item.DeActivationItem();
                }                
            }
            DeactivationControlBySelectedZones();
            this.ChangeCountItems?.Invoke();
        }
        public List<UsPanelZoneItem> GetSelectZones()
        {
            return panelContent.Controls.OfType<UsPanelZoneItem>().Where(x => x.Select == true).ToList();
        }
        /// <summary>
        /// Returns the first selected tile in panel order, which follows the order of ListZone, or
        /// null when nothing is selected.
        /// </summary>
        public UsPanelZoneItem GetSelectZone()
        {
            foreach (var item in panelContent.Controls.OfType<UsPanelZoneItem>().ToList())
            {
                if (item.Select)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// The array has one bit per zone up to the highest tile's NummLine, rounded up to whole
        /// bytes: 20 zones need 20/8 = 2 bytes plus one more for the remaining 4 bits, so 3 bytes.
        /// Zone NummLine n maps to byte (n-1)/8 and bit (n-1)%8, so zone 11 is bit 2 of byte 1.
        /// Every tile's bit is written through BitOperation.SetValueToByte, whether the tile is
        /// selected or not.
        /// </summary>
        public byte[] GetSelectMaskZone()
        {
            var items = this.panelContent.Controls.OfType<UsPanelZoneItem>().ToList();
            var count = items.Select(x => x.CurrentZone.NummLine).DefaultIfEmpty(0).Max();

            var result = new byte[count / 8];
            if (count % 8 != 0)
                result = new byte[count / 8 + 1];

            foreach (var item in items)
            {                

                int select = item.Select ? 1 : 0;
                int indexByteArray = (item.CurrentZone.NummLine - 1) / 8;
                int indexByte = item.CurrentZone.NummLine - 1 - indexByteArray * 8;
                result[indexByteArray] = BitOperation.SetValueToByte(result[indexByteArray], select, indexByte);
            }

            return result;
            
        }

        /// <summary>
        /// Unlike ActivationItemMask, this sets every tile to exactly its bit, reading bits through
        /// BitArray, and it neither stores a mask nor raises ChangeCountItems. BitArray.Get throws
        /// ArgumentOutOfRangeException when a zone number exceeds mask.Length*8, so the mask must
        /// cover every tile.
        /// </summary>
        public void SetSelectMaskZone(byte[] mask)
        {
            var bits = new BitArray(mask);

            var items = this.panelContent.Controls.OfType<UsPanelZoneItem>().ToList();

            foreach (var item in items)
            {
                if (bits.Get(item.CurrentZone.NummLine - 1))
                {
                    item.ActivationItem();
                }
                else
                {
                    item.DeActivationItem();
                }
            }
        }

        public void ActivationControl()
        {
            this.BackColor = StaticData.ColorsProgramm.ActivationContent;
        }

        public void DeActivationControl()
        {
            this.BackColor = StaticData.ColorsProgramm.DeActivationContent;
        }
        public List<Zone> GetSelectListZone()
        {
            return panelContent.Controls.OfType<UsPanelZoneItem>().Where(x => x.Select == true).Select(x => x.CurrentZone).ToList();
        }
        public void ActivationAll()
        {
            SaveBeforeMask();
            foreach (UsPanelZoneItem x in panelContent.Controls.OfType<UsPanelZoneItem>())
            {
                x.ActivationItem();
            }
            DeactivationControlBySelectedZones();
            this.ChangeCountItems?.Invoke();
        }

        public void DeActivationAll()
        {
            SaveBeforeMask();
            foreach (UsPanelZoneItem x in panelContent.Controls.OfType<UsPanelZoneItem>())
            {
                x.DeActivationItem();
            }
            DeactivationControlBySelectedZones();
            this.ChangeCountItems?.Invoke();
        }
        public void ActivationItemNumber(int numberZone)
        {
            SaveBeforeMask();
            var item = panelContent.Controls.OfType<UsPanelZoneItem>().FirstOrDefault(x => x.CurrentZone.NummLine == numberZone);

            if (item != null)
                item.ActivationItem();
            DeactivationControlBySelectedZones();
        }

        public void DeActivationItemNumber(int numberZone)
        {
            SaveBeforeMask();
            var item = panelContent.Controls.OfType<UsPanelZoneItem>().FirstOrDefault(x => x.CurrentZone.NummLine == numberZone);

            if (item != null)
                item.DeActivationItem();
            DeactivationControlBySelectedZones();
            this.ChangeCountItems?.Invoke();
        }

        /// <summary>
        /// Only turns tiles on: tiles whose bit is set become selected, other tiles keep their
        /// state, and bytes beyond the end of the mask count as zero. Bit positions are computed as
        /// in GetSelectMaskZone, so a mask returned by that method selects the same tiles again.
        /// </summary>
        public void ActivationItemMask(byte[] mask)
        {
            SaveBeforeMask();
            var items = panelContent.Controls.OfType<UsPanelZoneItem>().ToList();

            foreach (var item in items)
            {
                int indexByteArray = (item.CurrentZone.NummLine - 1) / 8;
                int indexByte = item.CurrentZone.NummLine - 1 - indexByteArray * 8;
                if (mask.Length > indexByteArray && BitOperation.GetValueFromByte(mask[indexByteArray], indexByte, 1) == 1)
                {
                    item.ActivationItem();
                }
            }
            DeactivationControlBySelectedZones();
            ChangeCountItems?.Invoke();
        }

        /// <summary>
        /// Mirror of ActivationItemMask: it clears the tiles whose bit is set and leaves every
        /// other tile untouched.
        /// </summary>
        public void DeActivationItemMask(byte[] mask)
        {
            SaveBeforeMask();
            var items = panelContent.Controls.OfType<UsPanelZoneItem>().ToList();

            foreach (var item in items)
            {
                int indexByteArray = (item.CurrentZone.NummLine - 1) / 8;
                int indexByte = item.CurrentZone.NummLine - 1 - indexByteArray * 8;

                if (mask.Length > indexByteArray && BitOperation.GetValueFromByte(mask[indexByteArray], indexByte, 1) == 1)
                {
                    item.DeActivationItem();
                }
            }
            DeactivationControlBySelectedZones();
            ChangeCountItems?.Invoke();
        }

        /// <summary>
        /// Keeps the first selected tile in panel order and clears every tile after it; tiles
        /// before it are already unselected. selectNumber holds the kept zone's number and is -1
        /// until a selected tile is found.
        /// </summary>
        public void ActivationFirstSelect()
        {
            SaveBeforeMask();
            int selectNumber = -1;

            foreach (UsPanelZoneItem x in panelContent.Controls.OfType<UsPanelZoneItem>())
            {
                if (selectNumber == -1)
                {
                    if (x.Select)
                        selectNumber = x.CurrentZone.NummLine;
                }
                else
                {
                    x.DeActivationItem();
                }
            }
            DeactivationControlBySelectedZones();
            ChangeCountItems?.Invoke();
        }

        /// <summary>
        /// The background shows whether anything is selected: the deactivation colour when no tile
        /// is selected, the activation colour otherwise. Each tile's ChangeActivationItem event
        /// also calls this method, so it runs once for every tile that changes.
        /// </summary>
        public void DeactivationControlBySelectedZones()
        {
            if (GetSelectListZone()?.Count == 0)
                DeActivationControl();
            else
                ActivationControl();
        }

        private void SaveBeforeMask()
        {
            beforeMaskZone = GetSelectMaskZone();
        }

        /// <summary>
        /// Reapplies the stored mask through ActivationItemMask, which only turns tiles on, so
        /// tiles selected after the mask was stored stay selected. That call also overwrites the
        /// stored mask with the current one.
        /// </summary>
        public void CancelChangeZoneByBefore()
        {
            ActivationItemMask(beforeMaskZone);
        }
    }
}
