/*
 * One line of the panel's fault list on the state page: the name of the checked item.
 */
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
    }
}
