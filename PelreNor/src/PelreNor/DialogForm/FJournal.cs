/*
 * Runs the journal window as a mode-driven request/reply exchange over USB. Commands are queued
 * through StaticData.Usb.AddPacket, and replies come back through InvokLastPacket (journal info,
 * giving the newest event number), InvokePacket (one event per JOURNAL_READ_ONE) and SetTime.
 * CountEventBtClick holds the current mode. A positive value is a batch size counted back from the
 * newest event, -1 fetches events newer than those held, -2 bisects for the start day, -3 walks
 * back to that day's first event and -4 reads forward until the end day is passed. Events kept
 * collect in listItems and widen MaskFilterZone and MaskFilterDevice, and DrawListItems rebuilds
 * the filter lists from those masks before handing listItems to the journal block. On load the
 * form polls the device clock every second, and the first time reply starts a read of the last 50
 * events.
 */
using PelreNor.UserControls.JournalFromAp;
using libObjects;
using LibrarySYRETIA.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using UsbHidSYRETIA;

namespace PelreNor.DialogForm
{
    /// <summary>
    /// общий принцип работы таков: 
    /// Чтобы считать определенный интервал необходимо узнать номер последнего события, 
    /// и по методу двоиного деления пройти всю адресную линию для того чтобы определить
    /// какой номер событий лежит на левой границе, и на правой границе, после этого идет
    /// генерация пакетов для считываения. 
    /// </summary>
    public partial class FJournal : Form
    {
        private PelreNor.UserControls.JournalFromAp.UsJournalBlock journalBlock1;
        private Button btMoreDownload;
        /// <summary>
        /// Raised when the window closes, after the exit packets have been queued.
        /// </summary>
        public event delegateClose CloseForm;
        public delegate void delegateClose();

        public FJournal()
        {
            InitializeComponent();
            // The journal view and the "more" button are built here in code and parented to
            // panelContent and panel1; the button's caption stays empty until UpdataTextBtMore
            // sets one.
            journalBlock1 = new UsJournalBlock();
            journalBlock1.AutoScroll = true;
            journalBlock1.AutoSize = true;
            journalBlock1.Dock = DockStyle.Fill;
            journalBlock1.Location = new System.Drawing.Point(0, 0);
            journalBlock1.Name = "journalBlock1";
            journalBlock1.Size = new System.Drawing.Size(1067, 718);
            journalBlock1.TabIndex = 6;
            this.panelContent.Controls.Add(journalBlock1);
            btMoreDownload = new Button();
            btMoreDownload.Dock = DockStyle.Fill;
            btMoreDownload.Location = new System.Drawing.Point(0, 0);
            btMoreDownload.Name = "btMoreDownload";
            btMoreDownload.Size = new System.Drawing.Size(1067, 33);
            btMoreDownload.TabIndex = 7;
            btMoreDownload.Text = "button1";
            btMoreDownload.UseVisualStyleBackColor = true;
            this.panel1.Controls.Add(btMoreDownload);
            btMoreDownload.Click += btMoreDownload_Click;
            this.groupBox4.BackColor = StaticData.ColorsProgramm.ActivationContent;
            btMoreDownload.Text = "";

            // The journal-erase button is shown only while StaticData.Logging is set.
            if (StaticData.Logging)
                btClearJournal.Visible = true;
            else
                btClearJournal.Visible = false;

            // Both pickers are capped at the current moment, then bound to each other so the start
            // cannot pass the end; dtp_ValueChanged keeps these bounds in step afterwards.
            dtpRight.MaxDate = DateTime.Now;
            dtpLeft.MaxDate = DateTime.Now;

            dtpLeft.MaxDate = dtpRight.Value;
            dtpRight.MinDate = dtpLeft.Value;
        }


        /// <summary>
        /// Polls the device clock once a second after load until the first time reply sets
        /// isGetTime.
        /// </summary>
        Timer timerGetTime = new Timer();

        /// <summary>
        /// Upper bound on how many events listItems may hold; CreateQueueLastEvent and the refresh
        /// branch of InvokLastPacket both clip their requests against it.
        /// </summary>
        int countEventPribor = 9850;
        //флаг обновлялась ли форма
        bool isUpdateFilter = true;
        //флаг того, что событие добавится в начало или конец
        bool isLastAdd = true;
        //обновление процентов загрузки
        public void ProgressUpdate(int value, bool visible)
        {
            // Visibility is written only when it changes, and the journal view is then shown or
            // hidden to match.
            progressBar1.Value = value;

            if (progressBar1.Visible != visible)
                progressBar1.Visible = visible;

            VisibleJournalBlock();
        }
        bool directionProgress = true;


        //выставляет какой компонет будет видимым 
        //журнал или инфо текст
        private void VisibleJournalBlock()
        {
            // The journal view is shown only when neither the progress bar nor the info label is
            // visible, and the filter panel and "more" button are enabled only while it shows, so
            // filters cannot be changed during a read.
            if (progressBar1.Visible || labInfo.Visible)
                journalBlock1.Visible = false;
            else
                journalBlock1.Visible = true;

            panelRight.Enabled = journalBlock1.Visible;
            btMoreDownload.Enabled = journalBlock1.Visible;
        }

        private void FJournal_Load(object sender, EventArgs e)
        {
            // The filter lists are built while both masks are still clear, so they start empty and
            // fill in as events are read.
            CreateContrls();

            timerGetTime.Interval = 1000;
            timerGetTime.Tick += TimerGetTime_Tick;
            QueryTime();
            timerGetTime.Start();


        }

