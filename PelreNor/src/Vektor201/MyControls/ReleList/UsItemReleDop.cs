/*
 * Shows one extension block's settings as a selectable list entry. In read mode it paints a text
 * summary, and in edit mode it shows combo boxes instead. The owner calls DrawForm to size the
 * entry by block type and to fill and select the combo boxes from the block. It then switches
 * modes with EditControl and NoEditControl and highlights the entry with ActivateItem or
 * DeActivateItem. SaveData copies the combo selections back into the block, which Paint reads for
 * the summary.
 */
using LibrarySYRETIA.Classes;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Vektor201.MyControls.ReleList
{
    public partial class UsItemReleDop : UserControl
    {
        #region Пользовательские события
        public delegate void ClickItemD(UsItemReleDop sender);
        public event ClickItemD ClickItem;
        #endregion
        #region Переменные
        /// <summary>
        /// Set once by the constructor; DrawForm and Paint read it and SaveData writes into it.
        /// </summary>
        libObjects.BlockExtension CurrentBlock = null;
        #endregion
        #region Свойства
        /// <summary>
        /// Set by ActivateItem and DeActivateItem, and read by GetColorFon and GetColorBorder to
        /// pick the highlight fill and border.
        /// </summary>
        public bool Select { get; set; }
        private bool IgnoreClick = false;
        #endregion

        #region Конструктор
        public UsItemReleDop(libObjects.BlockExtension block)
        {
            InitializeComponent();
            CurrentBlock = block;
            // Starts in read mode, so Paint draws the text summary until EditControl shows the
            // panel.
            panelEdit.Visible = false;
        }
        #endregion
        #region Методы
        public void DrawForm()
        {
            // Since && binds tighter than ||, the test is (Митранс at address 0) or BlockKey. Those
            // get both panels: 38 + 66 = 104 pixels with the designer sizes. A Митранс at any other
            // address collapses to height 0, and every other type shows only the 66-pixel
            // power-input group.
            if (CurrentBlock.Type == libObjects.BlockExtension.EnTypeBlockExtension.Митранс && CurrentBlock.Address == 0
                || CurrentBlock.Type == libObjects.BlockExtension.EnTypeBlockExtension.BlockKey)
            {
                panelSettCB.Visible = true;
                gbControlOut.Visible = true;
                this.Height = panelSettCB.Height + gbControlOut.Height;
            }
            else if (CurrentBlock.Type == libObjects.BlockExtension.EnTypeBlockExtension.Митранс && CurrentBlock.Address != 0)
            {
                panelSettCB.Visible = false;
                gbControlOut.Visible = false;
                this.Height = 0;
            }
            else
            {
                panelSettCB.Visible = false;
                gbControlOut.Visible = true;
                this.Height = gbControlOut.Height;
            }

            // The items must exist before LoadDataControls selects by value, so this order is
            // required. Clearing first lets DrawForm run again without duplicate items.
            FillCombobox();
            LoadDataControls();
        }
        private void FillCombobox()
        {
            cbControlLineAdress.Items.Clear();
            // In SaveData, Кольцо (0) becomes false and Лучи (1) becomes true, matching how Paint
            // shows ControlLineAdress.
            cbControlLineAdress.Items.Add(new NV("Кольцо", 0));
            cbControlLineAdress.Items.Add(new NV("Лучи", 1));

            cbControlLineTM.Items.Clear();
            // The mapping is inverted: Да is 0, so choosing Да stores ControlLineTM as false, and
            // Paint likewise shows false as Да.
            cbControlLineTM.Items.Add(new NV("Да", 0));
            cbControlLineTM.Items.Add(new NV("Нет", 1));

            ForControls.FillComboboxNo0Yes1(cbIn1);
            ForControls.FillComboboxNo0Yes1(cbIn2);
            ForControls.FillComboboxNo0Yes1(cbIn3);
        }
        private void LoadDataControls()
        {
            // Convert.ToInt32 turns false into 0 and true into 1, so a ControlLineTM of false
            // selects the Да item.
            ForControls.SelectValueComboBox(cbControlLineAdress, Convert.ToInt32(CurrentBlock.ControlLineAdress));
            ForControls.SelectValueComboBox(cbControlLineTM, Convert.ToInt32(CurrentBlock.ControlLineTM));
            ForControls.SelectValueComboBox(cbIn1, Convert.ToInt32(CurrentBlock.OutDKP.Out1));
            ForControls.SelectValueComboBox(cbIn2, Convert.ToInt32(CurrentBlock.OutDKP.Out2));
            ForControls.SelectValueComboBox(cbIn3, Convert.ToInt32(CurrentBlock.OutDKP.Out3));
        }

        private void cb_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        public void EditControl()
        {
            panelEdit.Visible = true;
            IgnoreClick = true;
        }
        public void NoEditControl()
        {
            panelEdit.Visible = false;
            IgnoreClick = false;
        }
        public void ActivateItem()
        {
            Select = true;
            this.Invalidate();
            this.BackColor = Color.FromArgb(244, 204, 204);
        }
        public void DeActivateItem()
        {
            Select = false;
            this.Invalidate();
            this.BackColor = Color.Transparent;
        }
        public void SaveData()
        {
            // Each combo box needs a selected NV item, which DrawForm provides; with none,
            // SelectedItem is null and reading value throws.
            CurrentBlock.ControlLineAdress = Convert.ToBoolean(((NV)cbControlLineAdress.SelectedItem).value);
            CurrentBlock.ControlLineTM = Convert.ToBoolean(((NV)cbControlLineTM.SelectedItem).value);
            CurrentBlock.OutDKP.Out1 = Convert.ToBoolean(((NV)cbIn1.SelectedItem).value);
            CurrentBlock.OutDKP.Out2 = Convert.ToBoolean(((NV)cbIn2.SelectedItem).value);
            CurrentBlock.OutDKP.Out3 = Convert.ToBoolean(((NV)cbIn3.SelectedItem).value);
        }
        #endregion

        #region Отрисовка
        private void UsItemReleDop_Click(object sender, EventArgs e)
        {
            // The designer also wires this handler to the Click of each combo box and of
            // panelSettCB, so clicking them raises ClickItem for this entry too.
            this.ClickItem?.Invoke(this);
        }
        private void UsItemReleDop_Paint(object sender, PaintEventArgs e)
        {
            // Fill and border follow Select. The border is inset by one pixel so the 2-pixel
            // selected pen stays inside the control.
            using (SolidBrush fill = new SolidBrush(GetColorFon()))
                e.Graphics.FillRectangle(fill, new Rectangle(0, 0, this.Width, this.Height));    //Фон заливка
            using (Pen pen = GetColorBorder())
                e.Graphics.DrawRectangle(pen, new Rectangle(1, 1, this.Width - 2, this.Height - 2));//Граница
            // The summary is drawn only in read mode; in edit mode the docked panel covers the
            // control.
            if (panelEdit.Visible == false)
            {
                using var family = new FontFamily("Microsoft Sans Serif");
                using var font = new Font(family, 8.0f);
                using var brush = new SolidBrush(Color.Black);
                e.Graphics.DrawString("Контролировать линию ТМ : " + (CurrentBlock.ControlLineTM == false ? "Да" : "Нет"),
                      font, brush, new Point(10, 3));
                e.Graphics.DrawString("Конфигурация радиоканальной линии : " + (CurrentBlock.ControlLineAdress == false ? "Кольцо" : "Лучи"),
                      font, brush, new Point(10, 15));
                e.Graphics.DrawString("Вход №1 : " + (CurrentBlock.OutDKP.Out1 == true ? "Да" : "Нет"),
                      font, brush, new Point(10, 28));
                e.Graphics.DrawString("Вход №2 : " + (CurrentBlock.OutDKP.Out2 == true ? "Да" : "Нет"),
                      font, brush, new Point(10, 43));
                e.Graphics.DrawString("Вход (Неисправность РИП) : " + (CurrentBlock.OutDKP.Out3 == true ? "Да" : "Нет"),
                      font, brush, new Point(10, 58));
            }
        }
        private Color GetColorFon()
        {
            if (this.Select == true)
                return Color.FromArgb(244, 204, 204);
            else return Color.Transparent;
        }
        private Pen GetColorBorder()
        {
            if (this.Select == true)
                return new Pen(Color.Black, 2.0f);
            else
                return new Pen(Color.Gray, 1.0f);
        }
        #endregion

        private void panelEdit_Resize(object sender, EventArgs e)
        {
            // panelEdit fills the control, so it resizes when the height changes, and the
            // background and border must repaint at the new size.
            this.Invalidate();
        }
    }
}
