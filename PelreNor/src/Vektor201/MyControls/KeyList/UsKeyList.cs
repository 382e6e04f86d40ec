/*
 * Builds and manages a vertical stack of UsItemKeyList controls, one per Key, inside a scrolling
 * user control. DrawForm must be called first. It replaces all item controls and wires each item's
 * mouse-down into the selection logic, which also starts a drag when IsEdit is set. Every other
 * method works on the item controls now in Controls rather than on ListKey. Each one changes an
 * item's selection (ActivateItem/DeActivateItem) or its filter flag (VisibleItem), then in most
 * cases refreshes the empty-list label and raises ChangeSelectItem so listeners can re-read the
 * selection.
 */
using libObjects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LibrarySYRETIA.Classes;


namespace Vektor201.MyControls.KeyList
{
    public partial class UsKeyList : UserControl
    {
        /// <summary>
        /// When true, pressing the mouse on an item starts a move drag that carries the current
        /// selection before the click changes it.
        /// </summary>
        public bool IsEdit { get; set; }

        /// <summary>
        /// Holds the list most recently passed to DrawForm; the other methods read keys through
        /// each item's CurrentKey, not through this list.
        /// </summary>
        public List<libObjects.Key> ListKey { get; set; }

        /// <summary>
        /// Событие клика по фону списка
        /// </summary>
        public delegate void ClickFonD(UsKeyList sender);
        /// <summary>
        /// Raised from UsKeyList_Click, which the designer wires to this control's own Click. It
        /// fires for clicks on the background between or below items, not for clicks on the item
        /// controls or the label, since those are separate child controls.
        /// </summary>
        public event ClickFonD ClickFon;

        public delegate void ClickItemD(UsItemKeyList sender);
        /// <summary>
        /// Raised by Item_MouseDown after the clicked item's selection has been toggled.
        /// </summary>
        public event ClickItemD ClickItem;

        public delegate void ChangeSelectItemD();
        /// <summary>
        /// Raised after selection or filtering changes; a plain click can raise it twice, once from
        /// DeSelectAll and once from Item_MouseDown.
        /// </summary>
        public event ChangeSelectItemD ChangeSelectItem;

        public UsKeyList()
        {
            InitializeComponent();
        }

        private void UsKeyList_Click(object sender, EventArgs e)
        {
            if (ClickFon != null) ClickFon(this);
        }

        public void DrawForm(List<Key> listKey)
        {
            // ListKey is assigned before the null check, so a null argument leaves ListKey null
            // and throws before any existing item is removed.
            ListKey = listKey;
            if (ListKey == null)
            {
                throw new Exception("Список ключей == null");
            }

            // Disposes (and so removes) only item controls and keeps labNoItems; walking backwards
            // keeps the indices of controls not yet checked stable while items are removed.
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                if (Controls[i] is UsItemKeyList) Controls[i].Dispose();
            }

            // Keys are added last to first because WinForms docks the last-added Dock Top control
            // first, at the top edge. For ListKey [a, b, c] the Controls order becomes labNoItems,
            // c, b, a, and the screen shows a, b, c from the top.
            for (int i = ListKey.Count - 1; i >=0; i--)
            {
                UsItemKeyList uKey = new UsItemKeyList(ListKey[i]);
                uKey.AllowDrop = true;
                uKey.MouseDown += Item_MouseDown;
                uKey.MouseLeave += Item_MouseLeave;
                // Each item gets its own flag object, registered with StaticData before the item
                // is added and drawn.
                uKey.flagLoad = new MyBool();
                StaticData.AddListLoad(uKey.flagLoad);

                uKey.ClickItem += Item_ClickItem;
                uKey.Dock = DockStyle.Top;

                this.Controls.Add(uKey);

                uKey.ReDrawItem();
            }

            SetVisibleNoItems();

            if (ChangeSelectItem != null) ChangeSelectItem();
        }

        private void Item_MouseLeave(object sender, EventArgs e)
        {
            
        }

