/*
 * Empty user control that has only its designer layout.
 */
using System.Windows.Forms;

namespace PelreNor.FormIntegrated.usDragnDropVersion
{
    public partial class usDevice : UserControl
    {
        public usDevice()
        {
            InitializeComponent();
        }
    }
}
