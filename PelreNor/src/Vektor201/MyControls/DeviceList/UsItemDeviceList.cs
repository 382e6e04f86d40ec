/*
 * Draws one device row itself in its paint handler: number, type name and zone on the first line
 * and the description on the second, with fill and border colours that follow Select. The owning
 * list sets Select, isHide and flagLoad and calls ReDrawItem, which runs the same paint code at
 * once. Painting also hides the control when isHide is set or the device is deleted, and it sets
 * flagLoad on every path. EditControl and NoEditControl swap the drawn description for a text box,
 * whose text reaches the device only through SaveData.
 */
using libObjects;

using System;
using System.Drawing;
using System.Windows.Forms;

namespace Vektor201.MyControls.DeviceList
{

    public partial class UsItemDeviceList : UserControl
    {
        //  -5 = высота текста  -- 10 -- 30




        // ==================================   wait flag ==========================

        /// <summary>   Gets or sets the flag load. </summary> <value> The flag load. </value>
        public MyBool flagLoad { get; set; }

        // ==================================   my event  ==========================

        /// <summary>   Event queue for all listeners interested in  events. </summary>
        public delegate void ClickItemD(UsItemDeviceList sender);
        /// <summary>
        /// Raised by clicks on the row, its edit panel or its label, unless the editor is open.
        /// </summary>
        public event ClickItemD ClickItem;

        // ==================================   property  ==========================

        /// <summary>   Gets or sets the device. </summary> <value> The device. </value>
        public RDevice CurrentDevice { get; set; }
       
        /// <summary>   Gets or sets the select. </summary> <value> The select. </value>
        public bool Select { get; set; } = false;

        /// <summary>   true if this  is hide, false otherwise. </summary>
        public bool isHide { get; set; } = false;

        /// <summary>   The shifting zone. </summary>
        private int shiftZone = 10;

        /// <summary>   The shifting description. </summary>
        private int shiftDescription = 30;

        /// <summary>   Height of the load. </summary>
        private int HeightLoad = 30;         


        // ==================================   flag if load  ==========================
        private bool isLoad = false;

        /// <summary>   true to ignore, false to take notice of click. </summary>
        private bool IgnoreClick = false;


        /// <summary>   Constructor. </summary> <param name="device"> The device. </param>
        public UsItemDeviceList(RDevice device)
        {
            // isLoad is true only while the constructor runs.
            isLoad = true;
            InitializeComponent();
            // HeightLoad takes the height set in the designer.
            HeightLoad = this.Height;        
            CurrentDevice = device;
            tbDescription.Text = CurrentDevice.Name;
            panelEditDescription.Visible = false;
            isLoad = false;            
        }

        /// <summary>   Activates this object. </summary>
        public void ActivateItem()
        {       
            Select = true;
            // Reloads the editor from the device name, which drops any unsaved edit.
            tbDescription.Text = CurrentDevice.Name;
            this.Invalidate();
        }

        /// <summary>   De activate item. </summary>
        public void DeActivateItem()
        {
            Select = false;
            this.Invalidate();
        }



        /// <summary>   Us item device list click. </summary> <param name="sender"> Source of the event. </param>
        /// <param name="e">      Event information. </param>
        private void UsItemDeviceList_Click(object sender, EventArgs e)
        {
            // Clicks are ignored while the description editor is open.
            if (IgnoreClick == true)
            {
                return;
            }
            ClickItem?.Invoke(this);
        }


        /// <summary>   Gets the color fon. </summary> <returns>   The color fon. </returns>
        private Color GetColorFon()
        {
            if (Select == true)
            {
                return Color.FromArgb(244, 204, 204);
            }
            return Color.Transparent;
        }

        /// <summary>   Gets the color border. </summary> <returns>   The color border. </returns>
        private Pen GetColorBorder()
        {
            if (Select == true)
            {
                // Selected rows get a 2-pixel black border and other rows a 1-pixel grey one.
                return new Pen(Color.Black, 2);
            }
            return new Pen(Color.Gray,1);
        }

