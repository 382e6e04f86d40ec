/*
 * Lists a panel's relay blocks as stacked block controls and routes their clicks, selection,
 * editing, zone-mask filtering and saving through one place. DrawForm must run first: it stores
 * the block and channel lists, builds one child control per block, and every later method walks
 * the Controls collection and passes the call to each child. Clicks from children are handled here
 * (deselecting other blocks or items) and then re-raised as this control's own events. After
 * building or deleting, ChangeCountItems reports how many blocks are not marked deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using libObjects;

namespace Vektor201.MyControls.ReleList
{
    public partial class UsReleList : UserControl
    {
        /// <summary>
        /// Set by DrawForm; UpdateForm and DeleteSelectBlocks read it again, so they need DrawForm
        /// to have run first.
        /// </summary>
        public List<BlockExtension> ListBlocks { get; set; }
        public List<ChannelConnect> ListChannel { get; set; }

        public UsReleList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds all child controls from scratch, so any selection or expansion state on the old
        /// children is lost.
        /// </summary>
        public void DrawForm(List<BlockExtension> listBlocks, List<ChannelConnect> listChannel, Zone selectZone)
        {
            var summaryHeight = 0;
            ListBlocks = listBlocks;
            ListChannel = listChannel;

            // The old children are disposed, which removes them, and their load flags dropped.
            while (Controls.Count > 0)
            {
                StaticData.ListLoad.Remove(((UsBlockItemRele)Controls[0]).flagLoad);
                Controls[0].Dispose();
            }
            // Blocks are added from the last list index down to index 1, and the address-0 block
            // is added last. With DockStyle.Top the control added last docks first and sits at the
            // top, so the screen shows the address-0 block first and then list index 1 upward.
            for (var i = ListBlocks.Count - 1; i > 0; i--)
            {
                var channels = ListChannel.Where(xx => xx.NumberModule == i + 41).ToList();
                var itemBLock = new UsBlockItemRele
                {
                    flagLoad = new MyBool()
                };
                // Only the blocks built in this loop get a load flag registered with StaticData;
                // the address-0 block below gets none.
                StaticData.AddListLoad(itemBLock.flagLoad);

                itemBLock.Dock = DockStyle.Top;
                itemBLock.ClickItem += ItemBLock_ClickItem;
                itemBLock.ClickBlock += ItemBLock_ClickBlock;
                itemBLock.BlockedPanelZone += ItemBLock_BlockedPanelZone;
                itemBLock.DrawForm(ListBlocks[i], channels);
                Controls.Add(itemBLock);
                itemBLock.ReDrawItem();
                // Each block adds its height plus a 10-pixel gap. For example, three blocks of
                // height 100 give 3 × 110 = 330, and Height is set to that total.
                summaryHeight += itemBLock.Height + 10;
            }

            var block = ListBlocks.FirstOrDefault(x => x.Address == 0);
            // The address-0 block gets only channels with module number 0 that are not marked
            // deleted. It is the only block wired to ClickItemDop and the only one expanded at
            // start.
            var channel = ListChannel.Where(xx => xx.NumberModule == 0 && !xx.IsDelete()).ToList();
            var itemBLock1 = new UsBlockItemRele
            {
                Dock = DockStyle.Top
            };
            itemBLock1.ClickItem += ItemBLock_ClickItem;
            itemBLock1.ClickItemDop += ItemBLock_ClickItemDop;
            itemBLock1.ClickBlock += ItemBLock_ClickBlock;
            itemBLock1.BlockedPanelZone += ItemBLock_BlockedPanelZone;
            itemBLock1.DrawForm(block, channel);
            itemBLock1.ExpandedBlock();
            Controls.Add(itemBLock1);
            summaryHeight += itemBLock1.Height + 10;
            Height = summaryHeight;

            // Counts blocks not marked deleted. With five blocks of which one is deleted, the
            // handler receives 4.
            ChangeCountItems?.Invoke(ListBlocks.Count(x => !x.IsDelete()));
        }

        /// <summary>
        /// Passes a child item's zone-panel request up to the host unchanged.
        /// </summary>
        private void ItemBLock_BlockedPanelZone(UsItemReleList sender, bool res)
        {
            BlockedPanelZone?.Invoke(sender, res);
        }

        /// <summary>
        /// Asks each block to refresh itself from its current data and then reports the new count
        /// of blocks not marked deleted.
        /// </summary>
        public void UpdateForm()
        {
            foreach (var blockItem in Controls.OfType<UsBlockItemRele>())
            {
                List<ChannelConnect> channel;
                if (blockItem.CurrentBlock == null)
                    channel = ListChannel.Where(xx => xx.NumberModule == 0 && !xx.IsDelete()).ToList();
                else
                    channel = ListChannel.Where(xx => xx.NumberModule == blockItem.CurrentBlock.Address).ToList();
                blockItem.UpdateForm();
            }

            ChangeCountItems?.Invoke(ListBlocks.Count(x => !x.IsDelete()));
        }

        /// <summary>
        /// Makes the clicked block the only active, expanded one: every block, the sender included,
        /// is deactivated and collapsed first, and then the sender is activated and expanded.
        /// </summary>
        private void ItemBLock_ClickBlock(UsBlockItemRele sender)
        {
            foreach (var blockItem in Controls.OfType<UsBlockItemRele>())
            {
                blockItem.DeActivate();
                blockItem.CollapsedBlock();
            }

            sender.Activate();
            sender.ExpandedBlock();
            ClickBlock?.Invoke(sender);
        }


        /// <summary>
        /// The host is notified before the selection changes. Unless exactly Control is held
        /// (Ctrl+Shift does not count), all items in all blocks are deselected before the clicked
        /// item is activated, so Ctrl-click adds to the selection.
        /// </summary>
        private void ItemBLock_ClickItem(UsItemReleList sender)
        {
            ClickItem?.Invoke(sender);
            if (ModifierKeys != Keys.Control)
                foreach (var blockItem in Controls.OfType<UsBlockItemRele>())
                    blockItem.DeSelectAll();
            sender.ActivateItem();
        }

        /// <summary>
        /// Same selection rule as ItemBLock_ClickItem, for the extra items of the address-0 block.
        /// </summary>
        private void ItemBLock_ClickItemDop(UsItemReleDop sender)
        {
            ClickItemDop?.Invoke(sender);
            if (ModifierKeys != Keys.Control)
                foreach (var blockItem in Controls.OfType<UsBlockItemRele>())
                    blockItem.DeSelectAll();
            sender.ActivateItem();
        }

        /// <summary>
        /// Blocks flagged IsAdd stay expanded and all other blocks collapse. A block with no
        /// CurrentBlock is left as it is.
        /// </summary>
        public void CollapsedBlocks(bool noAdd = false)
        {
            foreach (var blockItem in Controls.OfType<UsBlockItemRele>())
                if (blockItem.CurrentBlock != null)
                {
                    // если блок в списке добавленных (при однолинейной схеме)
                    if (!blockItem.CurrentBlock.IsAdd)
                        blockItem.CollapsedBlock();
                    else
                        blockItem.ExpandedBlock();
                }
        }

        /// <summary>
        /// Only selected blocks are processed. A block at address 0 is refused with a message, and
        /// others are marked deleted through Delete() rather than removed from the list. UpdateForm
        /// then refreshes the children and reports the lower count.
        /// </summary>
        public void DeleteSelectBlocks()
        {
            foreach (var blockItem in Controls.OfType<UsBlockItemRele>())
                if (blockItem.Select)
                //блок должен быть выбран
                {
                    if (blockItem.CurrentBlock == null || blockItem.CurrentBlock.Address == 0)
                        //блок АКП нельзя удалять
                        MessageBox.Show(@"Блок АКП удалить нельзя.", StaticData.NameProgramm,
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    else
                        blockItem.CurrentBlock.Delete();
                }

            UpdateForm();
        }

        public void Activate()
        {
            BackColor = StaticData.ColorsProgramm.ActivationContent;
        }

        public void DeActivate()
        {
            BackColor = StaticData.ColorsProgramm.DeActivationContent;
        }

        /// <summary>
        /// Each block saves its own data.
        /// </summary>
        public void SaveData()
        {
            foreach (var blockItem in Controls.OfType<UsBlockItemRele>())
                blockItem.SaveData();
        }


        private void UsReleList_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Keeps every block as wide as this control.
        /// </summary>
        private void UsReleList_Resize(object sender, EventArgs e)
        {
            foreach (var blockItem in Controls.OfType<UsBlockItemRele>())
                blockItem.Width = Width;
        }

        /// <summary>
        /// Fires only for clicks on the background, because clicks on child blocks go to their own
        /// handlers.
        /// </summary>
        private void UsReleList_Click(object sender, EventArgs e)
        {
            ClickListFon?.Invoke(this);
        }

        /// <summary>
        /// Returns every item of each selected block, whether or not the item itself is selected.
        /// </summary>
        public List<UsItemReleList> GetItemAllSelectBlock()
        {
            var result = new List<UsItemReleList>();
            foreach (var blockItem in Controls.OfType<UsBlockItemRele>())
                if (blockItem.Select)
                    foreach (var item in blockItem.GetItemAll())
                        result.Add(item);
            return result;
        }

        public List<UsItemReleList> GetVisibleItemAll()
        {
            var result = new List<UsItemReleList>();
            foreach (var blockItem in Controls.OfType<UsBlockItemRele>())
                foreach (var item in blockItem.GetVisibleItemAll())
                    result.Add(item);
            return result;
        }

        public List<UsItemReleDop> GetVisibleItemDopAll()
        {
            var result = new List<UsItemReleDop>();
            foreach (var blockItem in Controls.OfType<UsBlockItemRele>())
                foreach (var item in blockItem.GetVisibleItemDopAll())
                    result.Add(item);
            return result;
        }

        public List<UsItemReleList> GetSelectItemAll()
        {
            var result = new List<UsItemReleList>();
            foreach (var blockItem in Controls.OfType<UsBlockItemRele>())
                foreach (var item in blockItem.GetSelectItemAll())
                    result.Add(item);
            return result;
        }

        public List<UsItemReleDop> GetSelectItemDopAll()
        {
            var result = new List<UsItemReleDop>();
            foreach (var blockItem in Controls.OfType<UsBlockItemRele>())
                foreach (var item in blockItem.GetSelectItemDopAll())
                    result.Add(item);
            return result;
        }

        public void DeSelectAll()
        {
            foreach (var blockItem in Controls.OfType<UsBlockItemRele>()) blockItem.DeSelectAll();
        }

        public void SelectAll()
        {
            foreach (var blockItem in Controls.OfType<UsBlockItemRele>()) blockItem.SelectAll();
        }

        /// <summary>
        /// Each block first applies the mask filter. A block that still has selected items
        /// afterwards is expanded, and the rest are collapsed.
        /// </summary>
        public void VisibliOnlyMaskZone(byte[] mask)
        {
            foreach (var blockItem in Controls.OfType<UsBlockItemRele>())
            {
                blockItem.VisibliOnlyMaskZone(mask);
                if (blockItem.GetSelectItemAll().Count != 0) blockItem.ExpandedBlock();
                else blockItem.CollapsedBlock();
            }
        }

        public void VisibliAll()
        {
            foreach (var blockItem in Controls.OfType<UsBlockItemRele>()) blockItem.VisibliAll();
        }

        public void CancelAll()
        {
            foreach (var blockItem in Controls.OfType<UsBlockItemRele>()) blockItem.CancelAll();
        }

        /// <summary>
        /// Expanded blocks are collapsed before the mask is applied to their items.
        /// </summary>
        public void ActivationItemsMask(byte[] mask)
        {
            foreach (var blockItem in Controls.OfType<UsBlockItemRele>())
            {
                if (blockItem.IsExpand())
                    blockItem.CollapsedBlock();

                blockItem.ActivationItemsMask(mask);
            }
        }

        /// <summary>
        /// Selected blocks enter edit mode and all others leave it.
        /// </summary>
        public void EditToSelect()
        {
            foreach (var blockItem in Controls.OfType<UsBlockItemRele>())
                if (blockItem.Select)
                    blockItem.EditToSelect();
                else
                    blockItem.NoEditToSelect();
        }

        /// <summary>
        /// Only the first selected block in Controls order enters edit mode. That order is the
        /// order of adding, so the block from the highest list index comes first and the address-0
        /// block comes last.
        /// </summary>
        public void EditToFirstSelect()
        {
            var first = true;
            foreach (var blockItem in Controls.OfType<UsBlockItemRele>())
                if (blockItem.Select)
                {
                    if (first)
                    {
                        blockItem.EditToSelect();
                        first = false;
                    }
                    else
                    {
                        blockItem.NoEditToSelect();
                    }
                }
                else
                {
                    blockItem.NoEditToSelect();
                }
        }

        public void NoEditToSelect()
        {
            foreach (var blockItem in Controls.OfType<UsBlockItemRele>()) blockItem.NoEditToSelect();
        }

        /// <summary>
        /// Applies the mask only to selected blocks. Unselected blocks keep their temporary mask.
        /// </summary>
        public void SetMaskZoneTempToSelect(byte[] mask)
        {
            foreach (var blockItem in Controls.OfType<UsBlockItemRele>())
                if (blockItem.Select)
                    blockItem.SetMaskZoneTempToSelect(mask);
        }

        /// <summary>
        /// Disabling this control also disables all child blocks, because Windows Forms passes
        /// Enabled down to children.
        /// </summary>
        public void BlockedControls(bool flag)
        {
            Enabled = !flag;
        }

        /// <summary>
        /// These events re-raise child clicks after the selection rules above have run.
        /// ClickItemDop comes only from the address-0 block.
        /// </summary>
        public event ClickItemD ClickItem;
        public event ClickItemDopD ClickItemDop;
        public event ClickBlockD ClickBlock;
        public event ClickListFonD ClickListFon;
        public event ChangeCountItemD ChangeCountItems;
        public event BlockedPanelZoneD BlockedPanelZone;

        public delegate void ClickItemD(UsItemReleList sender);

        public delegate void ClickItemDopD(UsItemReleDop sender);

        public delegate void ClickBlockD(UsBlockItemRele sender);

        public delegate void ClickListFonD(UsReleList sender);

        /// <summary>
        /// Receives the number of blocks not marked deleted.
        /// </summary>
        public delegate void ChangeCountItemD(int countItems);

        public delegate void BlockedPanelZoneD(UsItemReleList sender, bool res);
    }
}
