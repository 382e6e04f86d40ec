/*
 * Shows one key as a bordered row: its number, type and zones on the first line and its
 * description on the second, highlighted when selected. EditControl swaps the drawn description
 * for a text box and blocks clicks until NoEditControl is called; SaveData then copies the text
 * back to the key. Every paint pass, including one that hides the row, sets flagLoad.flag when a
 * MyBool was supplied.
 */
using LibrarySYRETIA.Classes;
using libObjects;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Vektor201.MyControls.KeyList
{
    public partial class UsItemKeyList : UserControl
    {
        public delegate void  ClickItemD(UsItemKeyList sender);
        public event ClickItemD ClickItem;

        /// <summary>
        /// Optional MyBool whose flag the paint handler sets to true once this row has been painted
        /// or hidden.
        /// </summary>
        public MyBool flagLoad { get; set; }
        public Key CurrentKey { get; set; }
        public bool Select { get; set; }

        /// <summary>
        /// While editing, clicks on the row and on the edit panel are ignored, because both are
        /// wired to the same handler.
        /// </summary>
        private bool IgnoreClick = false;

        /// <summary>
        /// Vertical positions of the two drawn text lines. The description line at 30 matches the
        /// top of the edit panel, so the panel and the drawn line replace each other.
        /// </summary>
        private int shiftZone = 10;
        private int shiftDescription = 30;
        /// <summary>
        /// Starts false, so a row hides itself on its first paint unless VisibleItem is set to
        /// true.
        /// </summary>
        private bool visibleItem;

        public bool VisibleItem
        {
            get
            {
                return visibleItem;
            }
            set
            {
                this.visibleItem = value;
            }
        }

        public UsItemKeyList(Key key)
        {
            InitializeComponent();
            CurrentKey = key;
            tbDescription.Text = CurrentKey.Description;
            this.panelEditDescription.Visible = false;
        }

        /// <summary>
        /// Refreshes the text box from the key, so an edit opened later starts from the stored
        /// description.
        /// </summary>
        public void ActivateItem()
        {
            Select = true;
            this.ChangeTextInTbDescription(CurrentKey.Description);
            this.Invalidate();
        }

        public void DeActivateItem()
        {
            Select = false;
            this.Invalidate();
        }

        private void UsItemKeyList_Click(object sender, EventArgs e)
        {
            if (IgnoreClick)
            {
                return;
            }
            this.ClickItem?.Invoke(this);
        }

        private Color GetColorFon()
        {
            if (Select)
            {
                return StaticData.ColorsProgramm.SelectItemToList;
            }
            return Color.Transparent;
        }

        private Pen GetColorBorder()
        {
            if (Select)
            {
                return new Pen(Color.Black , 2);
            }
            else
            {
                return new Pen(Color.Gray, 1);
            }
        }

        public void EditControl()
        {
            this.ChangeTextInTbDescription(CurrentKey.Description);
            this.panelEditDescription.Visible = true;
            IgnoreClick = true;
        }

        /// <summary>
        /// For new keys the text box is left as it is, so the description set in the constructor or
        /// any typed text is not overwritten.
        /// </summary>
        private void ChangeTextInTbDescription(string text)
        {
            if (!CurrentKey.isNew)
            {
                tbDescription.Text = text;
            }            
        }

        public void NoEditControl()
        {
            this.panelEditDescription.Visible = false;
            IgnoreClick = false;
        }

        /// <summary>
        /// Runs the paint handler directly on a Graphics from CreateGraphics with an empty
        /// rectangle, so drawing happens at once instead of on the next paint message.
        /// </summary>
        public void ReDrawItem()
        {
            using (var g = this.CreateGraphics())
            {
                PaintEventArgs e = new PaintEventArgs(g, new Rectangle());
                UsItemKeyList_Paint(this, e);
            }
        }

        /// <summary>
        /// A row whose VisibleItem is false, or whose key reports IsDelete, hides itself. Otherwise
        /// it is shown again, so a hidden row reappears once both checks pass.
        /// </summary>
        private void UsItemKeyList_Paint(object sender, PaintEventArgs e)
        {
            if (!VisibleItem)
            {
                FlagLoadTrue();
                this.Hide();
                return;
            }

            if (CurrentKey.IsDelete())
            {
                FlagLoadTrue();
                this.Hide();
                return;
            }
            else
            {
                this.Show();
            }

            var text = CurrentKey.NumberKey.ToString();
            string tipeDescription = StaticConverter.ConvertTypeIdentificatorKeyToNameType(CurrentKey);
            text = text + "   " + tipeDescription + " Зоны: " + CurrentKey.GetMaskZoneToDisplay();

            Font fontZone = new Font(Font.FontFamily, 10);

            using (SolidBrush fon = new SolidBrush(GetColorFon())) e.Graphics.FillRectangle(fon, new Rectangle(0, 0, Width, Height));
            using (Pen border = this.GetColorBorder()) e.Graphics.DrawRectangle(border, new Rectangle(1, 1, Width - 2, Height - 2));
            this.panelEditDescription.BackColor = this.GetColorFon();
            e.Graphics.DrawString(text, fontZone, Brushes.Black, new Point(10, this.shiftZone));
            
            // The description is drawn only when the edit panel is hidden, because the panel
            // occupies the same place.
            if (!panelEditDescription.Visible)
            {
                e.Graphics.DrawString("Описание: " + CurrentKey.Description, fontZone, Brushes.Black, new Point(10, this.shiftDescription));
            }
            fontZone.Dispose();

            FlagLoadTrue();
        }

        private void FlagLoadTrue()
        {
            if (this.flagLoad != null)
            {
                flagLoad.flag = true;
            }
        }

        /// <summary>
        /// The text box takes at most the 8 characters that the key's name record holds.
        /// </summary>
        public void SaveData()
        {
            this.CurrentKey.Description = tbDescription.Text;
        }

        public void ClearData()
        {
            tbDescription.Text = "";
        }

        private void TbDescription_TextChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Drawing uses the current Width and Height, so a resize must repaint the row.
        /// </summary>
        private void UsItemKeyList_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}
