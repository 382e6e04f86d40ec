using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using libObjects;
using PelreNor;
using PelreNor.FormIntegrated;
using Vektor201.MyControls.PanelZone;
using Vektor201.MyControls.TakticaPanel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The zones and tactics pages of the main window against the panel stand-in.
    /// </summary>
    [Collection("StaticData")]
    public class ZonesTests
    {
        /// <summary>
        /// Twenty rounds of DoEvents with 10 ms sleeps, about 200 ms in all, so pending handlers
        /// and timers run before the next step.
        /// </summary>
        static void Pump()
        {
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Opens the main window on the data file at the page and reads the configuration.
        /// </summary>
        static Form1 Open(string file, string page)
        {
            Panel.Open(file);
            Form1 form = new Form1();
            // The page is open before the window shows, so the state page never starts polling.
            Ui.Find<TabControl>(form, "tabMain").SelectedTab = Ui.Find<TabPage>(form, page);
            form.Show();
            Panel.Wait("Read", () => Ui.Click(Ui.Find<Button>(form, "btRead")));
            Pump();
            return form;
        }

        static void Write(Form1 form)
        {
            Button write = Ui.Find<Button>(form, "btWrite");
            // An enabled Write button shows the edit was registered; if it is disabled, the test
            // fails here instead of sending nothing.
            Assert.True(write.Enabled);
            Panel.Wait("Write", () => Ui.Click(write));
        }

        /// <summary>
        /// Bytes of block code in the data file.
        /// </summary>
        static byte[] Block(string file, string code)
        {
            // Each block is one line holding the word block, its code, then space-separated hex
            // bytes; the first two fields are skipped before parsing.
            string line = File.ReadAllLines(file).First(x => x.StartsWith("block " + code + " "));
            return line.Split(' ').Skip(2).Select(x => byte.Parse(x, NumberStyles.HexNumber)).ToArray();
        }

        static byte[] ZoneBytes(string file, int number)
        {
            // Three bytes per zone, so zone 2 reads bytes 3 to 5.
            return Block(file, "01").Skip((number - 1) * 3).Take(3).ToArray();
        }

        static string ZoneName(string file, int number)
        {
            // Names are 16-byte records in block 0C that follow 16 other records, so zone 1 starts
            // at byte 256. The bytes are turned into text, then cropped by Func.cropExtraSimbol.
            return Func.cropExtraSimbol(Func.AsciiArrayToString(Block(file, "0C").Skip((16 + number - 1) * 16).Take(16).ToArray()));
        }

        static usZoneBlockV2 Tile(Form1 form, int number)
        {
            return Ui.All<usZoneBlockV2>(form).First(x => x.Zone.NummLine == number);
        }

        [Fact]
        public void ZonesPageEditIsWrittenAndReadBack()
        {
            string file = Panel.Start();
            using (Form1 form = Open(file, "tpZones"))
            {
                // The last tile, numbered by the static zone count, carries its own caption.
                Assert.Equal("Зона оповещения", Ui.Find<Label>(Tile(form, StaticData.CountZone), "labNumber").Text);
                usZoneBlockV2 tile = Tile(form, 1);
                Ui.Find<TextBox>(tile, "tbName").Text = "Гараж";
                Ui.Find<RadioButton>(tile, "rbDelSet96").Checked = true;
                Ui.Find<CheckBox>(tile, "chDelSir").Checked = true;
                Ui.Find<CheckBox>(tile, "chDelIn").Checked = true;
                Ui.Find<CheckBox>(tile, "chSilent").Checked = true;
                Ui.Find<CheckBox>(tile, "chNotmSecury").Checked = false;
                // Rows count from 0, so index 1 is zone 2, and clicking its panel sets Silent.
                Ui.Click(Ui.Find<Control>(Ui.All<PelreNor.UserControls.usZone>(form).First(x => x._indexZone == 1), "panelSilent"));
                // Zone 1 through its row: security, closed door; the attribute shows the 96 s delay.
                PelreNor.UserControls.usZone row = Ui.All<PelreNor.UserControls.usZone>(form).First(x => x._indexZone == 0);
                Ui.Click(Ui.Find<Label>(row, "labType"));
                Ui.Find<ComboBox>(row, "cb").SelectedIndex = 1;
                Ui.Click(Ui.Find<Label>(row, "labMode"));
                Ui.Find<ComboBox>(row, "cb").SelectedIndex = 1;
                Ui.Click(Ui.Find<Label>(row, "labAtribut"));
                // Clicking the attribute label shows the tile's 96 s delay in the row as well.
                Assert.Equal("96 сек", Ui.Find<Label>(row, "labAtribut").Text);
                // Pump lets the row and tile updates settle before Write checks the button.
                Pump();
                Write(form);
            }
            // Address line, DelSet 3; Silent, DelSir; DelIn.
            Assert.Equal(new byte[] { 0x35, 0xA0, 0x02 }, ZoneBytes(file, 1));
            Assert.Equal("Гараж", ZoneName(file, 1));
            // Zone 2 through its row: Silent.
            Assert.Equal(0x20, ZoneBytes(file, 2)[1]);

            // A fresh window on the same file shows that the values come from the file, not from
            // the edited controls.
            using (Form1 form = Open(file, "tpZones"))
            {
                usZoneBlockV2 tile = Tile(form, 1);
                Assert.Equal("Гараж", Ui.Find<TextBox>(tile, "tbName").Text);
                Assert.True(Ui.Find<RadioButton>(tile, "rbDelSet96").Checked);
                Assert.True(Ui.Find<CheckBox>(tile, "chDelIn").Checked);
                Assert.True(Ui.Find<CheckBox>(tile, "chSilent").Checked);
                Assert.False(Ui.Find<CheckBox>(tile, "chNotmSecury").Checked);
            }
        }

        [Fact]
        public void ZoneGridOfFiftyZonesReadsItsMask()
        {
            int count = StaticData.CountZone;
            // CountZone is static and shared, so it is restored in finally for the other tests.
            StaticData.CountZone = 50;
            try
            {
                using (UsPanelZone grid = new UsPanelZone())
                {
                    grid.DrawForm(new Pribor(50, 0).Zones);
                    grid.ActivationItemNumber(50);
                    // Zone 50 is bit 49: 49 / 8 = 6 picks byte 6, and 49 % 8 = 1 gives 0x02.
                    Assert.Equal(0x02, grid.GetSelectMaskZone()[6]);
                }
            }
            finally
            {
                StaticData.CountZone = count;
            }
        }

        /// <summary>
        /// Chooses zone 1 in the grid of the tactics page and starts its edit.
        /// </summary>
        static UsTakticaPanel EditZone1(Form1 form)
        {
            Ui.Click(Ui.All<UsPanelZoneItem>(form).First(x => x.CurrentZone.NummLine == 1));
            // btMoveDevice starts the edit on the chosen zone.
            Ui.Click(Ui.Find<Button>(form, "btMoveDevice"));
            UsTakticaPanel panel = Ui.All<UsTakticaPanel>(form).First();
            Assert.Equal(1, panel.CurrentZone.NummLine);
            Ui.Find<CheckBox>(panel, "chDelSir").Checked = true;
            Ui.Find<RadioButton>(panel, "rbDelAlarm45").Checked = true;
            Ui.Find<RadioButton>(panel, "rbDelSet64").Checked = true;
            Ui.Find<CheckBox>(panel, "chSilent").Checked = true;
            // Returns before Ok or Cancel, so the caller decides how the edit ends.
            return panel;
        }

        [Fact]
        public void TacticsEditIsWrittenAndReadBack()
        {
            string file = Panel.Start();
            using (Form1 form = Open(file, "tpTactics"))
            {
                EditZone1(form);
                Ui.Click(Ui.Find<Button>(form, "btOk"));
                Pump();
                Write(form);
            }
            // Address line, DelSet 2; NotmSecury, Silent, DelSir; DelIn, DelAlarm 2.
            Assert.Equal(new byte[] { 0x25, 0xA1, 0x0A }, ZoneBytes(file, 1));

            using (Form1 form = Open(file, "tpTactics"))
            {
                // Selecting zone 1 is enough to show its settings; no edit is started.
                Ui.Click(Ui.All<UsPanelZoneItem>(form).First(x => x.CurrentZone.NummLine == 1));
                UsTakticaPanel panel = Ui.All<UsTakticaPanel>(form).First();
                Assert.True(Ui.Find<RadioButton>(panel, "rbDelAlarm45").Checked);
                Assert.True(Ui.Find<RadioButton>(panel, "rbDelSet64").Checked);
                Assert.True(Ui.Find<CheckBox>(panel, "chSilent").Checked);
            }
        }

        [Fact]
        public void TacticsCancelLeavesTheZoneUnchanged()
        {
            string file = Panel.Start();
            using (Form1 form = Open(file, "tpTactics"))
            {
                UsTakticaPanel panel = EditZone1(form);
                Ui.Click(Ui.Find<Button>(form, "btCancel"));
                Pump();
                Zone zone = StaticData.Pribor.Zones[0];
                // Zone 1 keeps the sample's values after Cancel.
                Assert.Equal(new[] { 1, 0, 0, 0 }, new[] { zone.DelSet, zone.DelSir, zone.DelAlarm, zone.Silent });
                // The panel shows the stored settings again: the 32 s radio button is checked and
                // Silent is off.
                Assert.True(Ui.Find<RadioButton>(panel, "rbDelSet32").Checked);
                Assert.False(Ui.Find<CheckBox>(panel, "chSilent").Checked);
                // With nothing changed, Write stays disabled.
                Assert.False(Ui.Find<Button>(form, "btWrite").Enabled);
            }
        }
    }
}
