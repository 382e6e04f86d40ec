/*
 * Empty UserControl set up for custom drawing. After designer setup it turns on user painting with
 * optimized double buffering and skips background erase. Owners draw in its Paint event into an
 * off-screen buffer that is shown in one step, which avoids flicker.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LibrarySYRETIA.Controls
{
    public class GraphPanel : UserControl
    {
        private System.ComponentModel.IContainer components;

        public GraphPanel()
        {
            InitializeComponent();
            //специальный режим для исключения моргания графики
            //копия уже отрисованного изображения хганится в памяти
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);//если true перерисовка выполняяется без флаужения (по умолчанию false)
            SetStyle(ControlStyles.UserPaint, true);//если true элемент рисует сам себя (по умолчанию false)
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);//игнорирует сообщения, WmEraseBkgrnd использует метод OnPaint для перерисовки

            // Sets the same OptimizedDoubleBuffer style again, this time through the property.
            DoubleBuffered = true;//если true элемент перерисовывается 

        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only the
            // base class is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // graphPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "graphPanel";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
