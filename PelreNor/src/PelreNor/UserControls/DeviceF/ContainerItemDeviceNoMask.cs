/*
 * Hosts one row control per radio device, plus an add row that is shown only in service mode. Row
 * clicks and delete requests become selection changes, events for the owner and deletion packets
 * over USB. DrawForm rebuilds all children from the device list, and the other methods walk
 * Controls and act on ItemDeviceNoMask rows by device Number. Deletion marks the device, hides its
 * row and queues a bit-mask packet in which each deleted device number sets one bit. numberZone
 * remembers the last zone given to FilterToZone so that a bulk delete can apply it again.
 */
using PelreNor.UserControls.DeviceF.DeviceFNoMask;
using libObjects;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LibrarySYRETIA.Classes;
using Vektor201.MyControls.DeviceList;

namespace PelreNor.UserControls.DeviceF
{
    public partial class ContainerItemDeviceNoMask : UserControl
    {
        #region классы
        #endregion

        #region Динамические переменные
        /// <summary>
        /// Setting this pushes the value to every existing row at once; rows built later by
        /// DrawForm copy it when they are created.
        /// </summary>
        public bool EnabledControld { 
            get {
                return enableControld;
            }
            set {
                enableControld = value;
                UpdateItemEnabled();
            }
        }

        private List<RDevice> devices;
        private int mergeBlock = 5;
        private Point pointStart;
        private int heightBlock;
        private bool enableControld;
        private int numberZone = 1;
        private int blinkCounter;

        #endregion

        #region События, Делегаты
        /// <summary>
        /// ClickItem reports the selected device, or null when the selection is cleared by a click,
        /// an apply or a delete.
        /// </summary>
        public event ClickItemD ClickItem;
        public delegate void ClickItemD(RDevice device);

        public event DeleteItemD DeleteItem;
        public delegate void DeleteItemD(RDevice device);

        /// <summary>
        /// ClickItemAll passes on a row's all-click, or null when the container background is
        /// clicked.
        /// </summary>
        public event ClickItemAllD ClickItemAll;
        public delegate void ClickItemAllD(RDevice device);

        public event CancelButtonAddD CancelButtonAdd;
        public delegate void CancelButtonAddD();

        #endregion

        public ContainerItemDeviceNoMask()
        {
            InitializeComponent();
        }

        private void ContainerItemDeviceNoMask_EnabledChanged(object sender, EventArgs e)
        {
            // Any change of Enabled hides the add row.
            ChangeVisibleItemAdd(false);
        }

        public void DrawForm(List<RDevice> _devices)
        {
            devices = _devices;
            while (this.Controls.Count > 0) this.Controls[0].Dispose();
            // Devices are added from the highest index down, with the add row last. WinForms puts
            // the last-added top-docked control at the top, so the add row sits above the devices,
            // which are listed in ascending order. The list must hold at least
            // StaticData.CountDevice devices.
            for (int i = StaticData.CountDevice-1; i >= -1; i--) {
                if (i == -1) {
                    ItemDeviceNoMaskAdd add = new ItemDeviceNoMaskAdd();
                    add.Dock = DockStyle.Top;
                    add.Visible = StaticData.Pribor.ModePribor==Pribor.EnModePribor.Service;
                    add.CancelButton += ItemAdd_CancelButton;
                    this.Controls.Add(add);
                    continue;
                }
                var it = new ItemDeviceNoMask(devices[i]);
                it.Dock = DockStyle.Top;
                it.EnableControl = EnabledControld;
                it.DrawForm(35);
                it.ClickItem += Item_ClickItem;
                it.ClickItemAll += Item_ClickItemAll;
                it.EditItem += Item_EditItem;
                it.ApplyItem += Item_ApplyItem;
                it.DelNoKeyItem += Item_DelNoKeyItem;
                this.Controls.Add(it);
                // Rows of devices already deleted are still created, but hidden.
                if (devices[i].IsDelete()) {
                    it.HideThis();
                }
            }
            // Ends by applying zone selection with -1 to every row.
            SelectMaskItems(-1);
        }

        public void UpdateForm()
        {
            foreach (Control c in Controls) {
                if (c is ItemDeviceNoMask) {
                    ItemDeviceNoMask item = (ItemDeviceNoMask)c;
                    if (!item.CurrentDevice.IsDelete()) {
                        item.ShowThis();
                    } else {
                        item.HideThis();
                    }
                }
            }
        }

        /// <summary>
        /// Hides the add row before notifying the owner, so a handler sees it already hidden.
        /// </summary>
        private void ItemAdd_CancelButton()
        {
            HideItemAdd();
            if (CancelButtonAdd != null) {
                CancelButtonAdd();
            }
        }

