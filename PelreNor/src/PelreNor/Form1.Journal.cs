/*
 * The main window's journal command: opens FJournal and, while it is open, hands it the panel's
 * replies to the clock and journal commands on the window's own thread. A reply to a Pribor
 * command is the command byte, a status byte (0 = done) and the command's data.
 */
using libObjects;
using PelreNor.DialogForm;
using System;
using System.Windows.Forms;
using UsbHidSYRETIA;

namespace PelreNor
{
    public partial class Form1
    {
        /// <summary>
        /// The journal window while it is open.
        /// </summary>
        private FJournal journal;

        private void btJournal_Click(object sender, EventArgs e)
        {
            using (FJournal form = new FJournal())
            {
                journal = form;
                form.CloseForm += () => journal = null;
                form.ShowDialog(this);
            }
            // The journal empties the USB queue, the state page's reads too: they are asked again.
            us1State.LoadDataStatePriboe();
        }

        private void Usb_ReceivePacketJournal(UsbPacket request, UsbPacket reply)
        {
            FJournal form = journal;
            if (form != null)
                RouteJournalReply(form, request, reply);
        }

        /// <summary>
        /// Splits the reply to a Pribor command into the command's byte, whether it was done and
        /// the command's data; false for any other packet.
        /// </summary>
        private static bool ReadPriborReply(UsbPacket request, UsbPacket reply, out byte command, out bool success, out byte[] data)
        {
            command = 0;
            success = false;
            data = null;
            if (request.TypePacket != UsbPacket.EnTypePacket.Pribor || request.Payload.Length == 0 || reply.Payload.Length < 2)
                return false;
            command = request.Payload[0];
            success = reply.Payload[1] == 0;
            data = new byte[reply.Payload.Length - 2];
            Array.Copy(reply.Payload, 2, data, 0, data.Length);
            return true;
        }

        /// <summary>
        /// Hands one reply of the panel to the journal window, on its thread: the time to SetTime,
        /// the journal info to InvokLastPacket, one event to InvokePacket, then the progress of the
        /// journal's own commands (the Pribor packets) in the queue; setting the time and erasing
        /// the journal show their result.
        /// </summary>
        public static void RouteJournalReply(FJournal form, UsbPacket request, UsbPacket reply)
        {
            if (!ReadPriborReply(request, reply, out byte command, out bool success, out byte[] data) || !form.IsHandleCreated)
                return;
            form.BeginInvoke(new Action(() =>
            {
                switch ((Define.TypeMessage)command)
                {
                    case Define.TypeMessage.TIME_GET:
                        bool isError;
                        DateTime time = JournalItem.GetTime(data, 0, out isError);
                        form.SetTime(time, isError || !success);
                        break;
                    case Define.TypeMessage.TIME_SET:
                        MessageBox.Show(success ? StaticText.SetTimeToPriborOk : StaticText.SetTimeToPriborError, StaticData.NameProgramm);
                        break;
                    case Define.TypeMessage.JOURNAL_ERASE:
                        MessageBox.Show(success ? StaticText.ClearJournalOk : StaticText.ClearJournalError, StaticData.NameProgramm);
                        break;
                    case Define.TypeMessage.JOURNAL_READ_INFO:
                        form.InvokLastPacket(data);
                        break;
                    case Define.TypeMessage.JOURNAL_READ_ONE:
                        form.InvokePacket(data, success);
                        break;
                    default:
                        return;
                }
                int count = StaticData.Usb.CountQueue(UsbPacket.EnTypePacket.Pribor);
                int percent = StaticData.CountCMDforPercent > 0 ? 100 - 100 * count / StaticData.CountCMDforPercent : 100;
                form.ProgressUpdate(Math.Max(0, Math.Min(100, percent)), count > 0);
            }));
        }
    }
}
