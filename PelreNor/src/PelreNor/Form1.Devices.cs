/*
 * The radio devices and keys pages of the main window. Each page holds a header block, the zone
 * grid and its list. A zone click chooses the zone and, unless the header shows all, shows only
 * that zone's rows. Edit opens the descriptions of the selected rows and takes the zone chosen in
 * the grid (for keys, the zones), or the tile the rows are dragged onto; delete empties the
 * selected slots; OK applies and marks the part for writing, cancel draws the page again. Add
 * needs a chosen zone and asks the panel, once a second until it answers or cancel, for the
 * device or key presented to it (command Define.TypeMessage.ADD_DEVICE or EnTypeBlock.AddKey;
 * reply: command, status 0 when something was presented, its data); the first empty slot takes
 * it where the add rules allow, and the list then shows the new rows with their description open.
 * In service mode the devices page lists the devices in ContainerItemDeviceNoMask, whose rows
 * have the panel delete them; the header's delete removes all rows shown.
 */
using libObjects;
using PelreNor.DialogForm;
using PelreNor.FormIntegrated;
using PelreNor.UserControls.DeviceF;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UsbHidSYRETIA;
using Vektor201.MyControls.DeviceList;
using Vektor201.MyControls.KeyList;
using Vektor201.MyControls.PanelZone;

namespace PelreNor
{
    public partial class Form1
    {
        private ContentBlock contentDevices;
        private UsPanelZone panelZoneDevices;
        private UsDeviceList deviceList;
        private ContainerItemDeviceNoMask deviceNoMask;

        private ContentBlock contentKeys;
        private UsPanelZone panelZoneKeys;
        private UsKeyList keyList;

        /// <summary>
        /// Commands of an add mode still waiting for the panel to be presented something, each with
        /// what takes the reply's data.
        /// </summary>
        private readonly Dictionary<byte, Action<byte[]>> waitPresented = new Dictionary<byte, Action<byte[]>>();

        private Timer timerAskPanel;

