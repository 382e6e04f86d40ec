/*
 * Tests the helper library on its own: enum descriptions read from attributes, CSV export and
 * import in code page 1251, one-byte text and bit-mask conversions, combo box filling and
 * selection, the typed list item, the two drawing controls and the static log writer. Each test
 * builds its input in memory or in a temp file and checks the exact output. The GIF test builds
 * its own two-frame image and pumps the message loop until the animation turns round. The log test
 * switches the static IsLogging flag and sets it back to false at the end, so later tests start
 * with logging off.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LibrarySYRETIA;
using LibrarySYRETIA.Classes;
using LibrarySYRETIA.Controls;
using Xunit;

namespace Tests
{
    // These draw too, and Mono's GDI+ is not safe from two threads at once: they run one at a time
    // with the window tests.
    [Collection("StaticData")]
    public class LibrarySyretiaTests
    {
        /// <summary>
        /// Covers four ways a value can be described: both attributes, a short attribute whose
        /// short text is empty, only the standard Description attribute, and no attribute at all.
        /// </summary>
        public enum Kind
        {
            [ShortDescription("Кр", "Длинное")] Both,
            [ShortDescription("", "Только длинное")] NoShort,
            [Description("Просто")] Plain,
            Bare,
        }

        /// <summary>
        /// Row by row: Both uses the long and short texts of its attribute. NoShort has an empty
        /// short text, so its short form falls back to the enum name. Plain has only Description,
        /// which serves both forms. Bare falls back to its name. 9 is not a member, so both forms
        /// read "Enum (9)".
        /// </summary>
        [Theory]
        [InlineData(Kind.Both, "Длинное", "Кр")]
        [InlineData(Kind.NoShort, "Только длинное", "NoShort")]
        [InlineData(Kind.Plain, "Просто", "Просто")]
        [InlineData(Kind.Bare, "Bare", "Bare")]
        [InlineData((Kind)9, "Enum (9)", "Enum (9)")]
        public void DescriptionsComeFromAttributesWithFallbacks(Kind k, string description, string shortDescription)
        {
            Assert.Equal(description, k.GetDescription());
            // Boxing the value checks that the object overload gives the same long text as the
            // typed one.
            Assert.Equal(description, ((object)k).GetDescription());
            Assert.Equal(shortDescription, k.GetShortDescription());
        }

        [Fact]
        public void CsvExportWritesNameQuotedHeaderAndRowsIn1251()
        {
            // The table name becomes the first line of the file, ahead of the quoted header, so
            // the expected file has three lines.
            DataTable t = new DataTable("Журнал");
            t.Columns.Add("A");
            t.Columns.Add("Б");
            t.Rows.Add("1", "Зона");
            string file = Path.GetTempFileName();
            try
            {
                Assert.True(ExcelWork.ExportToCSV(file, t));
                // Reading back with code page 1251 matters: the Cyrillic name and values only
                // match if the export wrote that encoding. Fields are quoted and joined with
                // semicolons.
                Assert.Equal(new[] { "Журнал", "\"A\";\"Б\"", "\"1\";\"Зона\"" }, File.ReadAllLines(file, Encoding.GetEncoding(1251)));
            }
            finally { File.Delete(file); }
            // A null table makes the export return false instead of throwing.
            Assert.False(ExcelWork.ExportToCSV(file, null));
            // This path puts a directory under an ordinary file, so the write cannot succeed, and
            // the export reports it with false.
            Assert.False(ExcelWork.ExportToCSV(Path.Combine(file, "no", "x.csv"), t));
        }

        /// <summary>
        /// With a header, the first line names the columns and only the Холл line is a row. Without
        /// one, the columns get generated names such as column_1 and both lines are rows, so Холл
        /// is the last row either way.
        /// </summary>
        [Theory]
        [InlineData(true, "Номер", 1)]
        [InlineData(false, "column_1", 2)]
        public void CsvImportTakesColumnsFromTheFirstLine(bool header, string secondColumn, int rows)
        {
            string file = Path.GetTempFileName();
            try
            {
                // The second line has three fields, but the column count comes from the first
                // line, so the extra field is dropped and the table keeps two columns.
                File.WriteAllText(file, "Зона;Номер\nХолл;1;лишнее\n", Encoding.GetEncoding(1251));
                DataTable t = ExcelWork.ImportFromCSV(file, header);
                Assert.Equal(secondColumn, t.Columns[1].ColumnName);
                Assert.Equal(2, t.Columns.Count);
                Assert.Equal(rows, t.Rows.Count);
                Assert.Equal("Холл", t.Rows[rows - 1][0]);
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void CsvImportOfAnEmptyFileGivesAnEmptyTable()
        {
            string file = Path.GetTempFileName();
            try
            {
                DataTable t = ExcelWork.ImportFromCSV(file, true);
                // An empty file yields neither columns nor rows; the sum checks both at once.
                Assert.Equal(0, t.Columns.Count + t.Rows.Count);
            }
            finally { File.Delete(file); }
        }

        /// <summary>
        /// Ё and ё come back as Е and е, so their round trip loses the diaeresis. Latin letters,
        /// space and digits keep their ASCII codes and return unchanged.
        /// </summary>
        [Theory]
        [InlineData("Ёё", new byte[] { 197, 229 }, "Ее")]
        [InlineData("AZ 09", new byte[] { 65, 90, 32, 48, 57 }, "AZ 09")]
        public void OneByteTextFoldsYoAndKeepsLatin(string text, byte[] bytes, string back)
        {
            Assert.Equal(bytes, ArrayOperation.ToAsciiArray(text));
            Assert.Equal(back, ArrayOperation.AsciiArrayToString(bytes));
        }

        [Fact]
        public void ShortTextStopsAtZeroOr255AndMasksListPositions()
        {
            // Reading stops at the first 0, so the 67 after it is dropped; 193 comes back as Б.
            Assert.Equal("AБ", ArrayOperation.AsciiArrayToStringNo255And0(new byte[] { 65, 193, 0, 67 }));
            // A 255 ends the text the same way a 0 does.
            Assert.Equal("A", ArrayOperation.AsciiArrayToStringNo255And0(new byte[] { 65, 255, 67 }));
            // Bits are numbered from 1, starting with the lowest bit of the first byte. 0x05 sets
            // bits 1 and 3, and 0x01 in the second byte is bit 9. With only 8 bits counted, the
            // second byte is not read, which gives "1,3".
            Assert.Equal("1,3,9", ArrayOperation.ConvertMaskBitToString(new byte[] { 0x05, 0x01 }, 16));
            Assert.Equal("1,3", ArrayOperation.ConvertMaskBitToString(new byte[] { 0x05, 0x01 }, 8));
            // Each byte becomes two upper-case hex digits, joined by the given separator.
            Assert.Equal("0A-FF", ArrayOperation.ConvertArrayToString(new byte[] { 0x0A, 0xFF }, "-"));
        }

        [Fact]
        public void ComboBoxesFillWithNameValueItemsAndSelectByValue()
        {
            ComboBox cb = new ComboBox();
            ForControls.FillComboboxNo0Yes1(cb);
            // Value 0 sits at index 1 of the no/yes list.
            ForControls.SelectValueComboBox(cb, 0);
            Assert.Equal(1, cb.SelectedIndex);
            // From 0 up to 5 in steps of 2 gives 0, 2 and 4; the start value shows the given text
            // instead of its number.
            ForControls.FillCombobox(cb, 0, 5, 2, "Выкл");
            Assert.Equal(new[] { "Выкл", "2", "4" }, new[] { cb.Items[0].ToString(), cb.Items[1].ToString(), cb.Items[2].ToString() });
            ForControls.SelectValueComboBoxNVInt(cb, 4);
            // 3 is not in the list, so the selection made by value 4 stays at index 2.
            ForControls.SelectValueComboBox(cb, 3);
            Assert.Equal(2, cb.SelectedIndex);
            // Values 1 to 4 are shown multiplied by 10 while each item keeps its raw value, so
            // selecting 2 shows "20" and the NV still holds 2.
            ForControls.FillComboboxUmnogit10(cb, 1, 4, 1);
            ForControls.SelectValueComboBox(cb, 2);
            Assert.Equal("20", cb.SelectedItem.ToString());
            Assert.Equal(2, (cb.SelectedItem as NV).value);
        }

        [Fact]
        public void TypedListItemKeepsItsValueAndNamesItself()
        {
            // An item built from a value alone shows that value, and a null value shows the text
            // "null".
            Assert.Equal("42", new ListViewItem<int>(42).ToString());
            Assert.Equal("null", new ListViewItem<string>((string)null).ToString());
            // The string array fills the sub-items, while the value is kept separately and typed.
            ListViewItem<Kind> row = new ListViewItem<Kind>(new[] { "Зона", "1" }, Kind.Plain);
            Assert.Equal(Kind.Plain, row.Value);
            Assert.Equal("1", row.SubItems[1].Text);
            // Given its own text, the item names itself in the Windows Forms list item form rather
            // than by its value.
            Assert.Contains("ListViewItem: ", new ListViewItem<int>("Холл", 1).ToString());
        }

        [Fact]
        public void GraphPanelPaintsWhatItsOwnerDraws()
        {
            using (GraphPanel panel = new GraphPanel { Size = new Size(8, 8) })
            using (Bitmap bmp = new Bitmap(8, 8))
            {
                // The handler fills the whole panel, so a red centre pixel shows that DrawToBitmap
                // raised Paint and kept the drawing.
                panel.Paint += (s, e) => e.Graphics.FillRectangle(Brushes.Red, 0, 0, 8, 8);
                panel.DrawToBitmap(bmp, new Rectangle(0, 0, 8, 8));
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(4, 4).ToArgb());
            }
        }

        /// <summary>
        /// A 1×1 GIF with two frames: colour 0 (black), then colour 1 (white).
        /// </summary>
        private static string TwoFrameGif()
        {
            byte[] frame0 = { 0x21, 0xF9, 4, 0, 10, 0, 0, 0, 0x2C, 0, 0, 0, 0, 1, 0, 1, 0, 0, 2, 2, 0x44, 1, 0 };
            // The second frame starts as a copy of the first, so the two differ only in the byte
            // set below.
            byte[] frame1 = (byte[])frame0.Clone();
            frame1[20] = 0x4C;
            MemoryStream m = new MemoryStream();
            m.Write(Encoding.ASCII.GetBytes("GIF89a"), 0, 6);
            m.Write(new byte[] { 1, 0, 1, 0, 0x80, 0, 0, 0, 0, 0, 255, 255, 255 }, 0, 13);
            m.Write(frame0, 0, frame0.Length);
            m.Write(frame1, 0, frame1.Length);
            m.WriteByte(0x3B);
            string file = Path.GetTempFileName();
            // The image goes to a temp file because the control is built from a file path.
            File.WriteAllBytes(file, m.ToArray());
            return file;
        }

        [Fact]
        public void GifDrawsItsFrameStretchedAndReversePlayBouncesAtTheEnds()
        {
            string file = TwoFrameGif();
            using (Form form = new Form())
            using (AnimationGif gif = new AnimationGif(file) { Size = new Size(6, 6), Reverse = true, FrameRate = 10 })
            using (Bitmap bmp = new Bitmap(6, 6))
            {
                form.Controls.Add(gif);
                // Reading Handle creates the window handles, so the child that shows the frame
                // exists and can be drawn.
                Assert.NotEqual(IntPtr.Zero, gif.Handle);
                // The first child is drawn at the control's 6×6 size; the dark centre pixel shows
                // that frame 0 is on screen before the animation starts.
                gif.Controls[0].DrawToBitmap(bmp, new Rectangle(0, 0, 6, 6));
                Assert.True(bmp.GetPixel(3, 3).GetBrightness() < 0.2);
                gif.Start();
                // With Reverse set, StepGif is 1 until the last frame is reached and then turns to
                // -1. The loop pumps messages so the timer can tick, and gives up after five
                // seconds so that a stalled animation fails the assert instead of hanging.
                DateTime end = DateTime.Now.AddSeconds(5);
                while (gif.StepGif == 1 && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }
                gif.Stop();
                Assert.Equal(-1, gif.StepGif);
            }
            // A missing file throws as soon as the control is built.
            Assert.Throws<FileNotFoundException>(() => new AnimationGif(file + ".none"));
        }

        [Fact]
        public void LogWritesStampedLinesOnlyWhileLoggingIsOn()
        {
            string file = Path.GetTempFileName();
            try
            {
                // With logging off, CreateStream opens nothing and WriteText is ignored, so no
                // file is open afterwards.
                WriteLog.IsLogging = false;
                WriteLog.CreateStream(file);
                WriteLog.WriteText("skipped");
                Assert.False(WriteLog.IsOpenFile);
                WriteLog.IsLogging = true;
                // Once logging is on, writing without a stream and opening an empty path both
                // throw the base Exception type, which Assert.Throws matches exactly.
                Assert.Throws<Exception>(() => WriteLog.WriteText("no stream"));
                Assert.Throws<Exception>(() => WriteLog.CreateStream(""));
                WriteLog.CreateStream(file);
                // Both calls land in the file; each line ends with three millisecond digits, then
                // " | " and the text.
                WriteLog.ConsoleWriteLine("one", true);
                WriteLog.ConsoleWriteLineAlways("two");
                // The log stream is still open, so the file is read with FileShare.ReadWrite.
                using (StreamReader r = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    // Splitting on the newline and dropping empty entries leaves exactly the two
                    // written lines.
                    string[] lines = r.ReadToEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    Assert.Equal(2, lines.Length);
                    Assert.Matches(@":\d{3} \| one$", lines[0]);
                    Assert.EndsWith(" | two", lines[1]);
                }
            }
            finally { WriteLog.IsLogging = false; }
        }
    }
}
