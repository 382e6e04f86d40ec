/*
 * Shows one expansion block's relays as a collapsible panel. A caption strip is painted at the
 * top, and one UsItemReleList per channel is docked below it. DrawForm must run first: it stores
 * CurrentBlock and ListChannel, builds the items and records the expanded height that
 * ExpandedBlock restores later. After that, the owner drives the panel through bulk methods that
 * walk the child items for selection, zone filtering, edit mode, saving, cancelling and factory
 * reset, while item clicks become single selection and are raised again through this control's
 * events. The Select flag is shared with the paint code, which picks the caption colour and border
 * pen from it.
 */
using PelreNor.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using libObjects;

namespace Vektor201.MyControls.ReleList
{
    public partial class UsBlockItemRele : UserControl
    {
        /// <summary>
        /// Each delegate passes the control that raised the event, so the owner can act on that
        /// exact item or block.
        /// </summary>
        public delegate void ClickItemD(UsItemReleList sender);         
        public delegate void ClickItemDopD(UsItemReleDop sender);
        public delegate void ClickBlockD(UsBlockItemRele sender);
        public delegate void BlockedPanelZoneD(UsItemReleList sender,bool res);
        //Данные 
        public MyBool flagLoad { get; set; }
        public List<ChannelConnect> ListChannel { get; set; }
        public BlockExtension CurrentBlock { get; set; }
        /// <summary>
        /// Expanded height recorded by the last DrawForm; ExpandedBlock restores it and
        /// CollapsedBlock shrinks the panel to heightCaption instead.
        /// </summary>
        private int DrawHeight;
        /// <summary>
        /// When true, painting uses the activation caption colour and the thick black border;
        /// otherwise it uses the deactivation colour and a thin grey border.
        /// </summary>
        public bool Select { get; set; }

        //События 
        public event ClickItemD ClickItem;
        public event ClickItemDopD ClickItemDop;
        public event ClickBlockD ClickBlock;
        public event BlockedPanelZoneD BlockedPanelZone;


     


        /// <summary>
        /// Caption height in pixels, used for the top padding, the collapsed height, the caption
        /// fill rectangle and the clickable strip in UsBlockItemRele_MouseClick.
        /// </summary>
        public int heightCaption = 30;
        public UsBlockItemRele()
        {
            InitializeComponent();
            // The top padding keeps docked items from covering the painted caption.
            this.Padding = new System.Windows.Forms.Padding(0, heightCaption, 0, 0);
            llSetDefaultSettings.Location = new Point(llSetDefaultSettings.Location.X, 10);
            // With Y at minus heightCaption, the 25-pixel button lies entirely above the client
            // area. Collapsing and expanding are therefore reached through the caption click in
            // UsBlockItemRele_MouseClick, which calls this handler directly.
            btnCollapsed.Location = new Point(btnCollapsed.Location.X, 0 -  heightCaption);
            btnCollapsed.BackgroundImage = Resources.expande;
        }
        #region Обработка прилипающих контролов 
        private void btnCollapsed_Click(object sender, EventArgs e)
        {
            // A panel exactly at caption height counts as collapsed; any other height, including
            // one set from outside, leads to collapsing.
            if (this.Height == heightCaption)
            {
                ExpandedBlock();
            }
            else
            {
                CollapsedBlock();
            }
            if (CurrentBlock != null)
                CurrentBlock.IsAdd = false;
            ClickBlock?.Invoke(this);
        }
        #endregion

        #region Отрисовка контрола 

        private void llSetDefaultSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetDefaultSettRele();
        }

