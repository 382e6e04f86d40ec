using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using libObjects;
using PelreNor;
using PelreNor.FormIntegrated;
using PelreNor.UserControls.DeviceF.DeviceFNoMask;
using Vektor201.MyControls.DeviceList;
using Vektor201.MyControls.KeyList;
using Vektor201.MyControls.PanelZone;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The radio devices and keys pages of the main window against the panel stand-in; dialogs are
    /// answered OK, and the texts of message boxes kept.
    /// </summary>
    [Collection("StaticData")]
    public class DevicesTests : IDisposable
    {
        string file;
        int length;
        Form1 form;
        readonly List<string> boxes = new List<string>();
        Timer answer;

        Form1 Open(string page, string extra = "")
        {
            file = Panel.Start(extra);
            // Measured after the extra lines are added, so Block compares against this test's full
            // file.
            length = File.ReadAllText(file).Length;
            form = new Form1();
            form.Show();
            TabControl tabs = Ui.All<TabControl>(form).First();
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(x => x.Name == page);
            // GetField gives null when a box has no msgbox_text field, and a null text is then
            // added.
            answer = Ui.AnswerBoxes(form, box => boxes.Add(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) as string));
            Panel.Wait("Read", StaticData.Pribor.ReadConfiguration);
            // Key 1 in the list shows the form has displayed the read configuration before the
            // test acts.
            Assert.True(Until(() => Get<UsKeyList>("keyList").GetVisibleItems().Any(x => x.CurrentKey.Name == "Ключ 1")));
            return form;
        }

        /// <summary>
        /// xUnit makes a new instance per test and disposes it, so one test's timer and window do
        /// not outlive it.
        /// </summary>
        public void Dispose()
        {
            answer?.Dispose();
            form?.Dispose();
        }

        /// <summary>
        /// Searches nested controls and takes the first match; a missing name throws.
        /// </summary>
        T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        void Press(string block, string button) => Ui.Click(Get<ContentBlock>(block).Controls.Find(button, true)[0]);

        /// <summary>
        /// Clicks the tile of that zone number; the tests use it to filter the lists and to pick
        /// the zone for adding or moving.
        /// </summary>
        void Tile(string panel, int zone) => Ui.Click(Ui.All<UsPanelZoneItem>(Get<UsPanelZone>(panel)).First(x => x.CurrentZone.NummLine == zone));

        void Write()
        {
            Panel.Wait("Write", StaticData.Pribor.WriteConfiguration);
        }

        /// <summary>
        /// Ui.Until for up to thirty seconds: the panel's answers come slowly on a busy machine.
        /// </summary>
        static bool Until(Func<bool> done) => Enumerable.Range(0, 3).Any(i => Ui.Until(done));

        /// <summary>
        /// The block's line once the stand-in has finished rewriting the file: its lines keep their
        /// lengths, so a file still being written is shorter than the one Open started with.
        /// </summary>
        string Block(string code)
        {
            string text = "";
            // Assigning inside the lambda keeps the text whose length matched, so the line comes
            // from that same read.
            Assert.True(Until(() => (text = File.ReadAllText(file)).Length == length));
            // Splitting on '\n' alone may leave a trailing '\r', which Contains and StartsWith
            // ignore.
            return text.Split('\n').First(x => x.StartsWith("block " + code));
        }

        static string Text(RDevice.DeviceError.enTypeDeviceError error) => RDevice.DeviceError.GetTextError(error);

        [Fact]
        public void PagesShowTheFileAndAZoneFiltersThem()
        {
            Open("tpDevices");
            Assert.Equal("Дым", Get<UsDeviceList>("deviceList").GetVisibleItemsDevices().Single(x => x.Number == 2).Name);
            Tile("panelZoneDevices", 2);
            Assert.Equal(new[] { 2 }, Get<UsDeviceList>("deviceList").GetVisibleItemsDevices().Select(x => x.Number));
            Assert.Equal("Ключ 1", Get<UsKeyList>("keyList").GetVisibleItems().Single(x => !x.CurrentKey.IsDelete()).CurrentKey.Description);
        }

        [Fact]
        public void AddTakesThePresentedDeviceWhereTheZoneAllowsIt()
        {
            Open("tpDevices");
            // Zone 1 must refuse the device with AddFireRuNoZone, leaving device 4 (index 3) an
            // empty slot.
            Tile("panelZoneDevices", 1);
            Press("contentDevices", "btAddDevice");
            Assert.True(Until(() => boxes.Contains(Text(RDevice.DeviceError.enTypeDeviceError.AddFireRuNoZone))));
            Assert.True(StaticData.Pribor.Devices[3].IsDelete());
            Tile("panelZoneDevices", 4);
            Press("contentDevices", "btAddDevice");
            // Zone 4 accepts the presented device into slot 4, and its row is the selected one,
            // marked new.
            Assert.True(Until(() => !StaticData.Pribor.Devices[3].IsDelete()));
            UsItemDeviceList row = Get<UsDeviceList>("deviceList").GetSelectItem();
            Assert.True(row.CurrentDevice.isNew);
            row.Controls.Find("tbDescription", true)[0].Text = "Kitchen";
            Press("contentDevices", "btOk");
            Write();
            // A record of block 05 must hold serial 12 34 56 78 between code and type 0C, and
            // block 0C the bytes of Kitchen.
            Assert.Contains(" 03 0C C4 12 34 56 78 0C FF FF FF ", Block("05"));
            Assert.Contains("4B 69 74 63 68 65 6E", Block("0C"));
        }

        [Fact]
        public void MoveByDragFollowsTheZoneRulesAndDeleteEmptiesTheSlot()
        {
            Open("tpDevices");
            UsDeviceList list = Get<UsDeviceList>("deviceList");
            list.ActivationItemsByNumber(2);
            Press("contentDevices", "btMoveDevice");
            // OnDragDrop is protected, so reflection raises the tile's drop handling without a
            // real mouse drag; btMoveDevice started the move.
            MethodInfo drop = typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance);
            Func<int, UsPanelZoneItem> tile = zone => Ui.All<UsPanelZoneItem>(Get<UsPanelZone>("panelZoneDevices")).First(x => x.CurrentZone.NummLine == zone);
            drop.Invoke(tile(1), new object[] { new DragEventArgs(null, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move) });
            // Zone 1 refuses the device and it stays in zone 2; dropping on zone 4 then moves it
            // at once.
            Assert.True(Until(() => boxes.Contains(Text(RDevice.DeviceError.enTypeDeviceError.AddFireRuNoZone))));
            Assert.Equal(2, StaticData.Pribor.Devices[1].NumberZone());
            drop.Invoke(tile(4), new object[] { new DragEventArgs(null, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move) });
            Assert.Equal(4, StaticData.Pribor.Devices[1].NumberZone());
            list.ActivationItemsByNumber(3);
            Press("contentDevices", "btDelDevice");
            Press("contentDevices", "btOk");
            Assert.True(StaticData.Pribor.Devices[2].IsDelete());
            Write();
            // Record 2's second byte is now 04, the zone it was dropped on, and record 3 begins FF
            // FF 00 after the deletion.
            Assert.Contains("block 05 04 01 11 22 33 44 04 00 01 0C 04 55 66 77 88 0C 00 02 FF FF 00 ", Block("05"));
        }

        [Fact]
        public void ServiceModeHasThePanelDeleteOneOrAllShownDevices()
        {
            // Word 0 is "block" and word 1 the code, so data byte 24 is word 26; the edited line,
            // appended, overrides the sample's block 07.
            string status = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "panel-sample.txt")).First(x => x.StartsWith("block 07"));
            string[] bytes = status.Split(' ');
            bytes[2 + 24] = "01";
            Open("tpDevices", string.Join(" ", bytes) + "\n");
            // With that byte set, the form is expected to show the deviceNoMask panel of service
            // mode.
            Assert.True(Until(() => Get<Control>("deviceNoMask").Visible));
            ItemDeviceNoMask first = Ui.All<ItemDeviceNoMask>(form).First(x => x.CurrentDevice.Number == 1);
            Ui.Click(first.Controls.Find("btEdit", true)[0]);
            first.Controls.Find("tbName", true)[0].Text = "Hall";
            Ui.Click(first.Controls.Find("btApply", true)[0]);
            Assert.True(Until(() => Get<Button>("btWrite").Enabled));
            Write();
            Assert.Contains("48 61 6C 6C", Block("0C"));
            Ui.Click(Ui.All<ItemDeviceNoMask>(form).First(x => x.CurrentDevice.Number == 3).Controls.Find("btDel", true)[0]);
            // btDel changes the file without a Write: record 3 becomes nine FF bytes while record
            // 2 still holds zone 02.
            Assert.True(Until(() => Block("05").StartsWith("block 05 04 01 11 22 33 44 04 00 01 0C 02 55 66 77 88 0C 00 02 FF FF FF FF FF FF FF FF FF ")));
            Tile("panelZoneDevices", 2);
            Press("contentDevices", "btDelDevice");
            // btDelDevice with zone 2 shown removes the devices shown there, only device 2, so
            // record 2 turns to FF too.
            Assert.True(Until(() => Block("05").StartsWith("block 05 04 01 11 22 33 44 04 00 01 FF FF FF ")));
            Assert.True(StaticData.Events.WritePart.Device);
        }

        [Fact]
        public void DeviceListFocusesAndShowsARowBySerialNumber()
        {
            Open("tpDevices");
            UsDeviceList list = Get<UsDeviceList>("deviceList");
            // Undocked and one row high the list can scroll; focusing the first device must keep
            // the scroll at the top.
            list.Dock = DockStyle.None;
            list.Height = list.GetVisibleItems()[0].Height;
            list.SetFocusItem(StaticData.Pribor.Devices[0].SerNumber);
            Assert.Equal(0, list.AutoScrollPosition.Y);
            list.HideAll();
            list.VisibliItemsBySerialNumber(StaticData.Pribor.Devices[0].SerNumber);
            Assert.True(list.GetVisibleItems().Single().Visible);
        }

        [Fact]
        public void KeyListGivesTheShownAndSelectedKeysAndFocusesByIdentificator()
        {
            // Data byte 16 starts the second 16-byte key record of block 02; a key with identifier
            // 11 22 33 44 55 66 77 is put there so the list holds two keys.
            string[] bytes = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "panel-sample.txt")).First(x => x.StartsWith("block 02")).Split(' ');
            "11 22 33 44 55 66 77 01 04 00 00 00 00 00 00 00".Split(' ').CopyTo(bytes, 2 + 16);
            Open("tpKeys", string.Join(" ", bytes) + "\n");
            UsKeyList list = Get<UsKeyList>("keyList");
            Tile("panelZoneKeys", 1);
            Assert.Equal(list.GetVisibleItems().Select(x => x.CurrentKey), list.GetVisibleItemsKey());
            list.SelectAll();
            Assert.Equal(list.GetVisibleItems(), list.GetSelectAndVisibleItemAll());
            list.ActivationItemsByNumber(1);
            // Activating by identificator replaces the activation of key 1, leaving only key 2
            // selected.
            list.ActivationItemsByIdentificator(StaticData.Pribor.Keys[1].Identificator);
            Assert.Equal(new[] { 2 }, list.GetSelectItemAll().Select(x => x.CurrentKey.NumberKey));
            list.VisibliAll();
            list.Dock = DockStyle.None;
            list.Height = list.GetFirstItem().Height;
            list.SetFocusItem(StaticData.Pribor.Keys[0].Identificator);
            Assert.Equal(0, list.AutoScrollPosition.Y);
        }

        [Fact]
        public void KeysAddEditZonesDescribeAndDelete()
        {
            Open("tpKeys");
            // The notification zone refuses a new key with NotifNeedKey, so slot 2 stays empty
            // until zone 3 takes the presented key.
            Tile("panelZoneKeys", StaticData.ZoneNotificationNumber);
            Press("contentKeys", "btAddDevice");
            Assert.True(Until(() => boxes.Contains(Key.KeyError.GetTextError(Key.enTypeKeyError.NotifNeedKey))));
            Assert.True(StaticData.Pribor.Keys[1].IsDelete());
            Tile("panelZoneKeys", 3);
            Press("contentKeys", "btAddDevice");
            Assert.True(Until(() => !StaticData.Pribor.Keys[1].IsDelete()));
            Press("contentKeys", "btOk");
            UsKeyList list = Get<UsKeyList>("keyList");
            list.ActivationItemsByNumber(1);
            Press("contentKeys", "btMoveDevice");
            Tile("panelZoneKeys", 5);
            list.GetSelectItem().Controls.Find("tbDescription", true)[0].Text = "Boss";
            Press("contentKeys", "btOk");
            Write();
            // Block 02 holds key 1's identifier first and the added key second; block 0C starts
            // with the bytes of Boss, two per character.
            Assert.Contains("block 02 01 02 03 04 05 06 07 01 13 00 00 00 00 00 00 00 11 22 33 44 55 66 77 01 04 00 ", Block("02"));
            Assert.Contains("block 0C 42 00 6F 00 73 00 73 00 00 ", Block("0C"));
            list.ActivationItemsByNumber(1);
            Press("contentKeys", "btDelDevice");
            Press("contentKeys", "btOk");
            Write();
            // A deleted key leaves its sixteen bytes zero, unlike a device's FF, and key 2 stays
            // in the second record.
            Assert.StartsWith("block 02 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 11 ", Block("02"));
        }
    }
}
