/*
 * One radio device row of ContainerItemDeviceNoMask. It paints the device's number, type and zone
 * on the first line and its description on the second, filled when the device's State is Select.
 * A click flips that State and then raises ClickItem and ClickItemAll with the device. The edit
 * button opens a text box over the description and raises EditItem; the apply button writes the
 * text into the device name, clears the selection and raises ApplyItem. The delete button only
 * raises DelNoKeyItem: the container asks and deletes. EnableControl enables the three buttons and
 * greys the text when off.
 */
using libObjects;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelreNor.UserControls.DeviceF.DeviceFNoMask
{
    public partial class ItemDeviceNoMask : UserControl
    {
        #region События, Делегаты
        public delegate void ItemDeviceD(RDevice device);

        public event ItemDeviceD ClickItem;
        public event ItemDeviceD ClickItemAll;
        public event ItemDeviceD EditItem;
        public event ItemDeviceD ApplyItem;
        public event ItemDeviceD DelNoKeyItem;
        #endregion

        public RDevice CurrentDevice { get; set; }

        private bool enableControl;

        public bool EnableControl {
            get {
                return enableControl;
            }
            set {
                enableControl = value;
                btEdit.Enabled = value;
                btApply.Enabled = value;
                btDel.Enabled = value;
            }
        }

        public ItemDeviceNoMask(RDevice device)
        {
            InitializeComponent();
            CurrentDevice = device;
            EnableControl = false;
        }

        /// <summary>
        /// Sets the row height and repaints it from the device.
        /// </summary>
        public void DrawForm(int height)
        {
            Height = height;
            Invalidate();
        }

        public void HideThis()
        {
            Visible = false;
        }

        public void ShowThis()
        {
            Visible = true;
        }

        public void Activation()
        {
            CurrentDevice.State = RDevice.EnStateItemDeviceDisplay.Select;
            Invalidate();
        }

        public void DeActivation()
        {
            CurrentDevice.State = RDevice.EnStateItemDeviceDisplay.NoSelect;
            Invalidate();
        }

        private void ItemDeviceNoMask_Click(object sender, EventArgs e)
        {
            if (CurrentDevice.State == RDevice.EnStateItemDeviceDisplay.Select) {
                DeActivation();
            } else {
                Activation();
            }
            ClickItem?.Invoke(CurrentDevice);
            ClickItemAll?.Invoke(CurrentDevice);
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            tbName.Text = CurrentDevice.Name;
            tbName.Visible = true;
            btEdit.Visible = false;
            btApply.Visible = true;
            Invalidate();
            EditItem?.Invoke(CurrentDevice);
        }

        private void btApply_Click(object sender, EventArgs e)
        {
            CurrentDevice.Name = tbName.Text;
            tbName.Visible = false;
            btApply.Visible = false;
            btEdit.Visible = true;
            DeActivation();
            ApplyItem?.Invoke(CurrentDevice);
        }

        private void btDel_Click(object sender, EventArgs e)
        {
            DelNoKeyItem?.Invoke(CurrentDevice);
        }

        private void ItemDeviceNoMask_Paint(object sender, PaintEventArgs e)
        {
            bool select = CurrentDevice.State == RDevice.EnStateItemDeviceDisplay.Select;
            e.Graphics.FillRectangle(new SolidBrush(select ? Color.FromArgb(244, 204, 204) : Color.Transparent), new Rectangle(0, 0, Width, Height));
            e.Graphics.DrawRectangle(select ? new Pen(Color.Black, 2) : new Pen(Color.Gray, 1), new Rectangle(1, 1, Width - 2, Height - 2));

            // The zone numbered StaticData.CountZone is named, like in the device list.
            int zone = CurrentDevice.NumberZone();
            string text = CurrentDevice.Number.ToString() + ".  " + RDevice.StaticDevice.ConvertTypeToName(CurrentDevice.KodeDevice)
                + "   Зона: " + (zone == StaticData.CountZone ? "Оповещения" : zone.ToString());
            Brush brush = new SolidBrush(EnableControl ? Color.Black : Color.Gray);
            e.Graphics.DrawString(text, Font, brush, new Point(5, 3));
            // The text box stands in for the drawn description while it is shown.
            if (!tbName.Visible) {
                e.Graphics.DrawString("Описание: " + CurrentDevice.Name, Font, brush, new Point(5, 18));
            }
        }

        private void ItemDeviceNoMask_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }
    }
}
