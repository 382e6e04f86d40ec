/*
 * One line of the panel's fault list on the state page: the name of the checked item, red while
 * it is faulty.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PelreNor.UserControls
{
    public partial class StateItem : UserControl
    {
        public StateItem()
        {
            InitializeComponent();
        }

        public string NameItem
        {
            get { return labName.Text; }
            set { labName.Text = value; }
        }

        /// <summary>
        /// A faulty item shows its name in red.
        /// </summary>
        public bool Fault
        {
            set { labName.ForeColor = value ? Color.Red : SystemColors.ControlText; }
        }
    }
}