        private void Item_MouseDown(object sender, MouseEventArgs e)
        {
            // DoDragDrop does not return until the drag ends. The dragged data is therefore the
            // selection as it stood before this click, and the toggle below runs only afterwards.
            if (IsEdit) ((UsItemKeyList)sender).DoDragDrop(GetSelectItemAll(), DragDropEffects.Move);

            // Only Ctrl on its own keeps the existing selection; Ctrl combined with Shift or Alt
            // compares unequal and clears it like a plain click.
            if (System.Windows.Forms.Control.ModifierKeys != Keys.Control) DeSelectAll();

            // The toggle reads Select after any clearing above, so with Ctrl held the item flips
            // in or out of a multi-selection.
            if (((UsItemKeyList)sender).Select) ((UsItemKeyList)sender).DeActivateItem();
            else ((UsItemKeyList)sender).ActivateItem();

            if (ClickItem != null) ClickItem((UsItemKeyList)sender);
            if (ChangeSelectItem != null) ChangeSelectItem();
        }

        /// <summary>
        /// Отобразить выделенные элементы в редакторе
        /// </summary>
        public void EditToSelect()
        {
            foreach (UsItemKeyList x in this.Controls.OfType<UsItemKeyList>())
            {
                if (x.Select) x.EditControl();
            }
        }

        /// <summary>
        /// Отобразить выделенные элементы в режиме просмотра
        /// </summary>
        public void NoEditToSelect()
        {
            // Unlike EditToSelect, this returns every item to view mode, selected or not.
            foreach (UsItemKeyList x in this.Controls.OfType<UsItemKeyList>())
            {
                x.NoEditControl();
            }
        }

        private void SetVisibleNoItems()
        {
            // Counts items by the WinForms Visible property, which UpdateAllItems and
            // UpdateOnlyNew set directly; the filter methods set VisibleItem instead. Visible also
            // reads false for every child while this control itself is hidden, so the label is
            // then marked visible.
            if (Controls.OfType<UsItemKeyList>().ToList().Where(x => x.Visible).ToList().Count == 0)
            {
                this.labNoItems.Visible = true;
            }
            else
            {
                this.labNoItems.Visible = false;
            }
        }

        private void Item_ClickItem(UsItemKeyList sender)
        {
           
        }

        /// <summary>
        /// Отображение формы - активной
        /// </summary>
        public void Activate()
        {
            // Only this control's background marks it as the active list; the items are not
            // recoloured.
            this.BackColor = StaticData.ColorsProgramm.ActivationContent;
        }

        /// <summary>
        /// Отображение формы - неактивной
        /// </summary>
        public void DeActivate()
        {
            this.BackColor = StaticData.ColorsProgramm.DeActivationContent;
        }

        /// <summary>
        /// Убрать все выделение с элементов
        /// </summary>
        public void DeSelectAll()
        {
            // Clears every item, hidden ones included.
            foreach (UsItemKeyList x in this.Controls.OfType<UsItemKeyList>())
            {
                x.DeActivateItem();
            }
            if (ChangeSelectItem != null) ChangeSelectItem();
        }

        /// <summary>
        /// Проверка или все выделенные ключи относятся к одной зоне
        /// </summary>
        /// <returns></returns>
        public bool IsEqualZone()
        {
            List<Key> list = this.Controls.OfType<UsItemKeyList>().Where(x => x.Select).Select(x => x.CurrentKey).ToList();

            // An empty selection counts as a single zone.
            if (list.Count == 0) return true;
            
            // Every selected key is compared with the first one's MaskZone. For example, three
            // selected keys with masks A, A, B give two matches out of three, so the result is
            // false.
            if (list.FindAll(x => ArrayOperation.CompareTwoArray(x.MaskZone, list[0].MaskZone)).Count == list.Count) return true;

            return false;
        }
        
        /// <summary>
        /// Выделить все элементы
        /// </summary>
        public void SelectAll()
        {
            foreach (UsItemKeyList x in this.Controls.OfType<UsItemKeyList>())
            {
                x.ActivateItem();
            }
            if (ChangeSelectItem != null) ChangeSelectItem();
        }

        /// <summary>
        /// Выбрать только новые айтемы
        /// </summary>
        /// <returns></returns>
        public List<UsItemKeyList> SelectItemsIsNew()
        {
            // Returns the items whose keys are flagged new, without selecting them or changing
            // their visibility.
            return this.Controls.OfType<UsItemKeyList>().Where(x => x.CurrentKey.isNew).ToList();
        }

        /// <summary>
        /// Получить первый выбранный элемент
        /// </summary>
        /// <returns></returns>
        public UsItemKeyList GetSelectItemFirst()
        {
            // Controls order runs opposite to ListKey, so when several items are selected this
            // returns the one lowest on screen, or null when none is selected.
            return this.Controls.OfType<UsItemKeyList>().FirstOrDefault(x => x.Select);
        }