        public void ShowItemAdd()
        {
            ChangeVisibleItemAdd(true);
        }
        public void HideItemAdd()
        {
            ChangeVisibleItemAdd(false);
        }
        /// <summary>
        /// Reports the visibility of the first add row, or false when DrawForm has not built one.
        /// </summary>
        public bool isShowAddItem()
        {
            foreach (Control c in Controls) {
                if (c is ItemDeviceNoMaskAdd) {
                    return ((ItemDeviceNoMaskAdd)c).Visible;
                }
            }
            return false;
        }

        private void ChangeVisibleItemAdd(bool flag)
        {
            foreach (Control c in Controls) {
                if (c is ItemDeviceNoMaskAdd) {
                    ((ItemDeviceNoMaskAdd)c).Visible = flag;
                }
            }
        }

        private byte[] NumberDeviceToMaskArray(byte[] array, int numberDevice)
        {
            // Numbers start at 1: number 10 gives byte index (10-1)/8 = 1 and bit offset 9-8 = 1.
            // The array is changed in place and returned. A 9-byte mask only holds numbers 1 to
            // 72.
            int drob = (numberDevice - 1) / 8;
            int mod = (numberDevice - 1) - (drob * 8);
            array[drob] = BitOperation.SetValueToByte(array[drob], 1, mod);
            return array;
        }
        private void SendPacketMaskDeleteDevice(byte[] mask)
        {
            // The 22-byte payload is a fixed leading byte followed by the mask, so the mask may be
            // at most 21 bytes; the remaining bytes stay zero.
            byte[] array=new byte[22];
            array[0] = 71;
            Array.Copy(mask, 0, array, 1, mask.Length);
            // TestPacket is cleared before queueing. The two packets go in this order, the second
            // with a fixed two-byte payload.
            StaticData.Usb.TestPacket = false;
            StaticData.Usb.AddPacket(UsbHidSYRETIA.UsbPacket.EnTypePacket.AdminPasspordVisibleDevice, array, false);
            StaticData.Usb.AddPacket(UsbHidSYRETIA.UsbPacket.EnTypePacket.AdminPasspordVisibleDevice, new byte[] { 0X36, 0X03 }, false);

        }

        private void DeleteDevice(RDevice device)
        {
            // The device is marked deleted first, so the IsDelete checks in UpdateForm and
            // DrawForm keep its row hidden.
            device.Delete();
            foreach (Control c in Controls) {
                if (c is ItemDeviceNoMask) {
                    ItemDeviceNoMask it = c as ItemDeviceNoMask;
                    if (it.CurrentDevice.Number == device.Number) {
                        it.HideThis();
                    }
                }
            }
            // Clears the owner's selection, since the deleted device may have been the selected
            // one.
            if (ClickItem != null) {
                ClickItem(null);
            }
            StaticData.Events.WriteVisible("Zone");

            // Only this device's bit is set in the mask.
            byte [] mask = new byte[9];
            mask = NumberDeviceToMaskArray(mask, device.Number);
            SendPacketMaskDeleteDevice(mask);
        }

        public void DeleteAllVisibleDevice()
        {
            // Collects one bit per visible row into a single mask, so all deletions go in one
            // packet pair. It then applies the last zone filter again to refresh which rows show.
            byte[] mask = new byte[9];
            foreach (Control c in Controls) {
                if (c is ItemDeviceNoMask && ((ItemDeviceNoMask)c).Visible == true) {
                    ((ItemDeviceNoMask)c).CurrentDevice.Delete();
                    mask=NumberDeviceToMaskArray(mask, ((ItemDeviceNoMask)c).CurrentDevice.Number);
                }
            }
            SendPacketMaskDeleteDevice(mask);
            FilterToZone(numberZone);
        }

        private void Item_ClickItem(RDevice device)
        {
            // A click that leaves the row NoSelect deactivates every row and reports null.
            // Otherwise only that device stays active and is reported.
            if (device.State == RDevice.EnStateItemDeviceDisplay.NoSelect) {
                DeActivateAllItem(null);
                if (ClickItem != null) {
                    ClickItem(null);
                }
                return;
            } else {
                DeActivateAllItem(device);
                if (ClickItem != null) {
                    ClickItem(device);
                }
            }
        }
        private void Item_ClickItemAll(RDevice device)
        {
            if(ClickItemAll!=null){
                ClickItemAll(device);
            }
        }