        /// <summary>
        /// Нарисовать реле 
        /// </summary>
        /// <param name="block"></param>
        /// <param name="listChannel"></param>
        public void DrawForm(BlockExtension block, List<ChannelConnect> listChannel)
        {
            if(listChannel==null)
            {
                throw new Exception("Список реле не должен быть пустым");
            }
            ListChannel = listChannel;
            CurrentBlock = block;
           
            // The height starts at the caption plus 2 and grows by each item's height plus 4. For
            // three items 40 pixels tall it ends at 32 + 3 × 44 = 164; with an empty list it stays
            // at 32.
            int currentY = heightCaption + 2;

            SetVisibleBlock();
            
            if (ListChannel.Count != 0)
            {
                // Controls docked to the top that are added later end up above earlier ones, so
                // adding in reverse puts ListChannel[0] at the top and keeps the list order on
                // screen. Items are appended without removing those from earlier calls.
                for (int i = ListChannel.Count-1; i >=0 ; i--)
                {
                    UsItemReleList item = new UsItemReleList(CurrentBlock, ListChannel[i]);
                    item.DrawForm();
                    item.Dock = DockStyle.Top;
                    
                    item.Width = this.Width - 4;
                    item.ClickItem += ItemChannel_ClickItem;
                    item.BlockedPanelZone += ItemChannel_BlockedPanelZone;
                    this.Controls.Add(item);
                    currentY = currentY + item.Height + 4;
                }
            }
            DrawHeight = currentY;
            this.Height = DrawHeight;
        }
        /// <summary>
        /// Установить заводские настроки 
        /// </summary>
        public void SetDefaultSettRele()
        {
            // ToList takes a snapshot, so the loop does not depend on Controls staying unchanged
            // while each item resets.
            foreach (var item in this.Controls.OfType<UsItemReleList>().ToList())
            {
                item.SetDefaultSett();
            }
        }
 
        /// <summary>
        /// Маска временно отключена 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="res"></param>
        private void ItemChannel_BlockedPanelZone(UsItemReleList sender, bool res)
        {
            BlockedPanelZone?.Invoke(sender, res);
        }
        /// <summary>
        /// Отображение реле для режима редактирования всех правил
        /// </summary>
        public void EditToSelect()
        {
            llSetDefaultSettings.Visible = true;
            foreach (var item in (this.Controls.OfType<UsItemReleList>()))
            {
                item.EditControl();
            }
            foreach (var item in (this.Controls.OfType<UsItemReleDop>()))
            {
                item.EditControl();
            }
        }
        /// <summary>
        /// Отображение реле в рабочем режиме 
        /// </summary>
        public void NoEditToSelect()
        {
            // Leaving edit mode hides the factory-reset link and lets each list item re-evaluate
            // its visibility before it drops its edit controls.
            llSetDefaultSettings.Visible = false;
            foreach (var item in (this.Controls.OfType<UsItemReleList>()))
            {
                item.SetVisible();
                item.NoEditControl();
            }
            foreach (var item in (this.Controls.OfType<UsItemReleDop>()))
            {
                item.NoEditControl();
            }
        }

        public void UpdateForm()
        {

            foreach (var item in (this.Controls.OfType<UsItemReleList>()))
            {
                item.DrawForm();
            }
            foreach (var item in (this.Controls.OfType<UsItemReleDop>()))
            {
                item.DrawForm();
            }
        }
        /// <summary>
        /// Only UsItemReleList items are saved; UsItemReleDop items are not written here.
        /// </summary>
        public void SaveData()
        {
            //задание на сохранение маски
            foreach (var item in (this.Controls.OfType<UsItemReleList>()))
            {
                item.SaveData();
            }
        }
        /// <summary>
        /// Если блок не размещен , то отображаем его и его элементы
        /// иначе скрываем если адрес удален
        /// </summary>
        private void SetVisibleBlock()
        {
            // Without a block the panel is always shown. With address 0 its current visibility is
            // left unchanged. Otherwise the panel is hidden when the block reports itself deleted.
            if (CurrentBlock == null)
            {
                this.Visible = true;
                return;
            }
            if (CurrentBlock.Address != 0)
            {
                this.Visible = !CurrentBlock.IsDelete();
            }
        }

