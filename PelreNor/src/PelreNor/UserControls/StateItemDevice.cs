/*
 * One radio device row on the state page: its number, type and zone and the state lines that are
 * set. DrawForm shows a device state; UpdateForm shows a newer one for the same row, and a null
 * state (the device has dropped out of the snapshot) leaves the row and its Device as they were.
 */
using libObjects;
using System.Windows.Forms;

namespace PelreNor.UserControls
{
    public partial class StateItemDevice : UserControl
    {
        /// <summary>
        /// The state shown; US1State finds rows by its Number.
        /// </summary>
        public StateDevice Device { get; set; }

        public StateItemDevice()
        {
            InitializeComponent();
        }

        public void DrawForm(StateDevice device)
        {
            Device = device;
            labState.Text = device.GetStateTextExpand(false).Trim();
            // The row is as high as its text, so rows of differing length stack without gaps.
            Height = TextRenderer.MeasureText(labState.Text, labState.Font).Height + Padding.Vertical + 4;
        }

        public void UpdateForm(StateDevice device)
        {
            if (device == null)
                return;

            DrawForm(device);
        }
    }
}
