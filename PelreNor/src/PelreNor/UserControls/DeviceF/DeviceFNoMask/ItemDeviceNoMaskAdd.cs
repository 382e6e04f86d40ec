/*
 * The row above the device rows that shows while the panel waits for a radio device to be added
 * in service mode. Its cancel button raises CancelButton; the container hides the row.
 */
using System;
using System.Windows.Forms;

namespace PelreNor.UserControls.DeviceF.DeviceFNoMask
{
    public partial class ItemDeviceNoMaskAdd : UserControl
    {
        public delegate void CancelButtonD();
        public event CancelButtonD CancelButton;

        public ItemDeviceNoMaskAdd()
        {
            InitializeComponent();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            CancelButton?.Invoke();
        }
    }
}