        /// <summary>
        /// Получить выбранный элемент
        /// </summary>
        /// <returns></returns>
        public UsItemKeyList GetSelectItem()
        {
             // Same query as GetSelectItemFirst.
             return this.Controls.OfType<UsItemKeyList>().FirstOrDefault(x => x.Select);
        }

        /// <summary>
        /// Получить все выбранные элементы
        /// </summary>
        /// <returns></returns>
        public List<UsItemKeyList> GetSelectItemAll()
        {
            return this.Controls.OfType<UsItemKeyList>().Where(x => x.Select).ToList();
        }

        /// <summary>
        /// Получить видимые все элементы
        /// </summary>
        /// <returns></returns>
        public List<UsItemKeyList> GetVisibleItems()
        {
            return this.Controls.OfType<UsItemKeyList>().Where(x => x.VisibleItem).ToList();
        }

        /// <summary>
        /// Получить видимые все элементы ключей
        /// </summary>
        /// <returns></returns>
        public List<Key> GetVisibleItemsKey()
        {
            return this.Controls.OfType<UsItemKeyList>().Where(x => x.VisibleItem).ToList().Select(x => x.CurrentKey).ToList();
        }

        /// <summary>
        /// Получить выбранные и все видимые элементы
        /// </summary>
        /// <returns></returns>
        public List<UsItemKeyList> GetSelectAndVisibleItemAll()
        {
            return this.Controls.OfType<UsItemKeyList>().Where(x => x.Select && x.VisibleItem).ToList();
        }

        /// <summary>
        /// Получить первый элемент
        /// </summary>
        /// <returns></returns>
        public UsItemKeyList GetFirstItem()
        {
            // Returns the item of the last key in ListKey, because DrawForm adds items in reverse,
            // or null when there are no items.
            foreach (UsItemKeyList x in this.Controls.OfType<UsItemKeyList>())
            {
                return x;
            }

            return null;
        }

        /// <summary>
        /// Поставить UsItem созданный по ключу в редактируемсый режим
        /// </summary>
        /// <param name="key"></param>
        public void SetEditUsItemByKey(Key key)
        {
            // Matches by NumberKey, taking the first match. Find returns null if no item has that
            // number, and the next line then throws NullReferenceException. Select is set directly
            // and ChangeSelectItem is not raised.
            UsItemKeyList item = this.Controls.OfType<UsItemKeyList>().ToList().Find(x => x.CurrentKey.NumberKey == key.NumberKey);
            item.Select = true;
            item.VisibleItem = true;
            item.ReDrawItem();
        }

        /// <summary>
        /// Обновить элемент добавления - по номеру ключа
        /// </summary>
        /// <param name="numberKey"></param>
        public void UpdateItem(int numberKey)
        {
            // An unknown number is ignored; the item is only repainted and its visibility is left
            // as it is.
            UsItemKeyList uItem = this.Controls.OfType<UsItemKeyList>().FirstOrDefault(x => x.CurrentKey.NumberKey == numberKey);
            if (uItem != null)
            {
                uItem.Invalidate();
            }
            SetVisibleNoItems();
        }

        /// <summary>
        /// Обновить все элементы
        /// </summary>
        public void UpdateAllItems()
        {
            foreach (UsItemKeyList x in this.Controls.OfType<UsItemKeyList>())
            {
                // Items of deleted keys are hidden through Visible, independently of the
                // VisibleItem filter flag.
                x.Visible = !x.CurrentKey.IsDelete();
                x.Invalidate();
            }
            SetVisibleNoItems();
        }

        /// <summary>
        /// Обновить новые элементы
        /// </summary>
        public void UpdateOnlyNew()
        {
            // ToList().FindAll takes a snapshot of the items whose keys are new before their
            // Visible is changed.
            foreach (UsItemKeyList x in this.Controls.OfType<UsItemKeyList>().ToList().FindAll(x => x.CurrentKey.isNew))
            {
                x.Visible = !x.CurrentKey.IsDelete();
                x.Invalidate();
            }
            SetVisibleNoItems();
        }

        /// <summary>
        /// Обновить элементы по серийному номеру
        /// </summary>
        /// <param name="serialNumber"></param>
        public void UpdateItemsBySerialNumber(Byte[] serialNumber)
        {
            foreach (UsItemKeyList x in this.Controls.OfType<UsItemKeyList>())
            {
                // Only matching items are redrawn; the empty-list label and ChangeSelectItem are
                // left untouched.
                if (ArrayOperation.CompareTwoArray(x.CurrentKey.SerNumber, serialNumber))
                    x.ReDrawItem();
            }
        }

