/*
 * Runs the journal window against a panel read from a temporary text file. Each test writes a
 * clock line and journal records into the file, opens the panel with Panel.Open, and routes USB
 * replies to the window through Form1.RouteJournalReply. Rec builds one hex record line, and
 * Journal builds a run of them numbered from 1. The tests then wait with Until for the visible
 * list, the filters or the file to reach the expected state, and press buttons only once the list
 * is shown. Two tests check JournalItemUs and JournalItem filtering without the window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using libObjects;
using PelreNor;
using PelreNor.DialogForm;
using PelreNor.UserControls.Journal;
using PelreNor.UserControls.JournalFromAp;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The journal window against the panel stand-in, its replies routed as the main window does.
    /// </summary>
    [Collection("StaticData")]
    public class JournalTests
    {
        static readonly DateTime Day = new DateTime(2025, 3, 1, 10, 0, 0);

        /// <summary>
        /// Record n: day n - 1 after Day, an alarm (or ev) from radio device m in zone m, m = (n - 1) % 8 + 1.
        /// </summary>
        static string Rec(int n, int ev = 4)
        {
            DateTime t = Day.AddDays(n - 1);
            byte[] r = new byte[JournalItem.Length];
            // The first four bytes hold n as BitConverter lays it out, and this is the event
            // number the list shows. The time follows from byte 4 as second, minute, hour, day,
            // month and year less 2000, then the event code and a 1.
            BitConverter.GetBytes(n).CopyTo(r, 0);
            new byte[] { (byte)t.Second, (byte)t.Minute, (byte)t.Hour, (byte)t.Day, (byte)t.Month, (byte)(t.Year - 2000), (byte)ev, 1 }.CopyTo(r, 4);
            // Byte 12 holds m itself and byte 13 the one-bit mask of m; for n = 10, m = 2 and the
            // mask is 0x02.
            r[12] = (byte)((n - 1) % 8 + 1);
            r[13] = (byte)(1 << ((n - 1) % 8));
            // The eight-character "journal " prefix is what the tests strip with Substring(8)
            // before FromHex.
            return "journal " + BitConverter.ToString(r).Replace("-", " ") + "\n";
        }

        static string Journal(int count)
        {
            return string.Concat(Enumerable.Range(1, count).Select(n => Rec(n)));
        }

        string file;
        FJournal form;

        FJournal Open(string journal)
        {
            // Each test gets its own file; the clock line sets the panel's time, which
            // TimeIsReadAndSet expects the window to show.
            file = Path.GetTempFileName();
            File.WriteAllText(file, "clock 2025-06-01 12:00:00\n" + journal);
            Panel.Open(file);
            form = new FJournal();
            FJournal f = form;
            // The handler captures the local f, so it stays bound to this window even after a
            // later Open reassigns the form field.
            StaticData.Usb.ReceivePacket += (q, r) => Form1.RouteJournalReply(f, q, r);
            // Message boxes are answered with their first button.
            System.Windows.Forms.Timer accept = Ui.AnswerBoxes(form);
            // Disposing the answering timer with the window stops it from pressing boxes that
            // belong to later tests.
            form.FormClosed += (s, e) => accept.Dispose();
            form.Show();
            return form;
        }

        T Find<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        List<int> Shown()
        {
            // Event numbers of the rows the list shows now, in display order, which is newest
            // first in these tests.
            return Find<UsJournalBlock>("journalBlock1").GetVisibleList().Select(x => x.Number).ToList();
        }

        void Until(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Waits up to 15 seconds before asserting, and prints the shown numbers, so a timeout
            // reports what the list held.
            Assert.True(done(), string.Join(",", Shown()));
        }

        void Click(string name)
        {
            // Waits until the list block is visible, so no button is pressed while it is still
            // hidden.
            Until(() => Find<Control>("journalBlock1").Visible);
            Find<Button>(name).PerformClick();
        }

        [Fact]
        public void LastNewerThenMoreReadEachEventOnceAfterTheTime()
        {
            Open(Journal(60));
            // With 60 records the first read shows only the newest 50, numbers 60 down to 11.
            Until(() => Shown().SequenceEqual(Enumerable.Range(11, 50).Reverse()));
            // Only the time reply writes the "more" button's caption again.
            Find<Button>("btMoreDownload").Text = "";
            Click("btGetTimeInPribor");
            Until(() => Find<Button>("btMoreDownload").Text != "");
            Thread.Sleep(1100);
            File.AppendAllText(file, Rec(61));
            Click("btLastLast");
            // btLastLast adds only record 61 on top of the 50 shown, and btMoreDownload then fills
            // in 10 down to 1, so every event appears exactly once.
            Until(() => Shown().SequenceEqual(Enumerable.Range(11, 51).Reverse()));
            Click("btMoreDownload");
            Until(() => Shown().SequenceEqual(Enumerable.Range(1, 61).Reverse()));
            form.Close();
        }

        [Fact]
        public void OneEventThenNewerReadsTheNewOne()
        {
            Open(Rec(1));
            Until(() => Shown().SequenceEqual(new[] { 1 }));
            Thread.Sleep(1100);
            File.AppendAllText(file, Rec(2));
            Click("btLastLast");
            Until(() => Shown().SequenceEqual(new[] { 2, 1 }));
            form.Close();
        }

        [Fact]
        public void BatchPassesOverAnEventWithNoNumber()
        {
            // Record 59 carries the number 0, so the panel has no event numbered 59.
            Open(Journal(60).Replace("journal 3B 00 00 00", "journal 00 00 00 00"));
            // The batch still ends at 11 when 59 is missing, so the gap is not made up by reading
            // record 10.
            Until(() => Shown().SequenceEqual(Enumerable.Range(11, 50).Reverse().Where(n => n != 59)));
            form.Close();
        }

        [Fact]
        public void RowShowsOnlyInsideTheDateRange()
        {
            JournalItemUs row = new JournalItemUs();
            // Rec(2) is dated one day after Day and belongs to m = 2; its mask bit is the one set
            // by MaskZone's first byte, 2.
            row.DrawForm(new JournalItem(UsbLibrary.PanelStandIn.FromHex(Rec(2).Substring(8))));
            JournalItem.TransportFilter filter = new JournalItem.TransportFilter { Alarm = true, MaskZone = new byte[] { 2, 0, 0, 0, 0, 0, 0, 0 }, dateLeft = Day, dateRight = Day.AddDays(2) };
            row.UpdateForm(filter);
            Assert.True(row.Visible);
            // With the range Day to Day + 2 the row shows; moving the left end to Day + 2 leaves
            // the event before the range and hides it.
            filter.dateLeft = Day.AddDays(2);
            row.UpdateForm(filter);
            Assert.False(row.Visible);
        }

        [Fact]
        public void IntervalReadsItsDaysOnly()
        {
            Open(Journal(5));
            Until(() => Shown().Count == 5);
            Find<DateTimePicker>("dtpLeft").Value = Day.AddDays(2);
            Find<DateTimePicker>("dtpRight").Value = Day.AddDays(3);
            Click("btFindInterval");
            // Records 3 and 4 are dated Day + 2 and Day + 3, so both ends of the range are
            // inclusive, and the zone and device lists are rebuilt from just these two records.
            Until(() => Shown().SequenceEqual(new[] { 3, 4 }));
            Assert.Equal(new[] { 2, 3 }, Find<ListView>("lvZone").Items.Cast<ListViewItem>().Select(x => (int)x.Tag));
            Assert.Equal(new[] { 2, 3 }, Find<ListView>("lvDevices").Items.Cast<ListViewItem>().Select(x => (int)x.Tag));
            // Right is set first so that left never passes right between the two assignments; Day
            // + 5 to Day + 10 lies after the last record, dated Day + 4, so the list empties.
            Find<DateTimePicker>("dtpRight").Value = Day.AddDays(10);
            Find<DateTimePicker>("dtpLeft").Value = Day.AddDays(5);
            Click("btFindInterval");
            Until(() => Shown().Count == 0);
            form.Close();
        }

        [Fact]
        public void FilterByTypeZoneAndDevice()
        {
            Open(Rec(1) + Rec(2, 7) + Rec(3, 1));
            Until(() => Shown().Count == 3);
            Find<ListView>("lvZone").Items.Cast<ListViewItem>().First(x => (int)x.Tag == 1).Checked = false;
            Find<ListView>("lvDevices").Items.Cast<ListViewItem>().First(x => (int)x.Tag == 1).Checked = false;
            // Unchecking the items tagged 1 in both lists hides record 2 only.
            Until(() => Shown().SequenceEqual(new[] { 3, 1 }));

            List<JournalItem> items = File.ReadAllLines(file).Where(x => x.StartsWith("journal")).Select(x => new JournalItem(UsbLibrary.PanelStandIn.FromHex(x.Substring(8)))).ToList();
            JournalItem.TransportFilter filter = new JournalItem.TransportFilter { Alarm = true, Norma = true, MaskZone = new byte[] { 1, 0, 0, 0, 0, 0, 0, 0 }, MaskDevice = new byte[] { 4, 0, 0, 0, 0, 0, 0, 0 } };
            // Filtering the records parsed back from the file keeps 1 and 3. Record 2, whose code
            // 7 makes it a Fault, is left out by a filter that takes alarm and norm events.
            Assert.Equal(new[] { 1, 3 }, JournalItem.GetVisibleItems(JournalItem.FilterList(items, filter)).Select(x => x.Number));
            Assert.Equal("Тревога: радиоустройство №1; зона №1", items[0].GetDisplayEvent());
            Assert.Equal(JournalItem.EnTypeEvent.Fault, items[1].TypeEvent);
            form.Close();
        }

        [Fact]
        public void TimeIsReadAndSet()
        {
            Open("");
            Until(() => Find<Label>("labDateTime").Text.Contains(new DateTime(2025, 6, 1).ToShortDateString()));
            Click("btSetTimeToPribor");
            // Setting the time rewrites the file's clock line with today's date.
            Until(() => File.ReadAllText(file).Contains("clock " + DateTime.Now.ToString("yyyy-MM-dd")));
            form.Close();
        }

        [Fact]
        public void EraseEmptiesTheJournal()
        {
            StaticData.Logging = true;
            Open(Journal(3));
            StaticData.Logging = false;
            Until(() => Shown().Count == 3);
            Click("btClearJournal");
            Until(() => !File.ReadAllText(file).Contains("journal") && Shown().Count == 0);
            Click("btMoreDownload");
            // After the erase, reading more events finds nothing and leaves the list empty.
            Assert.Empty(Shown());
            form.Close();
        }

        [Fact]
        public void SaveTxtAndCsvHoldTheShownEvents()
        {
            Open(Journal(2));
            Until(() => Shown().Count == 2);
            string txt = file + ".txt", csv = file + ".csv";
            // SaveTxt and SaveCSV are private and take a path, so they are invoked by reflection
            // to write straight to these files.
            typeof(FJournal).GetMethod("SaveTxt", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { txt });
            typeof(FJournal).GetMethod("SaveCSV", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { csv });
            string[] lines = File.ReadAllLines(txt);
            Assert.Equal("Примененные фильтры:", lines[0]);
            // Record 2 is written tab-separated as number, date and event text.
            Assert.Equal("2\t02.03.2025 10:00:00\tТревога: радиоустройство №2; зона №2", lines[lines.Length - 2]);
            Assert.Contains("02.03.2025 10:00:00", File.ReadAllText(csv));
            form.Close();
        }
    }
}
