using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using libObjects;
using PelreNor;
using PelreNor.FormIntegrated;
using PelreNor.UserControls.TableRulesModem;
using Vektor201.MyControls.PanelZone;
using Vektor201.MyControls.ReleList;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The relays and link rules pages of the main window against the panel stand-in's sample.
    /// </summary>
    [Collection("StaticData")]
    public class ReleTests : IDisposable
    {
        /// <summary>
        /// Field initialisers run in order before the constructor body, so the data file exists
        /// before the window is built.
        /// </summary>
        readonly string file = Panel.Start();
        readonly Form1 form = new Form1();
        readonly TabPage page;
        readonly Timer answer;
        /// <summary>
        /// Counts the message boxes answered for this instance; it starts at 0 in every test.
        /// </summary>
        int boxes;

        public ReleTests()
        {
            // The relays page is opened first, so that the state page never loads and polls.
            page = Ui.All<TabPage>(form).First(x => x.Name == "tpRele");
            Ui.All<TabControl>(form).First().SelectedTab = page;
            form.Show();
            // Message boxes are counted and answered.
            answer = Ui.AnswerBoxes(form, box => boxes++);
            Ui.Click(Ui.Find<Button>(form, "btRead"));
            // The read is complete once relay items are on the page and the links page holds three
            // rule rows.
            Assert.True(Ui.Until(() => Ui.All<UsItemReleList>(page).Any() && Ui.All<ItemRule>(form).Count() == 3));
        }

        public void Dispose()
        {
            answer.Dispose();
            form.Dispose();
        }

        /// <summary>
        /// The first content block on the relays page carries the edit controls used below:
        /// btMoveDevice to start an edit, btOk, btCancel, btDelDevice and the factory settings
        /// link.
        /// </summary>
        ContentBlock Header { get { return Ui.All<ContentBlock>(page).First(); } }

        UsItemReleList Rele(int channel)
        {
            // Matches the relay item bound to the channel at that index of the configuration just
            // read.
            return Ui.All<UsItemReleList>(page).First(x => x.CurrentRele == StaticData.Pribor.Channels[channel]);
        }

        void Zone(int number)
        {
            // Clicking a zone tile during an edit adds that zone to the relay's zones, or removes
            // it if it was already chosen.
            Ui.Click(Ui.All<UsPanelZoneItem>(page).First(x => x.CurrentZone.NummLine == number));
        }

        void Write()
        {
            Panel.Wait("Write", () => Ui.Click(Ui.Find<Button>(form, "btWrite")));
        }

        void ReadAgain()
        {
            Panel.Open(file);
            Panel.Wait("Read", StaticData.Pribor.ReadConfiguration);
        }

        [Fact]
        public void EditedRelayIsWrittenAndReadBack()
        {
            UsItemReleList rele = Rele(0);
            Ui.Click(rele);
            // A mask byte 0 of 3 means zones 1 and 2 are already bound to relay 0 in the sample.
            Assert.Equal(3, Ui.All<UsPanelZone>(page).First().GetSelectMaskZone()[0]);
            Ui.Click(Ui.Find<Button>(Header, "btMoveDevice"));
            ComboBox type = Ui.Find<ComboBox>(rele, "cbType");
            // The combo items are NV pairs, so the type is chosen by finding the index whose value
            // equals the enum member.
            type.SelectedIndex = type.Items.Cast<NV>().ToList().FindIndex(x => x.value == (int)ChannelConnect.EnTypeChannelCommunication.ZoneSostVnoman);
            Ui.Find<CheckBox>(rele, "chbDelayStartKK").Checked = true;
            Ui.Find<ComboBox>(rele, "cbDelayStartKKSec").SelectedIndex = 5;
            Ui.Find<ComboBox>(rele, "cbTimeWorkKKMin").SelectedIndex = 2;
            // Adding zone 3 sets bit value 4, so the mask becomes 3 | 4 = 7, as read back below.
            Zone(3);
            Ui.Click(Ui.Find<Button>(Header, "btOk"));
            Write();
            // The written channel record is checked as a raw byte run in the data file.
            Assert.Contains(" 15 07 00 00 05 00 96 00 03 00 00 00 0A 00 ", File.ReadAllText(file));

            ReadAgain();
            ChannelConnect channel = StaticData.Pribor.Channels[0];
            Assert.Equal(ChannelConnect.EnTypeChannelCommunication.ZoneSostVnoman, channel.Type);
            // Delay 5, work time 150 and zone mask 7 all come back from the file.
            Assert.Equal(new[] { 5, 150, 7 }, new[] { channel.Delay, channel.TimeWork, channel.MaskZone[0] });
        }

        [Fact]
        public void SaveWantsAZoneForAZoneBoundRelay()
        {
            UsItemReleList rele = Rele(1);
            Ui.Click(Ui.Find<Button>(Header, "btMoveDevice"));
            Ui.Click(rele);
            // Zone binding cancelled: the editor opens again on the device binding.
            Ui.Find<RadioButton>(rele, "rbZone").Checked = true;
            Ui.Click(Ui.Find<Button>(Header, "btCancel"));
            Ui.Click(Ui.Find<Button>(Header, "btMoveDevice"));
            // Cancel restored the device binding, so the device radio button is checked again.
            Assert.True(Ui.Find<RadioButton>(rele, "rbPribor").Checked);
            Ui.Click(rele);
            Ui.Find<RadioButton>(rele, "rbZone").Checked = true;
            Ui.Click(Ui.Find<Button>(Header, "btOk"));
            // Saving a zone binding with no zone chosen raises exactly one warning, keeps the
            // editor open and leaves the channel bound to the device.
            Assert.True(Ui.Until(() => boxes == 1));
            Assert.True(Header.IsEditControl());
            Assert.False(StaticData.Pribor.Channels[1].RefToZone);

            Zone(4);
            Ui.Click(Ui.Find<Button>(Header, "btOk"));
            Assert.False(Header.IsEditControl());
            Assert.True(StaticData.Pribor.Channels[1].RefToZone);
            // Zone 4 is bit value 8 in the first mask byte.
            Assert.Equal(8, StaticData.Pribor.Channels[1].MaskZone[0]);

            // Without its last zone the relay goes back to the device.
            Ui.Click(Ui.Find<Button>(Header, "btMoveDevice"));
            Zone(4);
            Ui.Click(Ui.Find<Button>(Header, "btOk"));
            Assert.False(Header.IsEditControl());
            Assert.False(StaticData.Pribor.Channels[1].RefToZone);
            // Dropping the last zone switches the relay back without a warning, so the count is
            // still one.
            Assert.Equal(1, boxes);
        }

        [Fact]
        public void CancelDropsFactorySettingsAndOkKeepsThem()
        {
            // OnLinkClicked is protected, so it is called by reflection to stand in for a click on
            // the factory settings link.
            Action factory = () => typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(Ui.Find<LinkLabel>(Header, "llSetDefaultSettings"), new object[] { new LinkLabelLinkClickedEventArgs(null) });
            Ui.Click(Ui.Find<Button>(Header, "btMoveDevice"));
            factory();
            Ui.Click(Ui.Find<Button>(Header, "btCancel"));
            // After Cancel the sample values stand: relay 0 is still bound to zones, its work time
            // is 30, and relay 1's delay is 10.
            Assert.True(StaticData.Pribor.Channels[0].RefToZone);
            Assert.Equal(new[] { 30, 10 }, new[] { StaticData.Pribor.Channels[0].TimeWork, StaticData.Pribor.Channels[1].Delay });

            Ui.Click(Ui.Find<Button>(Header, "btMoveDevice"));
            factory();
            Ui.Click(Ui.Find<Button>(Header, "btOk"));
            Write();
            // The factory values reach the file only after Ok and Write; they are checked as a raw
            // byte run.
            Assert.Contains(" 04 00 00 00 00 00 00 00 03 00 00 00 00 00 00 00 06 00 00 00 00 00 00 00 08 00 ", File.ReadAllText(file));
        }

        [Fact]
        public void DeletedBlockIsWrittenAndThePanelsOwnStays()
        {
            // Deleting with no block selected only warns.
            Ui.Click(Ui.Find<Button>(Header, "btDelDevice"));
            Assert.True(Ui.Until(() => boxes == 1));
            Ui.Click(Ui.All<UsBlockItemRele>(page).First(x => x.CurrentBlock.Address == 43));
            Ui.Click(Ui.Find<Button>(Header, "btDelDevice"));
            // The deleted block stays in the list but is hidden; Single shows it was not removed.
            Assert.False(Ui.All<UsBlockItemRele>(page).Single(x => x.CurrentBlock.Address == 43).Visible);
            Write();
            Assert.Contains("block 06 09 00 00 00 01 01 01 01 09 2A 00 00 11 22 33 44 09 2B 00 00 00 00 00 00 ", File.ReadAllText(file));
        }

        [Fact]
        public void PanelsOwnBlockMissingFromTheListIsDrawnExpandedAndKept()
        {
            // Built apart from the window with one block at address 42 and no channels, so the
            // list holds just that block item.
            UsReleList list = new UsReleList();
            list.DrawForm(new System.Collections.Generic.List<BlockExtension> { new BlockExtension { Address = 42 } }, new System.Collections.Generic.List<ChannelConnect>(), null);
            UsBlockItemRele own = Ui.All<UsBlockItemRele>(list).Single();
            own.ReDrawItem();
            // OnMouseClick is protected and the list is never shown, so the left click is raised
            // by reflection.
            typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(own, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            Assert.True(own.IsExpand());
            // Deleting this block produces one warning box.
            list.DeleteSelectBlocks();
            Assert.True(Ui.Until(() => boxes == 1));
            // Collapsing afterwards still works on the same item.
            own.CollapsedBlock();
            Assert.False(own.IsExpand());
        }

        [Fact]
        public void LinkRulesAreAddedEditedDeletedWrittenAndReadBack()
        {
            // The last rule row on the links page is the empty one used to add a rule.
            Ui.All<TabControl>(form).First().SelectedTab = Ui.All<TabPage>(form).First(x => x.Name == "tpLinks");
            ItemRule added = Ui.All<ItemRule>(form).Last();
            bool valid = false;
            added.isValid += x => valid = x;
            Ui.Click(Ui.Find<Button>(added, "btAdd"));
            ComboBox interfice = Ui.Find<ComboBox>(added, "cbInterfice");
            // Adding fills the row with defaults, Modem being the interface.
            Assert.Equal("Modem", interfice.Text);
            // Switched to PPK and back, only the address and port count.
            interfice.SelectedIndex = 0;
            interfice.SelectedIndex = 6;
            Ui.Find<TextBox>(added, "tbipAddress").Text = "10.0.0.5";
            Ui.Find<TextBox>(added, "tbPort").Text = "5000";
            Ui.Find<ComboBox>(added, "cbInterval").SelectedIndex = 15;
            // With address, port and interval set, the row reports itself valid through isValid.
            Assert.True(valid);
            ItemRule ppk = Ui.All<ItemRule>(form).ElementAt(1);
            ppk.isValid += x => valid = x;
            Ui.Find<TextBox>(ppk, "tbAddress").Text = "34";
            Assert.True(valid);
            // With one of the four flags set, the combo drops to 7 items and keeps the current PPK
            // choice; clearing every flag brings back all 8.
            ppk.ChangeMaskInterfice(new[] { false, false, true, false });
            Assert.Equal(new[] { "7", "PPK" }, new[] { Ui.Find<ComboBox>(ppk, "cbInterfice").Items.Count.ToString(), Ui.Find<ComboBox>(ppk, "cbInterfice").Text });
            ppk.ChangeMaskInterfice(new bool[4]);
            Assert.Equal(8, Ui.Find<ComboBox>(ppk, "cbInterfice").Items.Count);
            Ui.Click(Ui.Find<Button>(Ui.All<ItemRule>(form).First(), "btDel"));
            // Deleting the first rule leaves two rules and three rows, the last being the empty
            // add row.
            Assert.Equal(new[] { 2, 3 }, new[] { StaticData.Pribor.Links.Count, Ui.All<ItemRule>(form).Count() });
            Write();
            Assert.Contains("block 03 00 00 00 3C 33 34 00 00 00 00 00 00 00 00 00 00 00 00 00 00 06 88 13 14 31 30 2E 30 2E 30 2E 35 00 00 00 00 00 00 00 00 FF ", File.ReadAllText(file));
            // Block 03 holds 20 rules, so the 20th gets no empty row after it.
            for (int i = 2; i < 20; i++)
                Ui.Click(Ui.Find<Button>(Ui.All<ItemRule>(form).Last(), "btAdd"));
            // Eighteen more clicks bring the rules to 20, and the row count stops at 20 too.
            Assert.Equal(new[] { 20, 20 }, new[] { StaticData.Pribor.Links.Count, Ui.All<ItemRule>(form).Count() });

            // The added rules were never written, so reading the file back yields only the two
            // written ones.
            ReadAgain();
            Assert.Equal(new[] { "PPK 34 0 60", "Modem 10.0.0.5 5000 20" },
                StaticData.Pribor.Links.Select(x => x.Interfice + " " + x.Pcn.Address + " " + x.Pcn.Port + " " + x.IntervalTime));
        }
    }
}