        private void FJournal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A clock that has not answered is asked no more, so the queue is no longer cleared.
            timerGetTime.Stop();
            StaticData.Usb.ClearQueue();
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Pribor,
               new byte[] { (byte)Define.TypeMessage.EXIT_JOURNALLOG }, false);
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Pribor,
                new byte[] { (byte)Define.TypeMessage.CMD_SEND_NOSLEEP, 99 }, false);
            if (CloseForm != null)
                CloseForm();
        }

        private void TimerGetTime_Tick(object sender, EventArgs e)
        {
            // TIME_GET is re-sent each second until InvokeSetTime receives a reply and stops this
            // timer.
            if (isGetTime == false)
            {
                QueryTime();
            }
        }
        private void QueryTime()
        {
            // Clearing first means a time request replaces whatever packets were still queued.
            StaticData.Usb.ClearQueue();
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Pribor,
                new byte[] { (byte)Define.TypeMessage.TIME_GET }, false);
        }

        //создает и заполняет контрольные элементы
        private void CreateContrls()
        {
            try
            {
                // isUpdateFilter is lowered so the ItemChecked events raised while items are added
                // do not each run UpdateForm; finally restores it.
                isUpdateFilter = false;
                #region Зоны

                lvZone.Items.Clear();
                for (int i = 0; i < StaticData.CountZone; i++)
                {
                    // A zone is listed only when its bit is set in MaskFilterZone, that is, when
                    // some read event touched it. Bit i sits in byte i / 8 at position i % 8, so
                    // zone index 10 is byte 1, bit 2.
                    if (Func.getIntFromByte(MaskFilterZone[i / 8], i % 8, 1) == 1)
                    {
                        // The highest zone index gets the notification-zone caption instead of a
                        // number.
                        string text = i == StaticData.CountZone - 1
                               ? "Зона оповещения"
                               : "№" + (i + 1).ToString();

                        MyItem item = new MyItem();
                        item.Text = text;
                        // Tag keeps the zero-based index that CreateFilter and FiltersToString
                        // read back, while the caption shows index + 1; every rebuild lists items
                        // checked.
                        item.Tag = i;
                        item.Checked = true;

                        lvZone.Items.Add(item);
                    }
                }
                #endregion
                #region Устройства
                lvDevices.Items.Clear();
                for (int i = 0; i < StaticData.CountDevice; i++)
                {
                    // Devices follow the same rule, using MaskFilterDevice filled by
                    // AddMaskToFilterMask.
                    if (Func.getIntFromByte(MaskFilterDevice[i / 8], i % 8, 1) == 1)
                    {
                        MyItem item = new MyItem();
                        item.Text = "№" + (i + 1).ToString();

                        item.Tag = i;
                        item.Checked = true;
                        lvDevices.Items.Add(item);
                    }
                }
                #endregion
            }
            catch
            {
                isUpdateFilter = true;
            }
            finally
            {
                isUpdateFilter = true;
            }
        }


        // обработка события чек на группе зон и устройств
        private void cbGroup_CheckedChanged(object sender, EventArgs e)
        {
            string name = ((CheckBox)sender).Name;
            bool check = ((CheckBox)sender).Checked;
            switch (name)
            {
                case "cbGroupZone":
                    break;
                case "cbGroupDevice":
                    break;
            }
        }
        /// <summary>
        /// обработка события нажатия на Linklabel
        /// </summary>
        private void linkLabel_Click(object sender, EventArgs e)
        {
            // Each of the four select/clear links is routed by control name to its list, and
            // UpdateForm then runs once for the whole change.
            switch (((LinkLabel)sender).Name)
            {
                case "llCollapsedZone":
                    ColExListView(lvZone, false);
                    break;
                case "llExpandedZone":
                    ColExListView(lvZone, true);
                    break;
                case "llCollapsedDevice":
                    ColExListView(lvDevices, false);
                    break;
                case "llExpandedDevice":
                    ColExListView(lvDevices, true);
                    break;
            }
            UpdateForm();
        }

        private void ColExListView(ListView lv, bool check)
        {
            // Per-item ItemChecked handlers are silenced while looping, so the caller applies the
            // filter once rather than once per item.
            isUpdateFilter = false;
            foreach (ListViewItem item in lv.Items)
            {
                item.Checked = check;
            }
            isUpdateFilter = true;
        }

        private void lvZone_ItemChecked(object sender, ItemCheckedEventArgs e)
        {

            // A zone checkbox change re-filters events already read; nothing is fetched from the
            // device.
            UpdateForm();
        }
        private void lvDevices_ItemChecked(object sender, ItemCheckedEventArgs e)
        {

            UpdateForm();
        }
        /// <summary>
        /// закрытие формы
        /// </summary>
        private void btClose_Click(object sender, EventArgs e)
        {
            StaticData.Usb.ClearQueue();
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Pribor,
              new byte[] { (byte)Define.TypeMessage.EXIT_JOURNALLOG }, false);
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Pribor,
                new byte[] { (byte)Define.TypeMessage.CMD_SEND_NOSLEEP, 99 }, false);
            if (CloseForm != null)
                CloseForm();
        }


        #region BtDateTime

        private void btSetTimeToPribor_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Вы действительно хотите изменить дату и время в приборе?", StaticData.NameProgramm, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                DateTime dt = DateTime.Now;
                // Only the last two digits of the year are sent: the first two characters of the
                // four-digit year string are removed before parsing.
                int year = Convert.ToInt32(dt.Year.ToString().Remove(0, 2));

                // Packet layout is the command byte, then seconds, minutes, hours, day, month,
                // two-digit year and weekday, in that order.
                byte[] array = new byte[8];
                array[0] = (byte)Define.TypeMessage.TIME_SET;
                array[1] = (byte)dt.Second;
                array[2] = (byte)dt.Minute;
                array[3] = (byte)dt.Hour;
                array[4] = (byte)dt.Day;
                array[5] = (byte)dt.Month;
                array[6] = (byte)year;
                // DayOfWeek counts Sunday as 0, so the device receives 1 for Sunday through 7 for
                // Saturday.
                array[7] = (byte)(dt.DayOfWeek + 1);

                StaticData.Usb.ClearQueue();
                StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Pribor, array, false);

            }
        }



        /// <summary>
        /// Set by the Read button so the next time reply only updates the clock display and does
        /// not also start a fresh last-50 read.
        /// </summary>
        bool isGetTimeClickButton = false; //bt
        /// <summary>
        /// Becomes true on the first time reply and is never cleared in this class, which ends the
        /// once-a-second polling.
        /// </summary>
        bool isGetTime = false; //правильное или нет

        private void btGetTimeInPribor_Click(object sender, EventArgs e)
        {
            isGetTimeClickButton = true;

            StaticData.Usb.ClearQueue();
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Pribor,
                new byte[] { (byte)Define.TypeMessage.TIME_GET }, false);

        }
        #endregion

        private void btClearJournal_Click(object sender, EventArgs e)
        {
            // The erase command is queued only after the user confirms with Yes; the last events
            // are then read again, so that the list shows the emptied journal.
            if (MessageBox.Show("Уверен?", "Отчистка журнала", MessageBoxButtons.YesNo)
                == DialogResult.Yes)
            {
                byte[] array = new byte[1];
                array[0] = (byte)Define.TypeMessage.JOURNAL_ERASE;
                StaticData.Usb.SetSleepResend(5000);
                StaticData.Usb.ClearQueue();
                StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Pribor, array, false);
                btLastEvent_Click(btLast50, e);
            }
        }


        //устанавливает дату и время в форме
        public void SetTime(DateTime time, bool isError)
        {
            // Entry point for a time reply; any exception from InvokeSetTime is swallowed, so a
            // failure part-way simply stops the update.
            try
            {
                InvokeSetTime(time, isError);
            }
            catch (Exception)
            {
            }
        }

        private void InvokeSetTime(DateTime time, bool isError)
        {

            isGetTime = true;
            timerGetTime.Stop();

            // timeLoad is the running clock that timer1 advances, and timeGet keeps the value as
            // received.
            this.timeLoad = time;
            this.timeGet = time;

            // Every time reply resets the batch size to 50, the step the "more" button uses.
            CountEventBtClick = 50;
            UpdataTextBtMore();
            // A reply not triggered by the Read button starts a last-50 read by passing btLast50
            // to the click handler, whose Tag supplies the count.
            if (isGetTimeClickButton == false)
            {
                btLastEvent_Click(btLast50, new EventArgs());
            }
            isGetTimeClickButton = false;
            DrawTime(timeGet, isError);
            // The local clock ticks only when the device reported a valid time.
            timer1.Enabled = !isError;
        }

        public void DrawTime(DateTime time, bool isError)
        {
            if (isError)
            {
                labDateTime.Text = "Ошибка времени в приборе.";
                return;
            }

            labDateTime.Text = time.ToString();
        }
        #region Для журнала событий, фильтры и т.д

        private void DrawListItems()
        {
            // The info label is hidden via Invoke, the same way InvokePacket updates it.
            this.Invoke(new Action(() =>
            {
                EnableLabelInfo(false, "");
            }));

            // isListDrawn is false while drawing and true once a draw has finished;
            // timer1_Tick keeps calling this method until that first draw completes.
            isListDrawn = false;
            // Rebuilding the lists from the masks re-checks every zone and device, so each fresh
            // draw starts with no zone or device excluded.
            CreateContrls();
            if (listItems != null)
            {
                JournalItem.TransportFilter filter = CreateFilter();

                journalBlock1.DrawForm(listItems, filter);
                UpdateLabCurrenCount();
            }
            isListDrawn = true;
        }
        private void UpdateForm()
        {
            // Skipped while isUpdateFilter is lowered and whenever the window has no live handle.
            if (isUpdateFilter == false)
                return;
            if (IsHandleCreated == false)
                return;
            if (IsDisposed == true)
                return;


            JournalItem.TransportFilter filter = CreateFilter();
            // Re-filters the events the journal block already holds; unlike DrawListItems, it
            // neither rebuilds the lists nor passes listItems again.
            journalBlock1.UpdateForm(filter);
            UpdateLabCurrenCount();

        }

        private void UpdateLabCurrenCount()
        {
        }

        /// <summary>
        /// Получить список событий с примененным фильтром
        /// </summary>
        private List<JournalItem> GetFilteringList()
        {
            JournalItem.TransportFilter filter = CreateFilter();
            return JournalItem.GetVisibleItems(JournalItem.FilterList(listItems, filter));
        }
        /// <summary>
        /// обновят текст на кнопке "еще", так-же делает ссылку не кликабельной 
        /// если все уже прочитано или кликабельной если не все еще еще вычитано
        /// </summary>
        private void UpdataTextBtMore()
        {
            // CountEventBtClick doubles as the "more" batch size: a positive value is shown on the
            // button, while zero or the negative mode codes blank and disable it.
            if (CountEventBtClick > 0)
            {
                countEventBtMore = CountEventBtClick;
                btMoreDownload.Text = "<< Еще " + CountEventBtClick.ToString() + " >>";
                btMoreDownload.Enabled = true;
            }
            else
            {
                btMoreDownload.Text = "";
                btMoreDownload.Enabled = false;
            }
        }

        /// <summary>
        /// Bit masks of the zones and radio devices seen in read events, one bit per index;
        /// btLastEvent_Click clears them before each new read.
        /// </summary>
        byte[] MaskFilterZone = new byte[64];
        byte[] MaskFilterDevice = new byte[64];

        private JournalItem.TransportFilter CreateFilter()
        {
            // Eight bytes give one bit for each index from 0 to 63, with index n at byte n / 8 and
            // position n - n / 8 * 8, so device index 13 is byte 1, bit 5. Unchecked items write
            // 0, so only checked ones end up set.
            byte[] maskZone = new byte[8];

            foreach (ListViewItem item in lvZone.Items)
            {
                int number = (int)item.Tag;
                int value = Convert.ToInt32(item.Checked);

                maskZone[number / 8] = Func.setByteToInt(maskZone[number / 8], value, number - ((number / 8 * 8)), 1);
            }


            byte[] maskDevice = new byte[8];

            foreach (ListViewItem item in lvDevices.Items)
            {
                int number = (int)item.Tag;
                int value = Convert.ToInt32(item.Checked);

                maskDevice[number / 8] = Func.setByteToInt(maskDevice[number / 8], value, number - ((number / 8 * 8)), 1);
            }

            // Event-type flags come straight from the five checkboxes, including the hidden Action
            // box, which the designer leaves checked.
            return new JournalItem.TransportFilter()
            {
                Norma = chbNorma.Checked,
                Fault = chbFault.Checked,
                Alarm = chbAlarm.Checked,
                Action = chbAction.Checked,
                Neutral = chbNeutral.Checked,
                MaskZone = maskZone,
                MaskDevice = maskDevice
            };
        }

        #endregion

        #region Для поиска событий по дате

        /// <summary>
        /// Keeps the start picker at or before the end picker; any exception the pickers raise
        /// while the bounds move is swallowed.
        /// </summary>
        private void SetBorderDateTime()
        {
            try
            {
                dtpLeft.MaxDate = dtpRight.Value;
                dtpRight.MinDate = dtpLeft.Value;
            }
            catch
            {
            }
        }


        #region Команды для работы:

        /// <summary>
        /// Next row number requested during bisection; when a read fails, it is nudged by one and
        /// requested again.
        /// </summary>
        int borderFind = 0;

        /// <summary>
        /// Batch and refresh reads keep this list newest first: batches append as numbers go down,
        /// and refreshes insert newer events at the front. Interval reads append oldest first.
        /// </summary>
        List<JournalItem> listItems;

        /// <summary>
        /// In batch reads this is the lowest number requested, and InvokePacket stops and draws
        /// when that event arrives.
        /// </summary>
        int lastNumberEvert = 0; //последнее прибавление при вычитке в списке по крнопкам обх и обм

        /// <summary>
        /// Set from the clicked button's Tag: 50, 100, 250, 500 or 1000 for batch reads and -2 for
        /// the interval search.
        /// </summary>
        int CountEventBtClick = 0;
        /// <summary>
        /// The batch size shown on the "more" button, kept while reads change CountEventBtClick.
        /// </summary>
        int countEventBtMore = 0;
        /// <summary>
        /// нажатие на кнопку последние, 
        /// последние 50,
        /// последних 103 ит..д
        /// устанавливает для приборов размер с которым будет считываться
        /// </summary>
        private void btLastEvent_Click(object sender, EventArgs e)
        {

            // The bisection bracket restarts at 0..0 and is widened by the first info reply.
            leftBorderFindL = 0;
            leftBorderFindR = 0;

            WriteLog.ConsoleWriteLine("btLastEvent_Click start", true);
            // Masks are cleared so the filter lists show only the zones and devices of events read
            // from now on.
            Func.fillArrayByte(MaskFilterZone, 0);
            Func.fillArrayByte(MaskFilterDevice, 0);

            listItems = new List<JournalItem>();

            Button bt = (Button)sender;
            CountEventBtClick = Convert.ToInt32(bt.Tag);
            UpdataTextBtMore();


            // JOURNAL_READ_INFO starts every read: its reply, handled by InvokLastPacket, supplies
            // the newest event number that the batch or search is measured from.
            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Pribor,
                new byte[] { (byte)Define.TypeMessage.JOURNAL_READ_INFO }, false);
            BlockForm();
            WriteLog.ConsoleWriteLine("btLastEvent_Click finish", true);

        }

        private void btLastLast_Click(object sender, EventArgs e)
        {
            WriteLog.ConsoleWriteLine("btLastLast_Click start", true);
            // -1 marks a refresh: InvokLastPacket fetches only events newer than listItems[0] and
            // keeps those already read.
            CountEventBtClick = -1;

            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Pribor,
                new byte[] { (byte)Define.TypeMessage.JOURNAL_READ_INFO }, false);
            BlockForm();
            WriteLog.ConsoleWriteLine("btLastLast_Click finish", true);
        }

        /// <summary>
        /// от кнопки "еще <<" отправляет запрос 
        /// </summary>
        private void btMoreDownload_Click(object sender, EventArgs e)
        {
            // Reads the next batch, of the size shown on the button, below the oldest held event
            // and appends it. With oldest 1150 and batch 50, CreateQueueLastEvent(1149) requests
            // 1149 down to 1100, and lastNumberEvert gets the same stop number, 1100.
            // An empty list has no oldest event: nothing is read.
            if (listItems != null && listItems.Count > 0)
            {
                CountEventBtClick = countEventBtMore;
                isLastAdd = true;
                lastNumberEvert = listItems[listItems.Count - 1].Number - CountEventBtClick;
                CreateQueueLastEvent(listItems[listItems.Count - 1].Number - 1);
            }
        }

        private DateTime Set000Time(DateTime dt, bool isMin)
        {
            // Widens a picker value to a whole day: 00:00:00 for the start bound, 23:59:59 for the
            // end.
            if (isMin)
            {
                return new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
            }
            else
            {
                return new DateTime(dt.Year, dt.Month, dt.Day, 23, 59, 59);
            }
        }
        #endregion

        #region Обработка пакетов чтения журнала


        //обработка пакета инфо или ошибка, 
        //если пакет инфо значит необходимо запустить цикл чтения списка событий
        public void InvokLastPacket(byte[] data)
        {
            // The info reply is parsed as a journal item whose Number is the newest event in the
            // device.
            JournalItem ji = new JournalItem(data);
            lastNumberEvert = ji.Number;

            // In interval mode, this first reply seeds the bisection for the start day; a newest
            // event before the start day leaves nothing to read.
            if (CountEventBtClick == -2)
            {
                isLastAdd = true;
                if (CompareDT(ji.getDateTime(), Set000Time(dtpLeft.Value, true)) < 0)
                {
                    DrawListItems();
                    return;
                }
                FindLeftBorderItem(ji);
            }

            if (CountEventBtClick == -1)
            {
                if (listItems.Count != 0)
                {
                    // Refresh count is the newest number in the device minus the newest held.
                    // With 1210 and 1200 it is 10, and CreateQueueLastEvent(1210) then requests
                    // 1210 down to 1201, ten events.
                    CountEventBtClick = lastNumberEvert - listItems[0].Number;
                    // Clipped so the list cannot grow past countEventPribor.
                    if (listItems.Count + CountEventBtClick > countEventPribor)
                        CountEventBtClick = countEventPribor - listItems.Count;
                    if (CountEventBtClick > 0)
                    {
                        // New events go to the front rather than the end, at positions tracked by
                        // counterJI.
                        isLastAdd = false;
                        CreateQueueLastEvent(lastNumberEvert);
                        return;
                    }
                }
            }
            else
            {
                // Batch read: append events from the newest one down.
                isLastAdd = true;
                CreateQueueLastEvent(lastNumberEvert);
            }
        }
        /// <summary>
        /// Number of the last valid event seen, or the row above a batch's first; failed reads are
        /// placed relative to it, and the -3 and -4 steps restart from it.
        /// </summary>
        int oldNumber;
        /// <summary>
        /// Counts consecutive replies with a non-positive Number; after five, the current read
        /// gives up.
        /// </summary>
        int counterErrorNumberJi = 0;
        /// <summary>
        /// Handles the reply to one JOURNAL_READ_ONE request, where success false means the device
        /// had no event at that number; exceptions are swallowed, so a bad packet ends only that
        /// reply's handling.
        /// </summary>
        public void InvokePacket(byte[] data, bool success)
        {
            try
            {
                // Outside the bisection a row with no event is taken as an event numbered 0.
                if (success || CountEventBtClick != -2)
                {
                    JournalItem ji = new JournalItem(success ? data : new byte[0]);

                    // Interval ends are widened to whole days before comparing.
                    DateTime min = Set000Time(dtpLeft.Value, true);
                    DateTime max = Set000Time(dtpRight.Value, false);

                    if (CountEventBtClick == -4) //считывание с каждыйм милисом
                    {
                        // In forward mode a retry asks for oldNumber + 2: with oldNumber 700, each
                        // retry requests 702, up to five times, after which whatever was collected
                        // is drawn.
                        if (ji.Number <= 0)
                        {
                            if (counterErrorNumberJi < 5)
                            {
                                counterErrorNumberJi++;
                                SetPacketNumberRow(oldNumber + 2);
                                return;
                            }
                            else
                            {
                                DrawListItems();
                                return;
                            }
                        }

                        counterErrorNumberJi = 0;

                        // Events up to the end day are kept and the next number is requested, one
                        // packet per reply; the first later event ends the read and triggers the
                        // draw.
                        if (CompareDT(ji.getDateTime(), max) <= 0)
                        {
                            Invoke(new Action(() =>
                            {
                                EnableLabelInfo(true, "Чтение интервала: " + ji.getDateTime().ToString());
                            }));
                            listItems.Add(ji);
                            AddMaskToFilterMask(ji);
                            SetPacketNumberRow(ji.Number + 1);
                            oldNumber = ji.Number;
                        }
                        else
                        {
                            DrawListItems();
                            return;
                        }

                    }
                    else if (CountEventBtClick == -3) //поиск правой границы с каждым милисом
                    {
                        // In backward mode a retry asks for oldNumber - 2; after five failures the
                        // walk switches to forward mode from oldNumber.
                        if (ji.Number <= 0)
                        {
                            if (counterErrorNumberJi < 5)
                            {
                                counterErrorNumberJi++;
                                SetPacketNumberRow(oldNumber - 2);
                                return;
                            }
                            else
                            {
                                CountEventBtClick = -4;
                                SetPacketNumberRow(oldNumber);
                                return;
                            }
                        }

                        counterErrorNumberJi = 0;

                        // While still on or after the start day, the number is remembered and the
                        // one below is requested. The first earlier event means oldNumber is the
                        // interval's first event, so forward reading begins from it.
                        if (CompareDT(ji.getDateTime(), min) >= 0)
                        {
                            oldNumber = ji.Number;
                            SetPacketNumberRow(ji.Number - 1);
                        }
                        else
                        {
                            CountEventBtClick = -4;
                            SetPacketNumberRow(oldNumber);
                            oldNumber = ji.Number;
                        }
                    }
                    else if (CountEventBtClick == -2) //поиск левой границы с помощью двоичного поиска
                    {
                        Invoke(new Action(() =>
                        {
                            EnableLabelInfo(true, "Поиск событий заданного интервала");
                        }));
                        FindLeftBorderItem(ji);
                    }
                    else // обычное добавление событий в список
                    {

                        // A failed row is passed over, as the rows below it are still queued:
                        // with 1180 read, failures at 1179, 1178 and on to 1175 wait for the next
                        // row. A failure at the batch's last row ends the batch, and the sixth
                        // failure in a row drops the rest of it; both draw what was read.
                        if (ji.Number <= 0)
                        {
                            if (counterErrorNumberJi < 5 && oldNumber - counterErrorNumberJi - 1 > lastNumberEvert)
                            {
                                counterErrorNumberJi++;
                                return;
                            }
                            else
                            {
                                StaticData.Usb.ClearQueue();
                                counterJI = 0;
                                DrawListItems();
                                return;
                            }
                        }

                        oldNumber = ji.Number;
                        counterErrorNumberJi = 0;
                        AddMaskToFilterMask(ji);
                        // isLastAdd picks append for batches or front insertion for refreshes;
                        // counterJI keeps refreshed events in arrival order, newest first.
                        if (isLastAdd)
                            listItems.Add(ji);
                        else
                        {
                            listItems.Insert(counterJI, ji);
                            counterJI++;
                        }

                        // The batch ends when the event numbered lastNumberEvert arrives, and
                        // counterJI is reset for the next refresh.
                        if (lastNumberEvert == ji.Number)
                        {
                            counterJI = 0;
                            DrawListItems();
                            return;
                        }
                    }
                }
                else //если нет событий с таким значением, то просто выставляет
                {

                    // Bisecting, no event at borderFind: move one down, or one up when already at
                    // 0, and ask again, so 500 becomes 499 and 0 becomes 1.
                    if (borderFind - 1 < 0)
                        borderFind++;
                    else
                        borderFind--;

                    SetPacketNumberRow(borderFind);
                }
            }
            catch (Exception)
            {
            }
        }


        public void EnableLabelInfo(bool enable, string text)
        {
            try
            {
                // Visibility is toggled only on change, each time re-deciding whether the journal
                // view or the info label shows; exceptions are swallowed.
                if (enable != labInfo.Visible)
                {
                    labInfo.Visible = enable;
                    VisibleJournalBlock();
                }

                labInfo.Text = text;

            }
            catch (Exception)
            {
            }
        }

        // сделано для того чтобы в фильтре выводилисть только те устройства
        //и только те зоны которые были прочитанны
        private void AddMaskToFilterMask(JournalItem ji)
        {
            // Zone bits are ORed byte by byte, so once any read event sets a zone, it stays
            // listed.
            for (int i = 0; i < ji.MaskZone.Length; i++)
            {
                MaskFilterZone[i] = (byte)(MaskFilterZone[i] | ji.MaskZone[i]);
            }

            // Only radio-device sources mark a device; SourceCodeValue is one-based, so device 12
            // sets index 11, which is byte 1, bit 3.
            if (ji.SourceCodeType == SectionField.enTypeEllement.RR)
            {
                int index = ji.SourceCodeValue - 1;
                MaskFilterDevice[index / 8] = Func.setByteToInt(MaskFilterDevice[index / 8], 1, index % 8, 1);
            }
        }
        /// <summary>
        /// создает запрос на вычитывания диапазона событий
        /// </summary>
        private void CreateQueueLastEvent(int lastEvent)
        {
            // firstEvent makes the batch size with lastEvent, floored at 1: lastEvent 1200 with
            // batch 50 gives 1151, while lastEvent 30 gives 1.
            int firstEvent = 1;
            if ((lastEvent - CountEventBtClick) <= 0)
                firstEvent = 1;
            else
                firstEvent = lastEvent - CountEventBtClick + 1;

            // With events already held, firstEvent is raised to no more than countEventPribor
            // below the newest held number, so newest 10000 and firstEvent 100 become 150.
            if (listItems.Count != 0)
            {
                if (listItems[0].Number - countEventPribor > firstEvent)
                    firstEvent = listItems[0].Number - countEventPribor;
            }


            // The batch size is rewritten to the count actually requested.
            CountEventBtClick = lastEvent - firstEvent + 1;

            //если в приборе нет такого кол-во событий то отображаем и выходим
            if (lastEvent == 0 || listItems.Count >= countEventPribor)
            {
                MessageBox.Show("Нет событий для вычитывания", StaticData.NameProgramm);
                DrawListItems();
                return;
            }

            lastNumberEvert = firstEvent;
            oldNumber = lastEvent + 1;
            counterErrorNumberJi = 0;
            try
            {

                // CountCMDforPercent receives the count, and sending is held with SendStop while
                // the whole range is queued newest first; SendStart in finally resumes sending
                // even on failure.
                StaticData.CountCMDforPercent = CountEventBtClick;
                StaticData.Usb.SendStop();
                for (int i = lastEvent; i >= firstEvent; i--)
                {
                    byte[] array = new byte[5];
                    array[0] = (byte)Define.TypeMessage.JOURNAL_READ_ONE;

                    // Each packet is the command byte followed by the four bytes
                    // BitConverter.GetBytes gives for the event number, in the machine's byte
                    // order.
                    Array.Copy(BitConverter.GetBytes(i), 0, array, 1, 4);

                    StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Pribor, array, false);
                }
                StaticData.Usb.SendStart();
            }
            catch (Exception ex)
            {
                StaticData.Usb.SendStart();
                StaticData.CountCMDforPercent = 0;
                WriteLog.ConsoleWriteLine(ex.StackTrace + Environment.NewLine + ex.Message, true);
            }
            finally
            {
                StaticData.Usb.SendStart();
            }
        }

        /// <summary>
        /// Queues reads for every number from leftBorderFindL up to rightBorderFindR in ascending
        /// order, holding sending while queuing, as CreateQueueLastEvent does.
        /// </summary>
        private void CreateQueueIntervalEvent()
        {
            try
            {
                
                StaticData.CountCMDforPercent = rightBorderFindR - leftBorderFindL;

                StaticData.Usb.SendStop();
                for (int i = leftBorderFindL; i <= rightBorderFindR; i++)
                {
                    byte[] array = new byte[5];
                    array[0] = (byte)Define.TypeMessage.JOURNAL_READ_ONE;

                    Array.Copy(BitConverter.GetBytes(i), 0, array, 1, 4);

                    StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Pribor, array, false);
                }
                StaticData.Usb.SendStart();
            }
            catch (Exception ex)
            {
                StaticData.Usb.SendStart();
                StaticData.CountCMDforPercent = 0;
                WriteLog.ConsoleWriteLine(ex.StackTrace + Environment.NewLine + ex.Message, true);
            }
            finally
            {
                StaticData.Usb.SendStart();
            }

        }

        //метод двоично поиска левой границы события
        private void FindLeftBorderItem(JournalItem ji)
        {
            Invoke(new Action(() =>
            {
                EnableLabelInfo(true, "Поиск событий заданного интервала");
            }));
            // The search target is the start of the left picker's day.
            DateTime time = Set000Time(dtpLeft.Value, true);

            // An invalid reply ends the search, and the backward walk resumes from the last good
            // number.
            if (ji.Number <= 0)
            {
                CountEventBtClick = -3;
                SetPacketNumberRow(oldNumber);
                return;
            }

            oldNumber = ji.Number;


            // An event after the start day moves the upper end to its number, and an event on or
            // before that day moves the lower end.
            if (CompareDT(ji.getDateTime(), time) > 0)
                leftBorderFindR = ji.Number;
            else if (CompareDT(ji.getDateTime(), time) <= 0)
                leftBorderFindL = ji.Number;

            // A closed bracket means the lower end is on or before the start day, so the backward
            // walk starts there.
            if (Math.Abs(leftBorderFindL - leftBorderFindR) == 0)
            {
                CountEventBtClick = -3;
                SetPacketNumberRow(leftBorderFindL);
                return;
            }
            // Adjacent ends collapse onto the upper one, which is requested next; its reply then
            // closes the bracket.
            if (Math.Abs(leftBorderFindL - leftBorderFindR) == 1)
            {
                leftBorderFindL = leftBorderFindR;
                borderFind = leftBorderFindL;
            }
            else
            {
                // Otherwise the midpoint is measured down from the upper end: with 0 and 1200 it
                // is 600, and if event 600 lies before the day, the next request is 1200 - 300 =
                // 900.
                borderFind = leftBorderFindR - (leftBorderFindR - leftBorderFindL) / 2;
            }

            // An event on the start day itself ends bisection early, and the walk back starts from
            // leftBorderFindL.
            if (CompareDT(ji.getDateTime(), time) == 0)
            {
                CountEventBtClick = -3;
                SetPacketNumberRow(leftBorderFindL);
                return;
            }

            SetPacketNumberRow(borderFind);
        }

        /// <summary>
        /// Bisects for the end picker's value in the same way. Once the ends are within 2,
        /// rightBorderFindR becomes lastNumberEvert, the mode becomes -1, and
        /// CreateQueueIntervalEvent queues the whole interval.
        /// </summary>
        private void FindRightBorderItem(JournalItem ji)
        {

            if (CompareDT(ji.getDateTime(), dtpRight.Value) > 0)
                rightBorderFindR = ji.Number;
            if (CompareDT(ji.getDateTime(), dtpRight.Value) <= 0)
                rightBorderFindL = ji.Number;

            borderFind = rightBorderFindR - (rightBorderFindR - rightBorderFindL) / 2;

            if (Math.Abs(rightBorderFindL - rightBorderFindR) <= 2)
            {
                lastNumberEvert = rightBorderFindR;
                CountEventBtClick = -1;
                CreateQueueIntervalEvent();
            }
            else
                SetPacketNumberRow(borderFind);

        }


        private void SetPacketNumberRow(int number)
        {
            // Clears the USB queue before adding one single-row read, so any batch still queued is
            // dropped; all search, step and retry requests go through here.
            StaticData.Usb.ClearQueue();
            byte[] array = new byte[5];
            array[0] = (byte)Define.TypeMessage.JOURNAL_READ_ONE;

            Array.Copy(BitConverter.GetBytes(number), 0, array, 1, 4);

            StaticData.Usb.AddPacket(UsbPacket.EnTypePacket.Pribor, array, false);
        }

        //сравнивает даты, события одного дня считаются равными
        private int CompareDT(DateTime d1, DateTime d2)
        {
            // Returns 0 whenever both values fall on the same calendar day, whatever the time, and
            // otherwise compares full timestamps; so an event at 18:00 on the start day equals the
            // start bound.
            if (d1.Date == d2.Date && d1.Month == d2.Month && d1.Year == d2.Year)
                return 0;

            return d1.CompareTo(d2);
        }

        private void chbTypeEvent_CheckedChanged(object sender, EventArgs e)
        {
            UpdateForm();
        }

        public void BlockForm()
        {
        }
        /// <summary>
        /// Insert position for refreshed events, advanced per insert and reset to 0 when the
        /// refresh completes.
        /// </summary>
        int counterJI;
        #endregion

        #region Сохранения в файл
        private void btSaveToFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog s = new SaveFileDialog();
            // The default file name is the device identifier string.
            s.FileName = StaticData.Pribor.IdentificatorPribor.identifPriborString;
            s.AddExtension = true;
            s.Filter = "(*.txt)|*.txt|(*.csv)|*.csv";
            if (s.ShowDialog() == DialogResult.OK)
            {
                // FilterIndex is one-based in filter order, 1 for .txt and 2 for .csv, and is cast
                // to EnTypeFile for the switch.
                switch ((EnTypeFile)s.FilterIndex)
                {
                    case EnTypeFile.CSV:
                        SaveCSV(s.FileName);
                        break;
                    case EnTypeFile.TXT:
                        SaveTxt(s.FileName);
                        break;
                    default:
                        break;
                }
            }
        }

        private string[] FiltersToString()
        {
            int cou = 0;

            // Eight slots are allocated and seven are filled (heading, four type flags, zones,
            // devices), so the last entry stays null.
            string[] filters = new string[8];
            filters[cou] = "Примененные фильтры:";
            cou++;
            filters[cou] = "Тревожные: " + BoolToDisplay(chbAlarm.Checked);
            cou++;
            filters[cou] = "Неисправности: " + BoolToDisplay(chbFault.Checked);
            cou++;
            filters[cou] = "Постановки/Снятия: " + BoolToDisplay(chbNorma.Checked);
            cou++;
            filters[cou] = "Прочие: " + BoolToDisplay(chbNeutral.Checked);
            cou++;

            string zoneF = "Зоны: ";
            // Collects the one-based numbers of checked zones and drops the trailing comma, so
            // checked tags 0 and 2 give "1,3".
            for (int i = 0; i < lvZone.Items.Count; i++)
            {
                if (lvZone.Items[i].Checked == true)
                    zoneF += (Convert.ToInt32(lvZone.Items[i].Tag) + 1) + ",";
            }
            if (zoneF.EndsWith(","))
                zoneF = zoneF.Remove(zoneF.Length - 1, 1);
            filters[cou] = zoneF;

            cou++;
            string deviceF = "Радиоустройства: ";
            for (int i = 0; i < lvDevices.Items.Count; i++)
            {
                if (lvDevices.Items[i].Checked == true)
                    deviceF += (Convert.ToInt32(lvDevices.Items[i].Tag) + 1) + ",";
            }

            if (deviceF.EndsWith(","))
                deviceF = deviceF.Remove(deviceF.Length - 1, 1);
            filters[cou] = deviceF;

            return filters;
        }

        private string BoolToDisplay(bool flag)
        {
            if (flag)
                return "Включено";
            else
                return "Выключено";
        }
        private void SaveCSV(string path)
        {
            try
            {
                string[] filters = FiltersToString();
                string tableName = "";

                foreach (string item in filters)
                {
                    tableName += item + "\n";
                }
                // The filter summary, joined with newlines, becomes the table name; rows come from
                // the journal block's visible list, so the file holds what the current filter
                // shows.
                DataTable dataTable = new DataTable(tableName);
                DataColumn column;

                column = new DataColumn("Number", typeof(string));
                dataTable.Columns.Add(column);
                column = new DataColumn("Time", typeof(string));
                dataTable.Columns.Add(column);
                column = new DataColumn("Event", typeof(string));
                dataTable.Columns.Add(column);

                List<JournalItem> list = journalBlock1.GetVisibleList();
                for (int i = 0; i < list.Count; i++)
                {
                    DataRow row = dataTable.NewRow();

                    row["Number"] = list[i].Number.ToString();
                    row["Time"] = list[i].GetDisplayTime();
                    row["Event"] = list[i].GetDisplayEvent();

                    dataTable.Rows.Add(row);
                }
                // Writing is left to ExcelWork.ExportToCSV; any exception is logged and reported
                // in a message box.
                ExcelWork.ExportToCSV(path, dataTable);
                MessageBox.Show("Журнал успешно сохранен.", StaticData.NameProgramm);
            }
            catch (Exception ex)
            {
                WriteLog.ConsoleWriteLine(ex.StackTrace + Environment.NewLine + ex.Message, true);
                MessageBox.Show("При сохранении журнала произошла ошибка.", StaticData.NameProgramm);
            }
        }

        private void SaveTxt(string path)
        {
            try
            {

                string[] filters = FiltersToString();

                List<JournalItem> list = journalBlock1.GetVisibleList();
                // Filter lines come first, then one tab-separated line per visible event: number,
                // time and event text.
                string[] text = new string[list.Count + filters.Length];
                for (int i = 0; i < filters.Length; i++)
                {
                    text[i] = filters[i];
                }
                int count = filters.Length;

                for (int i = 0; i < list.Count; i++)
                {
                    text[i + count] = list[i].Number.ToString() + "\t" + list[i].GetDisplayTime() + "\t" + list[i].GetDisplayEvent();
                }
                File.WriteAllLines(path, text);
                MessageBox.Show("Журнал успешно сохранен.", StaticData.NameProgramm);
            }
            catch (Exception ex)
            {
                WriteLog.ConsoleWriteLine(ex.StackTrace + Environment.NewLine + ex.Message, true);
                MessageBox.Show("При сохранении журнала произошла ошибка.", StaticData.NameProgramm);
            }
        }
        #endregion


        #endregion

        #region обработка контролов
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode node = e.Node;
            // A node whose Tag contains "Z" copies its checked state to its child nodes, and one
            // whose Tag contains "D" re-applies the filter.
            if (node.Tag.ToString().IndexOf("Z") != -1)
            {
                foreach (TreeNode item in node.Nodes)
                {
                    item.Checked = node.Checked;
                }
            }
            if (node.Tag.ToString().IndexOf("D") != -1)
            {
                UpdateForm();
            }
        }
        #endregion

        #region Показ времени в приборе
        /// <summary>
        /// Lower and upper event numbers bracketing the start day during bisection;
        /// btLastEvent_Click resets both to 0.
        /// </summary>
        int leftBorderFindL;
        int leftBorderFindR;
        int currentBorderFind;
        /// <summary>
        /// Bracket used by FindRightBorderItem, whose upper end bounds CreateQueueIntervalEvent.
        /// </summary>
        int rightBorderFindL;
        int rightBorderFindR;

        //находит граници вхождения даты в нужный интервал
        delegate void delegateFindBorder(JournalItem ji);
        delegateFindBorder functionFindBorder;

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Advances the displayed device clock locally by one second per tick rather than
            // asking the device again.
            timeLoad = timeLoad.AddMilliseconds(1000.0);
            DrawTime(timeLoad, false);
            if (!isListDrawn)
                DrawListItems();
        }

        System.DateTime timeGet;
        System.DateTime timeLoad;
        bool isListDrawn = false;

        #endregion

        private void journalBlock1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A change in either picker re-binds the other's limits.
        /// </summary>
        private void dtp_ValueChanged(object sender, EventArgs e)
        {
            SetBorderDateTime();
        }
    }
}
