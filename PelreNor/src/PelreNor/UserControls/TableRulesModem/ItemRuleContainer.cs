/*
 * Stacks ItemRule rows down a scrolling panel: one per Link in the list given to DrawForm, plus a
 * trailing empty row while there are fewer than 20. The list is kept by reference and returned by
 * Links. Each row's events come back here. Adding puts the row's new Link in the list and, below
 * 20, appends a new empty row, and deleting removes the row and its Link and re-stacks the rest.
 */
using libObjects;
using PelreNor.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PelreNor.UserControls.TableRulesModem
{
    public partial class ItemRuleContainer : UserControl
    {
        public List<Link> Links
        {
            get { return listLink; }
        }
        /// <summary>
        /// Row height used for stacking. It is refreshed from each new ItemRule, so it follows any
        /// scaling of the row.
        /// </summary>
        int heightControl = 32;

        List<Link> listLink = new List<Link>();
        bool[] maskInterfice = new bool[4];

        public ItemRuleContainer()
        {
            InitializeComponent();
        }

        public void DrawForm(List<Link> list, bool[] _maskInterfice)
        {
            if (list == null)
                throw new Exception("List<Link> не может быть null");
            // The caller's list itself is stored, and old rows are discarded before the rebuild.
            listLink = list;
            maskInterfice = _maskInterfice;
            while (panelContent.Controls.Count > 0)
                panelContent.Controls[0].Dispose();
            foreach (Link item in listLink)
            {
                AddItem(item);
            }
            // For example, 19 links give 19 filled rows plus one empty row, and 20 links give no
            // empty row.
            if (listLink.Count < 20)
            {
                AddItem(null);
            }


        }

        private void AddItem(Link link)
        {
            ItemRule rule = new ItemRule();
            // With three 32-pixel rows present and the panel scrolled down 40 pixels,
            // AutoScrollPosition.Y is -40, so the new row goes at -40 + 96 = 56.
            heightControl = rule.Height;
            //Обратите внимание, что положение управления рассчитывается с использованием AutoScrollPosition
            //На данный момент AutoScrollPosition уже изменился, чтобы придать смысл координатам
            //управляющего, прокручиваемого контейнером. Выражение уже может использоваться.
            rule.Location = new System.Drawing.Point(0, panelContent.AutoScrollPosition.Y + panelContent.Controls.Count * heightControl);
            rule.Size = new System.Drawing.Size(panelContent.Width, rule.Height);
            // Handlers are attached before DrawForm because DrawForm already raises isValid.
            rule.ApplyLink += new EventHandler(Item_ApplyLink);
            rule.isValid += new ItemRule.isValidD(Item_isValid);
            rule.DeleteItem += new ItemRule.DeleteItemD(Item_DeleteItem);
            rule.DrawForm(link, maskInterfice);
            panelContent.Controls.Add(rule);
            SetHeightPanelContent();
            panelContent.Invalidate();
        }

        /// <summary>
        /// Only existing rows get the new mask. The field used by later AddItem calls keeps the
        /// value set in DrawForm.
        /// </summary>
        public void ChangeMaskInterfice(bool[] maskInterfice)
        {
            foreach (Control item in panelContent.Controls)
            {
                if (item is ItemRule)
                    ((ItemRule)item).ChangeMaskInterfice(maskInterfice);
            }
        }

        public void LiveAllItems()
        {
            foreach (Control item in panelContent.Controls)
            {
                if (item is ItemRule)
                    ((ItemRule)item).LiveLike();
            }

        }
        public void SetEnableAddItems(bool flag)
        {
            foreach (Control item in panelContent.Controls)
            {
                if (item is ItemRule)
                    ((ItemRule)item).SetEnableAdd(flag);
            }
        }
        private void SetHeightPanelContent()
        {
            // This control's own child count times row height, plus 30: one child and 32-pixel
            // rows give 62.
            int height = this.Controls.Count * heightControl;
            panelContent.Height = height + 30;
        }

        void Item_DeleteItem(Control item)
        {
            panelContent.Controls.Remove(item);
            listLink.Remove(((ItemRule)item).CurrentLink);
            item.Dispose();
            int i = 0;
            foreach (Control cont in panelContent.Controls)
            {
                // Rows are re-placed in collection order to close the gap. Deleting the middle of
                // three unscrolled 32-pixel rows moves the last one from 64 to 32.
                cont.Location = new System.Drawing.Point(0, panelContent.AutoScrollPosition.Y + i * heightControl);
                i++;
            }
            panelContent.Invalidate();
        }

        void Item_ApplyLink(object sender, EventArgs e)
        {
            // The row's new Link joins the list before one empty row is appended at the bottom
            // while there are fewer than 20, as in DrawForm.
            listLink.Add(((ItemRule)sender).CurrentLink);
            if (listLink.Count < 20)
                AddItem(null);
        }    
        private void Item_isValid(bool valid)
        {
        }

        private void ItemRuleContainer_Load(object sender, EventArgs e)
        {
            panelContent.Height = this.Height;
        }

    }
}
