/*
 * Shows one journal entry as a row of two labels, and uses a filter to decide whether that row is
 * visible. DrawForm must run first: it stores the entry that UpdateForm later tests against the
 * date range, the event type, the zone mask and the device mask.
 */
using libObjects;
using System;
using System.Drawing;
using System.Windows.Forms;
using LibrarySYRETIA.Classes;

namespace PelreNor.UserControls.Journal
{
    public partial class JournalItemUs : UserControl
    {
        #region классы
        private JournalItem ji;
        #endregion

        #region Динамические переменные
        #endregion

        #region События, Делегаты
        #endregion

        public JournalItemUs()
        {
            InitializeComponent();

        }
        public void DrawForm(JournalItem _ji)
        {
            // The inner panel stays hidden while the labels are filled, and it stays hidden for an
            // entry that could not be decoded.
            panelBase.Visible = false;

            if (_ji.Error == true) {
                labTextEvent.Text = "Не удалось расшифровать событие";
                labTextEvent.ForeColor = Color.Red;
                labDate.Text = "---";
            } else {
                // An entry with Error set is not stored, so a later UpdateForm returns early
                // unless an earlier entry was stored.
                ji = _ji;
                if (StaticData.Logging)
                {
                    // With logging on, the entry number comes before the time, for example entry
                    // 15 shows "№15 | " and then the time.
                    labDate.Text = "№" + ji.Number.ToString() + " | ";
                    labDate.Text += ji.GetDisplayTime();
                }
                else
                {
                    labDate.Text = ji.GetDisplayTime();
                }
                labTextEvent.Text = ji.GetDisplayEvent();
                panelBase.Visible = true;
            }
        }
        public void UpdateForm(JournalItem.TransportFilter tFilter)
        {
            panelBase.Visible = false;
            if (ji == null || ji.Error == true) {
                return;
            }
            // An entry whose time falls outside the filter's date range, when one is set, hides
            // the whole row and skips the other checks.
            if (tFilter.dateRight != default(DateTime) && (ji.Time < tFilter.dateLeft || ji.Time > tFilter.dateRight)) {
                this.Visible = false;
                return;
            }
            bool visibleType = false;
            bool visibleMask = false;
            switch (ji.TypeEvent) {
                case JournalItem.EnTypeEvent.Norma:
                    visibleType = tFilter.Norma;
                    break;
                case JournalItem.EnTypeEvent.Fault:
                    visibleType = tFilter.Fault;
                    break;
                case JournalItem.EnTypeEvent.Alarm:
                    visibleType = tFilter.Alarm;
                    break;
                case JournalItem.EnTypeEvent.Action:
                    visibleType = tFilter.Action;
                    break;
                case JournalItem.EnTypeEvent.Neutral:
                    visibleType = tFilter.Neutral;
                    break;
            }
            // The type must match first. The row then shows if its zone mask shares a bit with the
            // filter in the first eight bytes, or, failing that, if it came from a radio device (RR)
            // whose bit is set in the device mask.
            if (visibleType == true) {
                if (!ArrayOperation.CompareTwoArray(ji.MaskZone, new byte[ji.MaskZone.Length])) {
                    bool find = false;
                    for (int i = 0; i < 8; i++) {
                        if ((ji.MaskZone[i] & tFilter.MaskZone[i]) != 0) {
                            find = true;
                            break;
                        }
                    }
                    visibleMask = find;
                }
                if (visibleMask == false) {
                    bool find = false;
                    if (ji.SourceCodeType == SectionField.enTypeEllement.RR) {
                        // Source value 10 gives byte (10-1)/8 = 1 and bit offset (10-1)%8 = 1 of
                        // MaskDevice, so source values must start at 1.
                        int shift=(ji.SourceCodeValue-1) % 8;
                        if (BitOperation.GetValueFromByte(tFilter.MaskDevice[(ji.SourceCodeValue-1)/8], shift, 1) == 1){
                            find = true;
                        }
                        visibleMask = find;
                    }
                }
            }
            // visibleMask starts false, so a row of a filtered-out type, or one that matches
            // neither mask, ends hidden.
            panelBase.Visible = true;
            this.Visible = visibleMask;
        }
    }
}