        /// <summary>
        /// Отображение всех новых
        /// </summary>
        public void VisibleIsNew()
        {
            foreach (UsItemKeyList x in this.Controls.OfType<UsItemKeyList>())
            {
                if (x.CurrentKey.isNew)
                {
                    // New keys are also switched into edit mode; all other items are hidden
                    // through VisibleItem.
                    x.EditControl();
                    x.VisibleItem = true;
                }
                else x.VisibleItem = false;
                x.ReDrawItem();
            }
            SetVisibleNoItems();
            if (ChangeSelectItem != null) ChangeSelectItem();
        }

        /// <summary>
        /// Активация элемента по идентификатору
        /// </summary>
        /// <param name="Identificator"></param>
        public void ActivationItemsByIdentificator(Byte[] Identificator)
        {
            foreach (UsItemKeyList x in this.Controls.OfType<UsItemKeyList>())
            {
                // The selection is replaced. Every item is deselected, then every item whose
                // SerNumber matches is selected, so several items can end up selected.
                x.DeActivateItem();
                if (ArrayOperation.CompareTwoArray(x.CurrentKey.SerNumber, Identificator)) x.ActivateItem();
            }
            SetVisibleNoItems();
            if (ChangeSelectItem != null) ChangeSelectItem();
        }

        /// <summary>
        /// Активация элемента по идентификатору
        /// </summary>
        public Key ActivationItemsByIdentificator(string Identificator)
        {
            Key key = null;

            foreach (UsItemKeyList x in this.Controls.OfType<UsItemKeyList>())
            {
                // Every item is deselected; only the first Identificator match is selected and
                // shown.
                x.DeActivateItem();
                if (key == null && x.CurrentKey.Identificator == Identificator)
                {
                    x.ActivateItem();
                    x.VisibleItem = true;
                    x.ReDrawItem();
                    key = x.CurrentKey;
                }
            }
            SetVisibleNoItems();
            if (ChangeSelectItem != null) ChangeSelectItem();

            // Null when no item matched.
            return key;
        }

        /// <summary>
        /// Получить ключ по идентификатору
        /// </summary>
        /// <param name="Identificator"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public Key GetKeyByIdentificator(Byte[] Identificator, int type)
        {
            // Returns the first item whose key accepts Identificator under the given type, or null
            // when none does.
            UsItemKeyList item = this.Controls.OfType<UsItemKeyList>().FirstOrDefault(x => x.CurrentKey.CompareIdentif(Identificator, type));
            if (item != null) return item.CurrentKey;
            else return null;
        }

        /// <summary>
        /// Активация элемента по номеру ключа
        /// </summary>
        /// <param name="number"></param>
        public void ActivationItemsByNumber(int number)
        {
            foreach (UsItemKeyList x in this.Controls.OfType<UsItemKeyList>())
            {
                // Replaces the selection with every item whose NumberKey equals number.
                x.DeActivateItem();
                if (x.CurrentKey.NumberKey == number) x.ActivateItem();
            }
            SetVisibleNoItems();
            if (ChangeSelectItem != null) ChangeSelectItem();
        }

        /// <summary>
        /// Активация всех элементов
        /// </summary>
        public void ActivationItemsFirst()
        {
            // Every item is selected, as in SelectAll, and the empty-list label is refreshed as
            // well.
            foreach (UsItemKeyList x in this.Controls.OfType<UsItemKeyList>())
            {
                x.ActivateItem();
            }
            SetVisibleNoItems();
            if (ChangeSelectItem != null) ChangeSelectItem();
        }

        /// <summary>
        /// Активация элемента по маске
        /// </summary>
        /// <param name="mask"></param>
        public void ActivationItemsMask(Byte[] mask)
        {
            foreach (UsItemKeyList x in this.Controls.OfType<UsItemKeyList>())
            {
                // Only the selection changes here; VisibleItem is left as it is.
                if (x.CurrentKey.IsZoneToKey(mask))
                {
                    x.ActivateItem();
                }
                else
                {
                    x.DeActivateItem();
                }
            }
            SetVisibleNoItems();
            if (ChangeSelectItem != null) ChangeSelectItem();
        }