        public void SetMaskZoneTempToSelect(byte[] mask)
        {
            foreach (var item in (this.Controls.OfType<UsItemReleList>()))
            {
                // Only items that are currently selected take the mask, so the owner has to select
                // the targets first.
                if(item.Select)
                {
                    item.SetMaskZoneToTemp(mask);
                }
            }
        }
        /// <summary>
        /// Делает реле активным 
        /// </summary>
        public void Activate()
        {
            Select = true;
            this.Invalidate();
        }
        /// <summary>
        /// Делает реле неактивным 
        /// </summary>
        public void DeActivate()
        {
            Select = false;
            this.Invalidate();
        }

        #endregion

        #region Обработка нажатий по элементам

        /// <summary>
        /// A plain item click gives single selection: every list and extra item is cleared before
        /// the clicked one is activated. ClickItem is raised only after that, so handlers see the
        /// final selection.
        /// </summary>
        private void ItemChannel_ClickItem(UsItemReleList sender)
        {
            DeSelectAll();
            sender.ActivateItem();
            ClickItem?.Invoke(sender);
        }
        private void ItemDop_ClickItem(UsItemReleDop sender)
        {
            // Holding only Ctrl keeps the existing selection and adds the clicked item; Ctrl
            // combined with another modifier clears the selection like a plain click.
            if (Control.ModifierKeys != Keys.Control)
            {
                DeSelectAll();
            }
            sender.ActivateItem();
            ClickItemDop?.Invoke(sender);
        }
        public void DeSelectAll()
        {
            foreach (var item in (this.Controls.OfType<UsItemReleList>()))
            {
                item.DeActivateItem();
            }
            foreach (var item in (this.Controls.OfType<UsItemReleDop>()))
            {
                item.DeActivateItem();
            }

        }
        #endregion
      

        #region Операции с объектом
        /// <summary>
        /// Сюра закрывает тэб
        /// </summary>
        public void CollapsedBlock()
        {
            // Collapsing also clears item selection and the block's own Select flag, so nothing
            // that is hidden stays selected.
            this.Height = heightCaption;
            btnCollapsed.BackgroundImage = Resources.expande;
            foreach (var item in (this.Controls.OfType<UsItemReleList>()))
            {
                item.DeActivateItem();
            }
            foreach (var item in (this.Controls.OfType<UsItemReleDop>()))
            {
                item.DeActivateItem();
            }
            Select = false;
            this.Invalidate();
        }
        /// <summary>
        /// Сюра открывает тэб
        /// </summary>
        public void ExpandedBlock()
        {
            // Restores the height from the last DrawForm; items stay deselected until something
            // activates them again.
            this.Height = DrawHeight;
            btnCollapsed.BackgroundImage = Resources.collapse;
            Select = true;
            this.Invalidate();
            
        }
        /// <summary>
        /// Сюра развернут или не ?
        /// </summary>
        /// <returns>Is expanded</returns>
        public bool IsExpand()
        {
            return this.Height != heightCaption;
        }
        /// <summary>
        /// Выделить всe элементы 
        /// </summary>
        public void SelectAll()
        {
            foreach (var item in (this.Controls.OfType<UsItemReleList>()))
            {
                item.ActivateItem();
            }
            foreach (var item in (this.Controls.OfType<UsItemReleDop>()))
            {
                item.ActivateItem();
            }
        }
        /// <summary>
        /// DrawForm adds items to Controls in the reverse of ListChannel order. This method and the
        /// list getters below therefore see channels back to front, and this one returns the
        /// selected item whose channel comes last in ListChannel.
        /// </summary>
        public UsItemReleList GetSelectItemFirst()
        {
            return this.Controls.OfType<UsItemReleList>().FirstOrDefault(x => x.Select == true);
        }
        public List<UsItemReleList> GetItemAll()
        {
            return this.Controls.OfType<UsItemReleList>().ToList();
        }
        public List<UsItemReleList> GetVisibleItemAll()
        {
            return this.Controls.OfType<UsItemReleList>().Where(x => x.Visible == true).ToList();
        }
        public List<UsItemReleDop> GetVisibleItemDopAll()
        {
            return this.Controls.OfType<UsItemReleDop>().Where(x => x.Visible == true).ToList();
        }
        public List<UsItemReleList> GetSelectItemAll()
        {
            return this.Controls.OfType<UsItemReleList>().Where(x=>x.Select).ToList();
        }
        public List<UsItemReleDop> GetSelectItemDopAll()
        {
            return this.Controls.OfType<UsItemReleDop>().Where(x => x.Select).ToList();
        }

