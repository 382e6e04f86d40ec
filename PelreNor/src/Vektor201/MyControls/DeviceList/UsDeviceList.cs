/*
 * Hosts one UsItemDeviceList child per RDevice, stacked top to bottom, and drives selection,
 * visibility filters and redraws across them. DrawForm rebuilds the children from a list and has
 * to run before the other methods have anything to act on. Every other method walks
 * Controls.OfType<UsItemDeviceList>() and reads or sets each item's Select, isHide and
 * CurrentDevice. A mouse press on an item changes the selection; in edit mode it first starts a
 * drag of the selected items. Most methods that change selection or filtering end by updating the
 * empty-list label and raising ChangeSelectItem, so listeners can read the selection again.
 */
using libObjects;

using LibrarySYRETIA.Classes;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Vektor201.MyControls.DeviceList
{
    public partial class UsDeviceList : UserControl
    {
        //==========================================================================================
        //                my event

        public delegate void ClickFonD(UsDeviceList sender);
        /// <summary>
        /// Raised when the control's own background is clicked, not an item.
        /// </summary>
        public event ClickFonD ClickFon; 

        public delegate void ClickItemD(UsItemDeviceList sender);
        /// <summary>
        /// Raised from Item_MouseDown after the pressed item's selection has been toggled, with
        /// that item as sender; the item's own ClickItem event is not subscribed by this list.
        /// </summary>
        public event ClickItemD ClickItem;

        public delegate void ChangeSelectItemD();
        /// <summary>
        /// Raised after selection or visibility changes and carries no data, so handlers read the
        /// state back through the GetSelect and GetVisible methods.
        /// </summary>
        public event ChangeSelectItemD ChangeSelectItem;


        //              description properties
        // ==========================================================================================

        /// <summary>   Gets or sets the is edit. </summary> <value> The is edit. </value>
        public bool IsEdit { get; set; } = false;

        /// <summary>   Gets or sets a list of devices. </summary> <value> A list of devices. </value>
        public List<RDevice> ListDevice { get; set; }

        /// <summary>   Gets or sets the multi selection. </summary> <value> The multi selection. </value>
        public bool MultiSelect { get; set; }

        // ==========================================================================================
        //                              Class Decaration

        /// <summary>
        /// Class for show the device list in program
        /// </summary>
        public UsDeviceList()
        {
            InitializeComponent();
            

        }


        /// <summary>   Us device list click. </summary> <param name="sender"> Source of the event. </param>
        /// <param name="e">      Event information. </param>
        private void UsDeviceList_Click(object sender, EventArgs e)
        {
            ClickFon?.Invoke(this);
        }

        /// <summary>   Draw form. </summary> <param name="listDevice"> List of devices. </param>
        public void DrawForm(List<RDevice> listDevice)
        {
            // The property is assigned before the null check, so a null argument leaves ListDevice
            // null as well as throwing.
            ListDevice = listDevice;

            if (ListDevice == null)
            {
                throw new Exception("Список устройств == null");
            }

            // Walks backwards so that a removal does not shift indices still to be visited; only
            // device items are disposed, which removes them, so labNoItems stays.
            for (int index = Controls.Count - 1; index >= 0; index--)
            {
                if (Controls[index] is UsItemDeviceList) Controls[index].Dispose();
            }

            // Items are added in reverse with Dock Top. WinForms docks the last-added child at the
            // top edge first, so ListDevice[0] ends up at the top of the list.
            for (int i = ListDevice.Count - 1; i >= 0; i--)
            {
                UsItemDeviceList item = new UsItemDeviceList(ListDevice[i])
                {
                    AllowDrop = true
                };

                // MouseDown, not Click, drives selection and dragging.
                item.MouseDown += Item_MouseDown;
                item.MouseLeave += Item_MouseLeave;
                item.Dock = DockStyle.Top;
                // Each item gets a fresh flag, which is also handed to StaticData.AddListLoad; the
                // item's paint handler sets it to true once the item has painted or hidden itself.
                item.flagLoad = new MyBool();
                StaticData.AddListLoad(item.flagLoad);
                Controls.Add(item);
                // Paints at once, so the flag gets set and hidden or deleted devices are hidden
                // straight away.
                item.ReDrawItem();
            }

            SetVisibleNoItems();
            // Raised even though every new item starts unselected, so listeners see the cleared
            // selection.
            ChangeSelectItem?.Invoke();
        }

        /// <summary>   Item mouse leave. </summary> <param name="sender"> Source of the event. </param>
        /// <param name="e">      Event information. </param>
        private void Item_MouseLeave(object sender, EventArgs e)
        {
            

        }

        /// <summary>   Item mouse down. </summary> <param name="sender"> Source of the event. </param>
        /// <param name="e">      Event information. </param>
        private void Item_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            
            

            // drag and drop label
            if (IsEdit) 
                ((UsItemDeviceList)sender).DoDragDrop(GetSelectItemAll(), System.Windows.Forms.DragDropEffects.Move);

            // Если не нажат Ctrl, сбросить всех других выделенных
            if (System.Windows.Forms.Control.ModifierKeys != Keys.Control) DeSelectAll();

            // выделим текущий по умолчанию          
            // проверка если элемент уже выделен и нажат повторно           



            if(((UsItemDeviceList)sender).Select == true)
            {
                ((UsItemDeviceList)sender).DeActivateItem();
            }
            else
            {
                ((UsItemDeviceList)sender).ActivateItem();
            }

            //проверка вызова события на нажатие 
            ClickItem?.Invoke((UsItemDeviceList)sender);
            // Raised after ClickItem. By this point several things have already run. In edit mode,
            // DoDragDrop has run its modal drag loop, carrying the items that were selected before
            // the press. Unless exactly Ctrl was held, DeSelectAll has cleared every item and
            // raised this event once already, so the pressed item always ends up selected. With
            // Ctrl held, the press toggles the item. Example: A is selected and Ctrl-press on A
            // deselects it, while a plain press on A selects it again.
            ChangeSelectItem?.Invoke();




            
           

        }




        /// <summary>   Edit to select. </summary>
        public void EditToSelect()
        {
            // Shows the description editor only on selected items; each of them then ignores its
            // own clicks until NoEditToSelect runs.
            foreach (var item in Controls.OfType<UsItemDeviceList>())
            {
                if (item.Select == true)
                {
                    item.EditControl();
                }
            }
        }

        /// <summary>   No edit to select. </summary>
        public void NoEditToSelect()
        {
            foreach (var item in Controls.OfType<UsItemDeviceList>())
            {           
                 // Closes the editor on every item, selected or not, and restores click handling.
                 // It does not write the text back; only SaveData does that.
                 item.NoEditControl();
            }
        }

        #region all
        /// <summary>   Sets visible no items. </summary>
        private void SetVisibleNoItems()
        {
            // Counts items by isHide, not by Visible. An item hidden only because its device is
            // deleted therefore still counts as shown and keeps the label hidden.
            if (Controls.OfType<UsItemDeviceList>().ToList().Where(x => x.isHide == false).ToList().Count == 0) labNoItems.Visible = true;
            else labNoItems.Visible = false;
        }

        // ============================================================================================s


        //                  BOOL FUNCTION
        /// <summary>   Activates this object. </summary>
        public void Activate()
        {
            // Only the background colour marks the whole list as active; item selection is not
            // touched.
            BackColor = StaticData.ColorsProgramm.ActivationContent;
        }

        /// <summary>   De activate. </summary>
        public void DeActivate()
        {
            BackColor = StaticData.ColorsProgramm.DeActivationContent;
            Invalidate();
        }

        /// <summary>   De select all. </summary>
        public void DeSelectAll()
        {
            // Clears Select on every item, hidden ones included, and each item repaints through
            // Invalidate.
            foreach (var item in Controls.OfType<UsItemDeviceList>())
            {
                item.DeActivateItem();
            }

            ChangeSelectItem?.Invoke();

        }

        /// <summary>   Ises equal zone. </summary> <returns>   True if it succeeds, false if it fails. </returns>
        public bool IsEqualZone()
        {

            // Collects the devices of all selected items, hidden or not.
            List<RDevice> devices = Controls.OfType<UsItemDeviceList>().Where(x => x.Select == true).Select(x => x.CurrentDevice).ToList();
            // An empty selection counts as a single zone.
            if (devices.Count == 0) return true;
            // True when every selected device has the first one's zone. Example: zones 3, 3, 5
            // give 2 matches against a count of 3, so the result is false.
            return devices.FindAll(x => x.NumberZone() == devices[0].NumberZone()).Count == devices.Count;
        }






        // =====================================
        //        get item

        /// <summary>   Gets select item first. </summary> <returns>   The select item first. </returns>
        public UsItemDeviceList GetSelectItemFirst()
        {
            // Returns the first selected item in Controls order, or null when nothing is selected.
            return Controls.OfType<UsItemDeviceList>().FirstOrDefault(x => x.Select == true);
        }

        /// <summary>   Gets select item. </summary> <returns>   The select item. </returns>
        public UsItemDeviceList GetSelectItem()
        {
            // Same query and result as GetSelectItemFirst.
            return Controls.OfType<UsItemDeviceList>().FirstOrDefault(x => x.Select == true);
        }

        /// <summary>   Gets select item all. </summary> <returns>   The select item all. </returns>
        public List<UsItemDeviceList> GetSelectItemAll()
        {
            // Includes hidden items; this is the list handed to DoDragDrop in edit mode.
            return Controls.OfType<UsItemDeviceList>().Where(x => x.Select == true).ToList();
        }

        /// <summary>   Gets select and visible item all. </summary> <returns>   The select and visible item all. </returns>
        public List<UsItemDeviceList> GetSelectAndVisibleItemAll()
        {
            // Selected items that the isHide filter still shows.
            return Controls.OfType<UsItemDeviceList>().Where(x => x.Select == true && x.isHide == false).ToList();
        }

        /// <summary>   Gets visible items. </summary> <returns>   The visible items. </returns>
        public List<UsItemDeviceList> GetVisibleItems()
        {
            return Controls.OfType<UsItemDeviceList>().Where(x => x.isHide == false).ToList();
        }

        /// <summary>   Gets visible items devices. </summary> <returns>   The visible items devices. </returns>
        public List<RDevice> GetVisibleItemsDevices()
        {
            // The order follows the Controls collection, which is the reverse of the ListDevice
            // order that DrawForm received.
            List<UsItemDeviceList> items = Controls.OfType<UsItemDeviceList>().Where(x => x.isHide == false).ToList();
            List<RDevice> res = new List<RDevice>();
            foreach (var item in items)
            {
                res.Add(item.CurrentDevice);
            }
            return res;
        }



        // =====================================
        //        update description




        /// <summary>   Updates the all items described by isNow. </summary> <param name="isNow"> true to is now. </param>
        public void UpdateAllItems(bool isNow)
        {
            // Visits only items whose isNew equals isNow and shows or hides them by deletion state
            // through Visible, leaving isHide unchanged.
            foreach (var item in Controls.OfType<UsItemDeviceList>().Where(x => x.CurrentDevice.isNew == isNow))
            {
                item.Visible = !item.CurrentDevice.IsDelete();
                              
                item.Invalidate();
            }
            SetVisibleNoItems();
        }

        /// <summary>   Updates the only new described by isNow. </summary> <param name="isNow"> true to is now. </param>
        public void UpdateOnlyNew(bool isNow)
        {
            // Picks the items whose device has isNew set to true, whatever isNow is. The list is
            // copied first, and each item is then shown unless its device is deleted.
            foreach (var item in Controls.OfType<UsItemDeviceList>().ToList().FindAll(x => x.CurrentDevice.isNew == true))
            {
                item.Visible = !item.CurrentDevice.IsDelete();
                item.Invalidate();
            }

            SetVisibleNoItems();
        }

        /// <summary>   Updates all new items described by isNow. </summary> <param name="isNow"> true to is now. </param>
        public void UpdateAllNewItems(bool isNow)
        {
            // Same filter and effect as UpdateAllItems.
            foreach (var item in Controls.OfType<UsItemDeviceList>().Where(x => x.CurrentDevice.isNew == isNow))
            {
                item.Visible = !item.CurrentDevice.IsDelete();
                item.Invalidate();
            }
            SetVisibleNoItems();
        }

        /// <summary>   Updates the items by serial number. </summary> <param name="serialNumber"> The serial
        ///                         number. </param>
        public void UpdateItemsBySerialNumber(byte[] serialNumber)
        {
            foreach (var item in Controls.OfType<UsItemDeviceList>())
            {
                // Only matching items are repainted. The repaint reads the device's number, type,
                // zone and name again and reapplies the hide and delete state.
                if (ArrayOperation.CompareTwoArray(item.CurrentDevice.SerNumber, serialNumber))
                {
                    item.ReDrawItem();
                }
            }
        }

        /// <summary>   Updates the flag new all items described by flag. </summary> <param name="flag"> true to
        ///                         flag. </param>
        public void UpdateFlagNewAllItems(bool flag)
        {
            foreach (var item in Controls.OfType<UsItemDeviceList>())
            {
                // Sets isNew on every device without repainting; filters that read isNew see the
                // change on their next call.
                item.CurrentDevice.isNew = flag;
            }
        }

        // ===============================================================================================

        //             work with activation 



        /// <summary>   Selects the identificator items. </summary> <param name="identificator"> The identificator. </param>
        /// <param name="isFind">      true if this  is found identificator. </param> <returns>   Null if it fails,
        ///                         else the device of the found item. </returns>
        public RDevice SelectIdentificatorItems(byte[] identificator, bool isFind = false) //  if find new device 
        {
            // Returns the device of the first item whose identifier matches, or null; selection
            // and visibility are not changed.
            UsItemDeviceList item = Controls.OfType<UsItemDeviceList>().FirstOrDefault(x => x.CurrentDevice.CompareIdentif(identificator) == true);
            if (item != null)
            {
                return item.CurrentDevice;
            }
            return null;
        }

        /// <summary>   Activation items by serial number. </summary> <param name="serialNumber"> The serial
        ///                         number. </param>
        public void ActivationItemsBySerialNumber(byte[] serialNumber)
        {
            foreach (var item in Controls.OfType<UsItemDeviceList>())
            {
                // Each item is deselected before its own comparison. The result is exactly the
                // items whose serial number matches, and there may be several.
                item.DeActivateItem();
                if (ArrayOperation.CompareTwoArray(item.CurrentDevice.SerNumber, serialNumber))
                {
                    item.ActivateItem();
                }
            }

            SetVisibleNoItems();
            ChangeSelectItem?.Invoke();
        }

        /// <summary>
        /// Shows only the items whose device is new and hides the rest by setting isHide only. No
        /// repaint is requested, so the items change when their paint handler next runs.
        /// </summary>
        public void VisibleIsNew()
        {
            WriteLog.ConsoleWriteLine("VisibleIsNew()", true);
            foreach (var item in Controls.OfType<UsItemDeviceList>())
            {
                if (item.CurrentDevice.isNew == true)
                {
                    item.isHide = false;
                }
                else
                {
                    item.isHide = true;
                }
            }

            SetVisibleNoItems();
            ChangeSelectItem?.Invoke();
        }



        /// <summary>   Activation items bynumber. </summary> <param name="number"> Number of devices. </param>
        public void ActivationItemsByNumber(int number)
        {
            // Selects exactly the items whose device Number equals number, after clearing all
            // others.
            foreach (var item in Controls.OfType<UsItemDeviceList>())
            {
                item.DeActivateItem();
                if (item.CurrentDevice.Number == number)
                {
                    item.ActivateItem();
                }
            }

            SetVisibleNoItems();
            ChangeSelectItem?.Invoke();

        }

        /// <summary>   Activation items first. </summary>
        public void ActivationItemsFirst()
        {
            // Selects every item, hidden ones included, without filtering.
            foreach (var item in Controls.OfType<UsItemDeviceList>())
            {
                item.ActivateItem();
            }

            SetVisibleNoItems();
            ChangeSelectItem?.Invoke();
        }

        /// <summary>   Activation items mask. </summary> <param name="mask"> The mask. </param>
        public void ActivationItemsMask(byte[] mask)
        {
            // Adds the items whose zone bit is set in mask to the current selection; nothing is
            // deselected first.
            foreach (var item in Controls.OfType<UsItemDeviceList>())
            {
                // Zone numbers start at 1 and map to byte (zone-1)/8 at offset (zone-1) mod 8.
                // Example: zone 11 gives n = 10/8 = 1 and n1 = 10 - 8 = 2, so byte 1 at offset 2.
                // A zone beyond the end of mask throws IndexOutOfRangeException.
                var n = (item.CurrentDevice.NumberZone() - 1) / 8;
                var n1 = (item.CurrentDevice.NumberZone() - 1) - n * 8;
                if (BitOperation.GetValueFromByte(mask[n], n1, 1) == 1)
                {
                    item.ActivateItem();
                    // The repaint applies the item's current isHide and deletion state along with
                    // the selection colours.
                    item.ReDrawItem();
                }
            }

            SetVisibleNoItems();
            ChangeSelectItem?.Invoke();

        }

        /// <summary>   Visibli items by serial number. </summary> <param name="serialNumber"> The serial
        ///                         number. </param>
        public void VisibliItemsBySerialNumber(byte[] serialNumber)
        {
            // Un-hides the matching items only and repaints them, which shows them again. Other
            // items keep their isHide value.
            foreach (var item in Controls.OfType<UsItemDeviceList>())
            {
                if (ArrayOperation.CompareTwoArray(item.CurrentDevice.SerNumber, serialNumber))
                {
                    item.isHide = false;
                    item.ReDrawItem();
                }
            }

            SetVisibleNoItems();
            ChangeSelectItem?.Invoke();
        }

        /// <summary>   Visibli only mask zone. </summary> <param name="mask"> The mask. </param>
        public void VisibliOnlyMaskZone(byte[] mask)
        {
            // Uses the same zone-to-bit mapping as ActivationItemsMask but sets isHide instead of
            // Select, so items outside the mask are hidden.
            foreach (var item in Controls.OfType<UsItemDeviceList>())
            {
                var n = (item.CurrentDevice.NumberZone() - 1) / 8;
                var n1 = (item.CurrentDevice.NumberZone() - 1) - n * 8;

                if (BitOperation.GetValueFromByte(mask[n], n1, 1) == 1)
                {
                    item.isHide = false;
                }
                else
                {
                    item.isHide = true;
                }

                // The repaint is what actually calls Hide or Show for the new isHide value.
                item.ReDrawItem();
            }

            SetVisibleNoItems();
            ChangeSelectItem?.Invoke();
        }

        /// <summary>   Visibli only number zone. </summary> <param name="number"> Number of devices. </param>
        public void VisibliOnlyNumberZone(int number)
        {
            foreach (var item in Controls.OfType<UsItemDeviceList>())
            {
                // Compares the device Number, not its NumberZone.
                if (item.CurrentDevice.Number == number)
                {
                    item.isHide = false;
                }
                else
                {
                    item.isHide = true;
                }
                item.ReDrawItem();
            }

            SetVisibleNoItems();
            ChangeSelectItem?.Invoke();
        }

        /// <summary>   Visibli only select. </summary>
        public void VisibliOnlySelect()
        {
            foreach (var item in Controls.OfType<UsItemDeviceList>())
            {
                // Hides every unselected item and keeps the selection itself.
                if (item.Select == true)
                {
                    item.isHide = false;
                }
                else
                {
                    item.isHide = true;
                }

                item.ReDrawItem();
            }

            SetVisibleNoItems();
            ChangeSelectItem?.Invoke();
        }

        /// <summary>   Visibli all. </summary>
        public void VisibliAll()
        {
            foreach (var item in Controls.OfType<UsItemDeviceList>())
            {
                // Deleted devices are skipped and keep whatever isHide and visibility they had.
                if (item.CurrentDevice.IsDelete() == false)
                {
                    item.isHide = false;
                    
                    item.ReDrawItem();
                }
            }

            SetVisibleNoItems();
            ChangeSelectItem?.Invoke();
        }


        /// <summary>   Hide all. </summary>
        public void HideAll()
        {
            // Hides everything and updates the empty label but does not raise ChangeSelectItem.
            foreach (var item in Controls.OfType<UsItemDeviceList>())
            {
                item.isHide = true;                
                item.ReDrawItem();
            }

            SetVisibleNoItems();
        }


        // =====================================
        //        isChange

        /// <summary>   Sets select item is change. </summary>
        public void SetSelectItemIsChange()
        {
            // Marks the devices of all selected items, hidden or not, as changed; nothing is
            // repainted.
            foreach (var item in Controls.OfType<UsItemDeviceList>().Where(x => x.Select == true).ToList())
            {
                item.CurrentDevice.isChange = true;
            }
        }

        /// <summary>   Sets the focus item. </summary> <param name="serNumber"> The ser number. </param>
        public void SetFocusItem(byte[] serNumber)
        {
            int n = 0;
            // DeSelectAll runs first, so after the loop only the matching items are selected.
            DeSelectAll();

            // count is the number of items and does not include labNoItems.
            var count = Controls.OfType<UsItemDeviceList>().Count();

            foreach (var item in Controls.OfType<UsItemDeviceList>())
            {
                if (ArrayOperation.CompareTwoArray(item.CurrentDevice.SerNumber, serNumber))
                {
                    // n is the item's index among items in Controls order. Example: with 10 items
                    // 61 pixels high and a match at n = 7, the scroll position is (10 - 7 - 1) *
                    // 61 = 122.
                    this.AutoScrollPosition = new Point(0, (count - n - 1) * item.Height);
                    item.ActivateItem();

                }

                n++;
            }





        }





        #endregion






    }
}