        private void BuildDevicesPages()
        {
            deviceList = new UsDeviceList { Dock = DockStyle.Fill, Name = "deviceList" };
            deviceNoMask = new ContainerItemDeviceNoMask { Dock = DockStyle.Fill, Name = "deviceNoMask" };
            panelZoneDevices = new UsPanelZone { Dock = DockStyle.Left, Name = "panelZoneDevices" };
            contentDevices = new ContentBlock { Dock = DockStyle.Top, Name = "contentDevices", TextCaption = StaticText.NameCaptionDevices, TypeBlock = ContentBlock.TypeBlocksInterfice.Device };
            tpDevices.Controls.AddRange(new Control[] { deviceList, deviceNoMask, panelZoneDevices, contentDevices });

            keyList = new UsKeyList { Dock = DockStyle.Fill, Name = "keyList" };
            panelZoneKeys = new UsPanelZone { Dock = DockStyle.Left, Name = "panelZoneKeys" };
            contentKeys = new ContentBlock { Dock = DockStyle.Top, Name = "contentKeys", TextCaption = StaticText.NameCaptionKeys, TypeBlock = ContentBlock.TypeBlocksInterfice.Key };
            tpKeys.Controls.AddRange(new Control[] { keyList, panelZoneKeys, contentKeys });

            panelZoneDevices.ClickItem += item =>
            {
                item.ActivationItem();
                if (!contentDevices.IsEditControl())
                    FilterDevices();
            };
            panelZoneDevices.DragDropOk += mask => ApplyDevices(StaticData.Pribor.Zones.FirstOrDefault(x => x.IsKueyToZone(mask)));
            contentDevices.ClickVisibleAll += (sender, view) => FilterDevices();
            deviceList.ChangeSelectItem += () =>
            {
                contentDevices.EnableButtonEdit = deviceList.GetSelectItem() != null;
                contentDevices.EnableButtonDel = deviceList.GetSelectItem() != null || deviceNoMask.EnabledControld;
            };
            contentDevices.ClickAddEvent += sender => StartAdd(contentDevices, StaticText.NameCaptionDevices, StaticText.PanelAddDevice, panelZoneDevices, (byte)Define.TypeMessage.ADD_DEVICE, TakeDevice);
            contentDevices.ClickMoveEvent += sender =>
            {
                StartEdit(contentDevices, StaticText.NameCaptionDevices, StaticText.ModeEdit, StaticText.PanelMoveDevice);
                deviceList.IsEdit = true;
                deviceList.EditToSelect();
                panelZoneDevices.DeActivationAll();
                if (deviceList.IsEqualZone())
                    panelZoneDevices.ActivationItemNumber(deviceList.GetSelectItem().CurrentDevice.NumberZone());
            };
            contentDevices.ClickDelEvent += sender =>
            {
                // With the service list on, the panel deletes every row shown.
                if (deviceNoMask.EnabledControld)
                    DeleteShownDevices();
                else
                    StartEdit(contentDevices, StaticText.NameCaptionDevices, StaticText.ModeDelete, StaticText.PanelDelDevice);
            };
            contentDevices.ClickOkEvent += sender => ApplyDevices(panelZoneDevices.GetSelectZone()?.CurrentZone);
            contentDevices.ClickCancelEvent += sender => DrawDevicesPage();

            panelZoneKeys.ClickItem += item =>
            {
                if (panelZoneKeys.MultySelect && item.Select)
                    item.DeActivationItem();
                else
                    item.ActivationItem();
                if (!contentKeys.IsEditControl())
                    FilterKeys();
            };
            panelZoneKeys.DragDropOk += ApplyKeys;
            contentKeys.ClickVisibleAll += (sender, view) => FilterKeys();
            keyList.ChangeSelectItem += () => contentKeys.EnableButtonEdit = contentKeys.EnableButtonDel = keyList.GetSelectItem() != null;
            contentKeys.ClickAddEvent += sender =>
            {
                StartAdd(contentKeys, StaticText.NameCaptionKeys, StaticText.PanelAddKey, panelZoneKeys, (byte)EnTypeBlock.AddKey, TakeKey);
                panelZoneKeys.MultySelect = contentKeys.IsEditControl();
            };
            contentKeys.ClickMoveEvent += sender =>
            {
                StartEdit(contentKeys, StaticText.NameCaptionKeys, StaticText.ModeEdit, StaticText.PanelMoveKey);
                keyList.IsEdit = true;
                keyList.EditToSelect();
                panelZoneKeys.MultySelect = true;
                panelZoneKeys.DeActivationAll();
                if (keyList.IsEqualZone())
                    panelZoneKeys.ActivationItemMask(keyList.GetSelectItem().CurrentKey.MaskZone);
            };
            contentKeys.ClickDelEvent += sender => StartEdit(contentKeys, StaticText.NameCaptionKeys, StaticText.ModeDelete, StaticText.PanelDelKey);
            contentKeys.ClickOkEvent += sender => ApplyKeys(panelZoneKeys.GetSelectMaskZone());
            contentKeys.ClickCancelEvent += sender => DrawKeysPage();

            timerAskPanel = new Timer { Interval = 1000 };
            timerAskPanel.Tick += (sender, e) =>
            {
                timerAskPanel.Stop();
                foreach (byte command in waitPresented.Keys)
                    AskPanel(command);
            };
            StaticData.Usb.ReceivePacket += Usb_ReceivePacketDevices;
            DrawAfterRead(() =>
            {
                DrawDevicesPage();
                deviceList.UpdateFlagNewAllItems(false);
                DrawKeysPage();
            });
            // The key list counts the rows it shows only while it is on screen.
            tabMain.SelectedIndexChanged += (sender, e) =>
            {
                if (tabMain.SelectedTab == tpKeys)
                    FilterKeys();
            };
            DrawDevicesPage();
            DrawKeysPage();
        }

