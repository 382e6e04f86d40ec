/*
 * Asks the user to confirm an action. DrawForm sets the question; OK closes the dialog with
 * DialogResult.OK and Cancel with DialogResult.Cancel. IsNoVisible tells whether "don't ask again"
 * was ticked, whichever button closed it.
 */
using libObjects;
using System.Windows.Forms;

namespace PelreNor.DialogForm
{
    public partial class MessageBoxPermission : Form
    {
        public MessageBoxPermission()
        {
            InitializeComponent();
            Text = StaticData.NameProgramm;
        }

        /// <summary>
        /// Больше не спрашивать
        /// </summary>
        public bool IsNoVisible
        {
            get { return chbNoVisible.Checked; }
        }

        public void DrawForm(string text)
        {
            labText.Text = text;
        }
    }
}
