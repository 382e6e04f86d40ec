/*
 * Stand-in for the third-party IPAddressControlLib.IPAddressControl, which no package registry
 * serves: a text box holding an IPv4 address as its Text, with the members the designer sets.
 * An address with no digits ("..." in the designer) reads as an empty one.
 */
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : TextBox
    {
        public bool AllowInternalTab { get; set; }

        public bool AutoHeight { get; set; }

        public override string Text
        {
            get { return base.Text.Trim('.', ' ').Length == 0 ? "" : base.Text; }
            set { base.Text = value; }
        }
    }
}