        /// <summary>
        /// Leaves any edit and draws the page anew; in service mode with the service list.
        /// </summary>
        private void DrawDevicesPage()
        {
            bool service = StaticData.Pribor.ModePribor == Pribor.EnModePribor.Service;
            waitPresented.Remove((byte)Define.TypeMessage.ADD_DEVICE);
            contentDevices.VisibleButtonAdd = contentDevices.VisibleButtonMove = !service;
            EndEdit(contentDevices, StaticText.NameCaptionDevices);
            deviceList.IsEdit = false;
            deviceList.Visible = !service;
            deviceNoMask.Visible = service;
            deviceNoMask.EnabledControld = service;
            DrawZones(panelZoneDevices);
            deviceList.DrawForm(StaticData.Pribor.Devices);
            deviceNoMask.DrawForm(StaticData.Pribor.Devices);
            FilterDevices();
        }

        /// <summary>
        /// The panel keeps a key's text as its name (Key.SetName, GetName); the list shows and
        /// edits it as the description.
        /// </summary>
        private void DrawKeysPage()
        {
            waitPresented.Remove((byte)EnTypeBlock.AddKey);
            EndEdit(contentKeys, StaticText.NameCaptionKeys);
            keyList.IsEdit = false;
            DrawZones(panelZoneKeys);
            foreach (Key key in StaticData.Pribor.Keys)
                key.Description = key.Name;
            keyList.DrawForm(StaticData.Pribor.Keys);
            FilterKeys();
        }

        /// <summary>
        /// Draws the grid anew from the zones, one zone chosen: the first of those chosen before.
        /// </summary>
        private static void DrawZones(UsPanelZone zones)
        {
            byte[] mask = zones.GetSelectMaskZone();
            zones.MultySelect = false;
            zones.DrawForm(StaticData.Pribor.Zones);
            zones.ActivationItemMask(mask);
            zones.ActivationFirstSelect();
        }

        private void FilterDevices()
        {
            UsPanelZoneItem zone = panelZoneDevices.GetSelectZone();
            if (zone == null || contentDevices.SwitchView == ContentBlock.TypeSwitchViewList.All)
            {
                deviceList.VisibliAll();
                deviceNoMask.UpdateForm();
            }
            else
            {
                deviceList.VisibliOnlyMaskZone(panelZoneDevices.GetSelectMaskZone());
                deviceNoMask.FilterToZone(zone.CurrentZone.NummLine);
            }
        }

        private void FilterKeys()
        {
            if (panelZoneKeys.GetSelectZone() == null || contentKeys.SwitchView == ContentBlock.TypeSwitchViewList.All)
                keyList.VisibliAll();
            else
                keyList.VisibliOnlyMaskZone(panelZoneKeys.GetSelectMaskZone());
        }

        private static void StartEdit(ContentBlock block, string caption, string mode, string info)
        {
            block.EditControl();
            block.TextCaption = caption + " " + mode;
            block.TextInfo = info;
        }

        private static void EndEdit(ContentBlock block, string caption)
        {
            block.DeEditControl();
            block.TextCaption = caption;
        }

        /// <summary>
        /// Shows the texts, one a line; false when there are none.
        /// </summary>
        private static bool ShowErrors(IEnumerable<string> texts)
        {
            string text = string.Join("\n", texts.Where(x => x != "").Distinct());
            if (text == "")
                return false;
            MessageBox.Show(text, StaticData.NameProgramm);
            return true;
        }

