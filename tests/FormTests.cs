/*
 * Drives the main window and a few controls through a real message loop. Ui finds controls by type
 * or by name, pumps messages until a condition holds, raises Click directly, and answers pop-up
 * windows on a timer. The form tests start the panel from a file with Panel.Start and show Form1,
 * then check its tab pages, its state page and the journal window it opens. The last two tests
 * build a ContentBlock and a usItem on their own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using libObjects;
using PelreNor;
using PelreNor.DialogForm;
using PelreNor.UserControls.JournalFromAp;
using PelreNor.FormIntegrated;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Finds controls of a window and lets its message loop run.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Walks the tree depth first and yields a match before its descendants, so First() returns
        /// the outermost match in control order; a match is still searched inside.
        /// </summary>
        public static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T t)
                    yield return t;
                foreach (T inner in All<T>(c))
                    yield return inner;
            }
        }

        /// <summary>
        /// Pumps the window's messages until done holds or ten seconds pass.
        /// </summary>
        public static bool Until(Func<bool> done)
        {
            // Returns false on timeout instead of throwing, which leaves the assert to the caller;
            // done is tested after each DoEvents.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (done())
                    return true;
                System.Threading.Thread.Sleep(20);
            }
            return false;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants by Name; this throws IndexOutOfRangeException when nothing
            // matches and InvalidCastException when the first match is not a T.
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Every 200 ms hands each window but main to seen and answers it with its accept button,
        /// or closes it; disposing the timer stops it.
        /// </summary>
        public static Timer AnswerBoxes(Form main, Action<Form> seen = null)
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the open forms first, because closing a box inside the loop
                // changes Application.OpenForms.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x != main).ToList())
                {
                    seen?.Invoke(box);
                    if (box.AcceptButton != null) box.AcceptButton.PerformClick(); else box.Close();
                }
            };
            timer.Start();
            return timer;
        }

        public static void Click(Control control)
        {
            // Finds the protected OnClick by reflection and raises Click with no mouse input or
            // focus involved.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }
    }

    /// <summary>
    /// Tests in one xUnit collection never run in parallel, so these do not overlap with other
    /// classes that use the shared StaticData.
    /// </summary>
    [Collection("StaticData")]
    public class FormTests
    {
        [Fact]
        public void MainWindowOpensWithItsPages()
        {
            Panel.Start();
            using (Form1 form = new Form1())
            {
                form.Show();
                TabControl tabs = Ui.All<TabControl>(form).First();
                // Selecting each page once brings every page up before the count is checked.
                foreach (TabPage page in tabs.TabPages)
                    tabs.SelectedTab = page;
                Application.DoEvents();
                Assert.Equal(7, tabs.TabCount);
            }
        }

        [Fact]
        public void StatePageShowsTheStatusAndFollowsIt()
        {
            string file = Panel.Start();
            using (Form1 form = new Form1())
            {
                form.Show();
                // Yields an empty string while the zone block has no children, so the wait does
                // not throw while the page is still filling.
                Func<string> zone1 = () => Ui.All<PelreNor.UserControls.StateBlockZone>(form).First().Controls[0].Controls.Cast<Control>().FirstOrDefault()?.Text ?? "";
                Assert.True(Ui.Until(() => zone1().Contains("Тревога - Есть")), zone1());
                // The journal shares the USB queue with the state page: its list shows after its
                // own reads, and the state page follows the panel again once it is closed.
                bool shown = false;
                DateTime end = DateTime.Now.AddSeconds(10);
                // shown is asserted right after the click, so these ticks, which set it and close
                // the journal, run while the click is still showing that window.
                using (Timer timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        FJournal journal = Application.OpenForms.OfType<FJournal>().FirstOrDefault();
                        UsJournalBlock list = journal == null ? null : Ui.Find<UsJournalBlock>(journal, "journalBlock1");
                        shown = list != null && list.Visible && list.GetVisibleList().Count > 0;
                        // Closing at the deadline keeps a journal that never fills from blocking
                        // the test; shown then stays false and the assert fails.
                        if (journal != null && (shown || DateTime.Now > end))
                            journal.Close();
                    };
                    timer.Start();
                    Ui.Click(Ui.Find<Button>(form, "btJournal"));
                }
                Assert.True(shown);
                // Edits one byte run in the panel's file; the test expects the state page to drop
                // its alarm line once the panel reports the edited bytes.
                File.WriteAllText(file, File.ReadAllText(file).Replace(" 02 10 00 00 02 00 00 00 ", " 02 00 00 00 02 00 00 00 "));
                Assert.True(Ui.Until(() => !zone1().Contains("Тревога")), zone1());
            }
        }

        [Fact]
        public void ContentBlockShowsItsZonePanel()
        {
            using (Form form = new Form())
            {
                ContentBlock block = new ContentBlock();
                form.Controls.Add(block);
                // Show comes first because Visible reports true only when the control and every
                // parent are shown.
                form.Show();
                block.ActivatePanelSetZone();
                Assert.True(Ui.Find<System.Windows.Forms.Panel>(block, "panelSetZone").Visible);
            }
        }

        [Fact]
        public void UsItemDeleteRaisesClickDeleteWithItself()
        {
            usItem item = new usItem(new NV<int>("Зона 1", 1, 0));
            object sender = null;
            item.ClickDelete += (s, e) => sender = s;
            // The first button found depth first is the one pressed, and the sender of ClickDelete
            // must be the item itself, not that button.
            Ui.Click(Ui.All<Button>(item).First());
            Assert.Same(item, sender);
        }
    }
}