        /// <summary>
        /// Отображение всех элементов по идентификатору
        /// </summary>
        /// <param name="Identificator"></param>
        public void VisibliItemsByIdentificator(Byte[] Identificator)
        {
            foreach (UsItemKeyList x in this.Controls.OfType<UsItemKeyList>())
            {
                // Additive: matching items are shown, and non-matching ones keep whatever
                // VisibleItem they already had.
                if (ArrayOperation.CompareTwoArray(x.CurrentKey.SerNumber, Identificator)) x.VisibleItem = true;
            }
            SetVisibleNoItems();
            if (ChangeSelectItem != null) ChangeSelectItem();
        }

        /// <summary>
        /// Отображаем только кнопочки по маске
        /// </summary>
        /// <param name="mask"></param>
        public void VisibliOnlyMaskZone(Byte[] mask)
        {
            foreach (UsItemKeyList x in this.Controls.OfType<UsItemKeyList>())
            {
                // Each item's VisibleItem is overwritten from the zone test, and the item is
                // redrawn after the flag is set.
                if (x.CurrentKey.IsZoneToKey(mask))
                {
                    x.VisibleItem = true;
                }
                else
                {
                    x.VisibleItem = false;
                }
                x.ReDrawItem();
            }
            SetVisibleNoItems();
            if (ChangeSelectItem != null) ChangeSelectItem();
        }

        /// <summary>
        /// Отображаем только кнопочки по зоне
        /// </summary>
        /// <param name="number"></param>
        public void VisibliOnlyNumberZone(int number)
        {
            foreach (UsItemKeyList x in this.Controls.OfType<UsItemKeyList>())
            {
                // Same as VisibliOnlyMaskZone, but the zone is given by number instead of a mask.
                if (x.CurrentKey.IsZoneToKey(number))
                {
                    x.VisibleItem = true;
                }
                else
                {
                    x.VisibleItem = false;
                }
                x.ReDrawItem();
            }
            SetVisibleNoItems();
            if (ChangeSelectItem != null) ChangeSelectItem();
        }

        /// <summary>
        /// Отображаем только кнопочки выбранные
        /// </summary>
        public void VisibliOnlySelect()
        {
            foreach (UsItemKeyList x in this.Controls.OfType<UsItemKeyList>())
            {
                // Shows only the current selection and hides the rest.
                if (x.Select)
                {
                    x.VisibleItem = true;
                }
                else
                {
                    x.VisibleItem = false;
                }
                x.ReDrawItem();
            }
            SetVisibleNoItems();
            if (ChangeSelectItem != null) ChangeSelectItem();
        }


        /// <summary>
        /// Отобразить все айтемы
        /// </summary>
        public void VisibliAll()
        {
            foreach (UsItemKeyList x in this.Controls.OfType<UsItemKeyList>())
            {
                x.VisibleItem = true;
                x.ReDrawItem();
            }
            SetVisibleNoItems();
            if (ChangeSelectItem != null) ChangeSelectItem();
        }

        /// <summary>
        /// Скрыть все айтемы
        /// </summary>
        public void HideAll()
        {
            foreach (UsItemKeyList x in this.Controls.OfType<UsItemKeyList>())
            {
                // labNoItems is driven by Visible, not VisibleItem, so whether it appears here
                // depends on how ReDrawItem treats VisibleItem.
                x.VisibleItem = false;
                x.ReDrawItem();
            }
            SetVisibleNoItems();
            if (ChangeSelectItem != null) ChangeSelectItem();
        }

        /// <summary>
        /// Установить фокус на необходимый элемент
        /// </summary>
        /// <param name="Identificator"></param>
        public void SetFocusItem(string Identificator)
        {
            int num = 0;
            // DeSelectAll raises ChangeSelectItem here, before the matches are selected; no
            // further event is raised afterwards.
            DeSelectAll();
            int numItems = Controls.OfType<UsItemKeyList>().Count();

            foreach (UsItemKeyList x in this.Controls.OfType<UsItemKeyList>())
            {
                if (x.CurrentKey.Identificator == Identificator)
                {
                    // num counts items in Controls order, which is the reverse of screen order.
                    // For 10 items and a match at num 3, the position becomes (10 − 3 − 1) × item
                    // height, or 6 × height. Every match is selected, and the last match sets the
                    // scroll position.
                    this.AutoScrollPosition = new Point(0, (numItems - num - 1) * x.Height);
                    x.ActivateItem();
                }
                num++;
            }
        }
    }
}