        public void ReDrawItem()
        {
            // Paints at once through a Graphics from CreateGraphics instead of waiting for
            // Invalidate. The empty clip rectangle is never read, because the paint handler draws
            // by Width and Height.
            using (var g = this.CreateGraphics())
                UsBlockItemRele_Paint(this, new PaintEventArgs(g, new Rectangle()));
        }
        #endregion

        #region EventSub
        private void UsBlockItemRele_Paint(object sender, PaintEventArgs e)
        {
            
            Color c = Select ? StaticData.ColorsProgramm.ActivationCaption : StaticData.ColorsProgramm.DeActivationCaption;
            using (SolidBrush fill = new SolidBrush(c))
                e.Graphics.FillRectangle(fill, new Rectangle(0, 0, this.Width, heightCaption));
            string text = "";
            // A relay block shows its address unless that address is 0, a ZKP block always shows
            // its address, and any other type or no block at all gets an empty caption.
            if (CurrentBlock?.Type == BlockExtension.EnTypeBlockExtension.BlockRele)
            {
                if (CurrentBlock.Address == 0)
                {
                    text = "";
                }
                else
                {
                    text = "Блок (адрес №" + CurrentBlock.Address.ToString() + ")";
                }
            }
            else
                if (CurrentBlock?.Type == BlockExtension.EnTypeBlockExtension.ZKP)
            {
                text = "ДКП (адрес №" + CurrentBlock.Address.ToString() + ")";
            }
            using (Font font = new Font(this.Font.FontFamily, 11, FontStyle.Bold))
            using (SolidBrush brush = new SolidBrush(Color.Black))
                e.Graphics.DrawString(text, font, brush, new PointF(3, 5));



            // The border rectangle follows the current size, which is why Resize invalidates the
            // control.
            using (Pen pen = GetColorBorder())
                e.Graphics.DrawRectangle(pen, new Rectangle(1, 1, this.Width - 2, this.Height - 2));
            //флаг загрузки
            FlagLoadTrue();
        }
        /// <summary>
        /// Sets the shared MyBool each time the control paints, so whoever holds the same object
        /// can tell that painting has happened; with no object assigned, nothing is recorded.
        /// </summary>
        private void FlagLoadTrue()
        {
            if (flagLoad != null)
            {
                flagLoad.flag = true;
            }
        }

        private void UsBlockItemRele_Resize(object sender, EventArgs e)
        {
            foreach (var item in (this.Controls.OfType<UsItemReleList>()))
            {
                item.Width = this.Width - 4;
            }
            foreach (var item in (this.Controls.OfType<UsItemReleDop>()))
            {
                item.Width = this.Width - 4;
            }
            // Repaints the caption and border at the new size after widening the items.
            this.Invalidate();
        }

        private void UsBlockItemRele_Click(object sender, EventArgs e)
        {
            ClickBlock?.Invoke(this);
        }
        /// <summary>
        /// A click anywhere in the caption strip toggles collapse in place of the button above the
        /// client area; the Click handler also fires for the same click.
        /// </summary>
        private void UsBlockItemRele_MouseClick(object sender, MouseEventArgs e)
        {
            Rectangle r = new Rectangle(0, 0, this.Width, heightCaption);
            if (r.Contains(e.Location))
            {
                btnCollapsed_Click(btnCollapsed, new EventArgs());
            }
        }
        #endregion
        #region Евройдные к фунциям
        /// <summary>
        /// A new Pen is created on every call: 2 pixels black when selected, 1 pixel grey
        /// otherwise.
        /// </summary>
        private Pen GetColorBorder()
        {
            if (Select)
            {
                return new Pen(Color.Black, 2f);
            }
            return new Pen(Color.Gray, 1);
        }
        #endregion