        /// <summary>
        /// Applies the edit or delete of the selected rows: moving them to zone, when given, only
        /// where every one may join it. In add mode it keeps the new row's description.
        /// </summary>
        private void ApplyDevices(Zone zone)
        {
            ContentBlock.enTypeAction action = contentDevices.typeClickButton;
            List<UsItemDeviceList> items = deviceList.GetSelectItemAll();
            bool move = action == ContentBlock.enTypeAction.Move && zone != null;
            if (move && ShowErrors(items.SelectMany(x => RDevice.StaticDevice.GetErrorAddDevice(x.CurrentDevice, zone)).Select(x => RDevice.DeviceError.GetTextError(x.TypeError))))
                return;
            foreach (UsItemDeviceList item in items)
            {
                item.SaveData();
                if (move)
                {
                    Func.fillArrayByte(item.CurrentDevice.MaskZone, 0);
                    item.CurrentDevice.SetZoneToDevice(zone.NummLine, true);
                }
                if (action == ContentBlock.enTypeAction.Del)
                    item.CurrentDevice.Delete();
            }
            if (action != ContentBlock.enTypeAction.Add)
                StaticData.Events.WriteVisible("Zone");
            DrawDevicesPage();
        }

        /// <summary>
        /// Applies the edit or delete of the selected keys, or in add mode the new keys'
        /// descriptions; an edit gives them the zones of mask when it has any and the add rules
        /// allow them.
        /// </summary>
        private void ApplyKeys(byte[] mask)
        {
            ContentBlock.enTypeAction action = contentKeys.typeClickButton;
            List<UsItemKeyList> items = action == ContentBlock.enTypeAction.Add ? keyList.SelectItemsIsNew() : keyList.GetSelectItemAll();
            bool move = action == ContentBlock.enTypeAction.Move && mask.Any(x => x != 0);
            if (move && ShowErrors(items.SelectMany(x => Key.StaticKey.GetErrorAddKey(x.CurrentKey, mask)).Select(x => Key.KeyError.GetTextError(x.TypeError))))
                return;
            foreach (UsItemKeyList item in items)
            {
                item.SaveData();
                item.CurrentKey.Name = item.CurrentKey.Description;
                if (move)
                    item.CurrentKey.MaskZone = KeyMask(mask);
                if (action == ContentBlock.enTypeAction.Del)
                    item.CurrentKey.Delete();
            }
            if (action != ContentBlock.enTypeAction.Add)
                StaticData.Events.WriteVisible("Key");
            DrawKeysPage();
        }

        private static byte[] KeyMask(byte[] mask)
        {
            byte[] result = new byte[8];
            Array.Copy(mask, result, Math.Min(mask.Length, result.Length));
            return result;
        }

        /// <summary>
        /// Enters add mode and asks the panel, when a zone is chosen; take gets the reply's data.
        /// </summary>
        private void StartAdd(ContentBlock block, string caption, string info, UsPanelZone zones, byte command, Action<byte[]> take)
        {
            if (zones.GetSelectZone() == null)
            {
                block.DeEditControl();
                ShowErrors(new[] { RDevice.DeviceError.GetTextError(RDevice.DeviceError.enTypeDeviceError.NullZone) });
                return;
            }
            StartEdit(block, caption, StaticText.ModeAdd, info);
            waitPresented[command] = take;
            AskPanel(command);
        }

        private static void AskPanel(byte command)
        {
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Pribor, new[] { command }, false);
        }

        private void Usb_ReceivePacketDevices(UsbPacket request, UsbPacket reply)
        {
            if (!ReadPriborReply(request, reply, out byte command, out bool presented, out byte[] data))
                return;
            InvokeForm(() =>
            {
                Action<byte[]> take;
                if (!waitPresented.TryGetValue(command, out take))
                    return;
                if (!presented)
                {
                    timerAskPanel.Start();
                    return;
                }
                waitPresented.Remove(command);
                take(data);
            });
        }