        /// <summary>   Edit control. </summary>
        public void EditControl()
        {
            panelEditDescription.Visible = true;
            tbDescription.Text = CurrentDevice.Name;
            IgnoreClick = true;
        }

        /// <summary>   No edit control. </summary>
        public void NoEditControl()
        {
            panelEditDescription.Visible = false;
            IgnoreClick = false;
        }



        /// <summary>   Re draw item. </summary>
        public void ReDrawItem()
        {

            // Paints at once on a Graphics from CreateGraphics instead of waiting for a paint
            // message; the handler never reads the empty rectangle.
            using (Graphics g = this.CreateGraphics())
            {
                PaintEventArgs pe = new PaintEventArgs(g, new Rectangle());

                UsItemDeviceList_Paint(this, pe);
            }
        }


        /// <summary>   Us item device list paint. </summary> <param name="sender"> Source of the event. </param>
        /// <param name="e">      Paint event information. </param>
        private void UsItemDeviceList_Paint(object sender, PaintEventArgs e)
        {
            // Hidden rows and deleted rows both hide themselves and still set flagLoad, so the
            // flag becomes true for them too.
            if (isHide == true)
            {
                FlagLoadTrue();
                this.Hide();
                return;
            }

            if (CurrentDevice.IsDelete() == true)
            {
                FlagLoadTrue();
                this.Hide();
                return;
            }

            // Show undoes an earlier Hide once neither the filter nor deletion applies any more.
            this.Show();

            var text = CurrentDevice.Number.ToString() + ".  " + RDevice.StaticDevice.ConvertTypeToName(CurrentDevice.KodeDevice);

            // A zone equal to StaticData.CountZone is shown as a fixed word instead of its number.
            text = text + "   Зона: " + (CurrentDevice.NumberZone() == StaticData.CountZone ? "Оповещения" : CurrentDevice.NumberZone().ToString());


            Font myFont = new Font(Font.FontFamily, 10);

            var textX = 10;
            var h = this.Height;

            var res = h / 2 - (int)e.Graphics.MeasureString(text, myFont).Height / 2;


            // Fills the whole row with the selection colour, which is transparent when the row is
            // unselected.
            using (SolidBrush fon = new SolidBrush(GetColorFon())) e.Graphics.FillRectangle(fon, new Rectangle(0, 0, this.Width, this.Height));

            // The edit panel takes the same colour so that it blends into the row.
            panelEditDescription.BackColor = GetColorFon();

            using (Pen border = GetColorBorder()) e.Graphics.DrawRectangle(border, new Rectangle(1, 1, this.Width - 2, this.Height - 2));


            // The main line is drawn at x 10, y shiftZone (10); the description line is drawn at y
            // shiftDescription (30).
            e.Graphics.DrawString(text, myFont, Brushes.Black, new Point(textX, shiftZone));

            // The drawn description is skipped while the text box is shown in its place.
            if (panelEditDescription.Visible == false) e.Graphics.DrawString("Описание: " + CurrentDevice.Name, myFont, Brushes.Black, new Point(textX, shiftDescription));
            myFont.Dispose();

            FlagLoadTrue();
        }

        private void FlagLoadTrue()
        {
            // flagLoad stays null unless the owner sets it, as DrawForm does.
            if (flagLoad != null)
            {
                flagLoad.flag = true;
            }
        }

        /// <summary>   Save data. </summary>
        public void SaveData()
        {            
            // Copies the text box into the device name; the text box's MaxLength limits typed text
            // to 14 characters.
            CurrentDevice.Name = tbDescription.Text;
        }

        /// <summary>   Tb description text changed. </summary> <param name="sender"> Source of the event. </param>
        /// <param name="e">      Event information. </param>
        private void TbDescription_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>   Us item device list resize. </summary> <param name="sender"> Source of the event. </param>
        /// <param name="e">      Event information. </param>
        private void UsItemDeviceList_Resize(object sender, EventArgs e)
        {
            // The drawing depends on Width and Height, so a resize requests a full repaint.
            this.Invalidate();
        }
    }
}
