/*
 * Shows the panel's jumpers in a row, numbered from 1: a filled square for a jumper that is set
 * and an empty one for a jumper that is not. DrawForm takes the jumper mask of the latest state
 * and repaints.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PelreNor.UserControls
{
    public partial class Jampers : UserControl
    {
        /// <summary>
        /// One entry per jumper; empty until the first DrawForm, so nothing is drawn before it.
        /// </summary>
        private List<bool> maskJamper = new List<bool>();

        public Jampers()
        {
            InitializeComponent();
        }

        public void DrawForm(List<bool> mask)
        {
            maskJamper = mask ?? new List<bool>();
            Invalidate();
        }

        /// <summary>
        /// Splits the width into equal cells, one per jumper, each holding a square as high as the
        /// control and the jumper's number after it.
        /// </summary>
        private void Jampers_Paint(object sender, PaintEventArgs e)
        {
            if (maskJamper.Count == 0)
                return;

            int widthCell = Width / maskJamper.Count;
            int side = Height - 2;
            for (int i = 0; i < maskJamper.Count; i++)
            {
                Rectangle r = new Rectangle(i * widthCell + 1, 1, side - 1, side - 1);
                if (maskJamper[i])
                    e.Graphics.FillRectangle(Brushes.Black, r);
                e.Graphics.DrawRectangle(Pens.Black, r);
                e.Graphics.DrawString((i + 1).ToString(), Font, Brushes.Black, new Point(i * widthCell + side + 2, 1));
            }
        }

        private void Jampers_Resize(object sender, System.EventArgs e)
        {
            Invalidate();
        }
    }
}