        /// <summary>
        /// The device presented to the panel (code, serial, type) joins the chosen zone in the
        /// first empty slot, unless it is there already, no slot is empty or the zone forbids it.
        /// </summary>
        private void TakeDevice(byte[] data)
        {
            RDevice found = new RDevice(0) { KodeDevice = (RDevice.EnTypeDevice)data[0], TypeDevice = (RDevice.EnTypeDevice)data[5] };
            Array.Copy(data, 1, found.SerNumber, 0, found.SerNumber.Length);
            Zone zone = panelZoneDevices.GetSelectZone().CurrentZone;
            RDevice slot = RDevice.StaticDevice.FindEmptyDevice(StaticData.Pribor.Devices);
            List<RDevice.DeviceError> errors = new List<RDevice.DeviceError>();
            if (deviceList.SelectIdentificatorItems(found.SerNumber) != null)
                errors.Add(new RDevice.DeviceError(found, RDevice.DeviceError.enTypeDeviceError.RepeatSerNumber));
            else if (slot == null)
                errors.Add(new RDevice.DeviceError(found, RDevice.DeviceError.enTypeDeviceError.MaxCountRu));
            else
                errors = RDevice.StaticDevice.GetErrorAddDevice(found, zone);
            if (ShowErrors(errors.Select(x => RDevice.DeviceError.GetTextError(x.TypeError))))
            {
                DrawDevicesPage();
                return;
            }
            slot.KodeDevice = found.KodeDevice;
            slot.TypeDevice = found.TypeDevice;
            slot.SerNumber = found.SerNumber;
            slot.SetZoneToDevice(zone.NummLine, true);
            slot.isNew = true;
            StaticData.Events.WriteVisible("Zone");
            deviceList.DrawForm(StaticData.Pribor.Devices);
            deviceList.VisibleIsNew();
            deviceList.SetFocusItem(slot.SerNumber);
            deviceList.EditToSelect();
        }

        /// <summary>
        /// The key read by the panel (identifier, its type) takes the first empty slot with the
        /// chosen zones, unless it is there already, no slot is empty or the zones forbid it.
        /// </summary>
        private void TakeKey(byte[] data)
        {
            byte[] identificator = data.Take(7).ToArray();
            byte[] mask = panelZoneKeys.GetSelectMaskZone();
            Key known = keyList.GetKeyByIdentificator(identificator, data[7]);
            Key key = Key.StaticKey.FindEmptyKey(StaticData.Pribor.Keys);
            List<string> errors = new List<string>();
            if (known != null)
                errors.Add(RDevice.DeviceError.GetTextError(RDevice.DeviceError.enTypeDeviceError.RepeatSerNumber));
            else if (key == null)
                errors.Add(RDevice.DeviceError.GetTextError(RDevice.DeviceError.enTypeDeviceError.MaxCountKey));
            else
                errors.AddRange(Key.StaticKey.GetErrorAddKey(key, mask).Select(x => Key.KeyError.GetTextError(x.TypeError)));
            if (ShowErrors(errors))
            {
                DrawKeysPage();
                if (known != null)
                    keyList.SetFocusItem(known.Identificator);
                return;
            }
            key.SerNumber = identificator;
            key.Identificator = Func.ConvertArrayToHexString(identificator);
            key.TypeIdentifikator = (Key.EnTypeIdentifikator)data[7];
            key.TypeKey = Key.EnTypeKey.SecuryPS;
            key.MaskZone = KeyMask(mask);
            key.isNew = true;
            StaticData.Events.WriteVisible("Key");
            keyList.DrawForm(StaticData.Pribor.Keys);
            keyList.VisibleIsNew();
            keyList.SetFocusItem(key.Identificator);
        }

        /// <summary>
        /// Service mode: after the user agrees, the panel deletes every device shown.
        /// </summary>
        private void DeleteShownDevices()
        {
            if (MessagePermission.DeleteDevice)
            {
                using (MessageBoxPermission m = new MessageBoxPermission())
                {
                    m.DrawForm("Вы действительно хотите удалить все показанные радиоустройства?");
                    DialogResult result = m.ShowDialog(this);
                    MessagePermission.DeleteDevice = !m.IsNoVisible;
                    if (result != DialogResult.OK)
                        return;
                }
            }
            deviceNoMask.DeleteAllVisibleDevice();
            StaticData.Events.WriteVisible("Zone");
        }
    }
}