        /// <summary>
        /// Every list item is cleared first, then each one whose relay NumberToModule equals number
        /// is activated. Duplicate numbers are all selected, and no match leaves nothing selected;
        /// extra items are always cleared.
        /// </summary>
        public void ActivationItemsByNumber(int number)
        {
            foreach (var item in (this.Controls.OfType<UsItemReleList>()))
            {
                item.DeActivateItem();
                if(item.CurrentRele.NumberToModule==number)
                {
                    item.ActivateItem();
                }
            }
            foreach (var item in (this.Controls.OfType<UsItemReleDop>()))
            {
                item.DeActivateItem();
            }
        }
        /// <summary>
        /// Activates every list item, not only the first one, and clears the extra items.
        /// </summary>
        public void ActivationItemsFirst()
        {
            foreach (var item in (this.Controls.OfType<UsItemReleList>()))
            {
                item.ActivateItem();
            }
            foreach (var item in (this.Controls.OfType<UsItemReleDop>()))
            {
                item.DeActivateItem();
            }
        }

        /// <summary>
        /// Selection follows the mask: items for which IsZoneToRele(mask) is true are activated,
        /// the rest are cleared, and each one is repainted. Extra items always end up cleared.
        /// </summary>
        public void ActivationItemsMask(byte[] mask)
        {
            foreach (var item in (this.Controls.OfType<UsItemReleList>()))
            {
              if(item.CurrentRele.IsZoneToRele(mask))
                {
                    item.ActivateItem();
                    item.Invalidate();
                }
                else
                {
                    item.DeActivateItem();
                    item.Invalidate();
                }
            }
            foreach (var item in (this.Controls.OfType<UsItemReleDop>()))
            {
                item.DeActivateItem();
            }
        }
        /// <summary>
        /// Hidden docked items give up their space, so the visible ones close up under the caption
        /// while the panel height stays at DrawHeight. This filter and the ones below touch only
        /// list items.
        /// </summary>
        public void VisibliOnlyMaskZone(byte[] mask)
        {
            foreach (var item in (this.Controls.OfType<UsItemReleList>()))
            {
                if (item.CurrentRele.IsZoneToRele(mask)) 
                {
                    item.Visible=true;
                }
                else
                {
                    item.Visible = false;
                }
                item.Invalidate();
            }
         
        }
        /// <summary>
        /// Same filter as VisibliOnlyMaskZone, but tested against a single zone number through the
        /// int overload of IsZoneToRele.
        /// </summary>
        public void VisibliOnlyNumberZone(int number)
        {
            foreach (var item in (this.Controls.OfType<UsItemReleList>()))
            {
                if (item.CurrentRele.IsZoneToRele(number))
                {
                    item.Visible = true;
                }
                else
                {
                    item.Visible = false;
                }
                item.Invalidate();
            }

        }
        /// <summary>
        /// Shows only the list items that are selected right now; the selection itself is not
        /// changed.
        /// </summary>
        public void VisibliOnlySelect()
        {
            foreach (var item in (this.Controls.OfType<UsItemReleList>()))
            {
                if (item.Select)
                {
                    item.Visible = true;
                }
                else
                {
                    item.Visible = false;
                }
                item.Invalidate();
            }

        }
        /// <summary>
        /// Makes every list item visible again, undoing any of the filters above.
        /// </summary>
        public void VisibliAll()
        {
            foreach (var item in (this.Controls.OfType<UsItemReleList>()))
            {
                item.Visible = true;
                item.Invalidate();
            }

        }

        /// <summary>
        /// Each list item reverts its own unsaved changes and is repainted; extra items are not
        /// touched.
        /// </summary>
        public void CancelAll()
        {
            foreach (var item in (this.Controls.OfType<UsItemReleList>()))
            {
                item.Cancel();
                item.Invalidate();
            }
        }

        /// <summary>
        /// Hides every list item, leaving only the caption and the painted border.
        /// </summary>
        public void NoVisibliAll()
        {
            foreach (var item in (this.Controls.OfType<UsItemReleList>()))
            {
                item.Visible = false;
                item.Invalidate();
            }
        }
    }
}