        private void ContainerItemDeviceNoMask_Click(object sender, EventArgs e)
        {
            if (ClickItemAll != null) {
                ClickItemAll(null);
            }
        }

        private void Item_DelNoKeyItem(RDevice device)
        {
            // While this flag is set, deletion waits for confirmation in a dialog; once it is
            // cleared, devices are deleted at once.
            if (MessagePermission.DeleteDevice) {
                using (DialogForm.MessageBoxPermission m = new DialogForm.MessageBoxPermission()) {
                    m.DrawForm("Вы действительно хотите удалить радиоустройство? \n\n" +
                               "ВНИМАНИЕ!После удаления радиоканального устройства(РУ) необходимо записать новую конфигурацию в прибор" +
                               "(кнопка «Записать конфигурацию») и стереть память РУ.Для стирания памяти РУ, надо перевести РУ в сервисный режим" +
                               "(включить переключатель «СРВ» / установить перемычку «СРВ») и длительно, не менее 3 - х секунд, удерживать нажатой " +
                               "кнопку РУ, до начала мигания красным цветом индикатора РУ.После этого следует выйти из сервисного режима" +
                               "(выключить переключатель «СРВ» / снять перемычку «СРВ»)..");
                    if (m.ShowDialog() == DialogResult.OK) {
                        DeleteDevice(device);
                    }
                    // This is stored even when the dialog is cancelled: a true IsNoVisible turns
                    // confirmation off for later deletions.
                    MessagePermission.DeleteDevice = !m.IsNoVisible;
                }
            }else {
                DeleteDevice(device);
            }
        }
        private void Item_EditItem(RDevice device)
        {
        }
        private void Item_ApplyItem(RDevice device)
        {
            if (ClickItem != null) {
                ClickItem(null);
            }
            StaticData.Events.WriteVisible("Zone");
        }

        public void UpdateItem(RDevice device)
        {
            foreach (Control c in Controls) {
                // Matching is by device Number, so every row with that number is redrawn with the
                // same argument DrawForm uses when it builds rows.
                if (c is ItemDeviceNoMask && ((ItemDeviceNoMask)c).CurrentDevice.Number == device.Number) {
                    ((ItemDeviceNoMask)c).DrawForm(35);
                }
            }
        }

        public void UpdateItemEnabled()
        {
            foreach (Control c in Controls) {
                if (c is ItemDeviceNoMask) {
                    ((ItemDeviceNoMask)c).EnableControl = EnabledControld;
                    ((ItemDeviceNoMask)c).Invalidate();
                }
            }
        }

        public void FilterToZone(int zone)
        {
            numberZone = zone;
            foreach (Control c in Controls) {
                if (c is ItemDeviceNoMask) {
                    // Shows the rows of devices that IsZoneToDevice places in the zone and hides
                    // all others.
                    if (((ItemDeviceNoMask)c).CurrentDevice.IsZoneToDevice(zone)) {
                        ((ItemDeviceNoMask)c).ShowThis();
                    } else {
                        ((ItemDeviceNoMask)c).HideThis();
                    }
                }
            }
        }
        public void SelectMaskItems(int zone)
        {
            foreach (Control control in Controls) {
                if(control is ItemDeviceNoMask){
                    // Unlike FilterToZone, this changes activation rather than visibility.
                    if(((ItemDeviceNoMask)control).CurrentDevice.IsZoneToDevice(zone)){
                        ((ItemDeviceNoMask)control).Activation();
                    }else{
                        ((ItemDeviceNoMask)control).DeActivation();
                    }
                }
            }
        }
        public RDevice SelectIdentificatorItems(byte [] identificator,bool isFind=false)
        {
            // Searches only UsItemDeviceList children and returns the device of the first one
            // whose device matches the identifier, or null when none does.
            var it = Controls.OfType<UsItemDeviceList>().FirstOrDefault(x => x.CurrentDevice.CompareIdentif(identificator));
            if (it != null) { return it.CurrentDevice; }
            return null;
        }

        public void DeActivateAllItem(RDevice excludeDevice)
        {
            foreach (Control control in Controls) {
                if (control is ItemDeviceNoMask) {
                    // Passing null deactivates every row; otherwise only the row whose device
                    // Number matches the excluded device stays active.
                    if (excludeDevice != null && excludeDevice.Number == ((ItemDeviceNoMask)control).CurrentDevice.Number) {
                        ((ItemDeviceNoMask)control).Activation();
                    } else {
                        ((ItemDeviceNoMask)control).DeActivation();
                    }
                }
            }
        }
        public void BlinkFon()
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }
    }
}
