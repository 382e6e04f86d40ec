/*
 * Edits one link rule as a single row. DrawForm takes a Link (or null) and a mask, then fills the
 * interface list, the address fields and the interval list from that Link. A null Link shows only
 * the add button, which builds a defaulted Link and raises ApplyLink. The delete button raises
 * DeleteItem with this row. After that, each change handler writes straight into the shared Link,
 * then re-runs isValidControl, which reports through isValid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LibrarySYRETIA;
using libObjects;
using PelreNor.Properties;

namespace PelreNor.UserControls.TableRulesModem
{
    public partial class ItemRule : UserControl
    {
       /// <summary>
       /// The rule being edited, held by reference, so handler writes land in the caller's object.
       /// Null means the row is in its empty, add-only state, and every handler returns early.
       /// </summary>
       Link link;

       public Link CurrentLink
       {
           get { return link; }
       }

       bool[] maskInterfice = new bool[4];

        public delegate void isValidD(bool valid);
        public event isValidD isValid = null;
        public delegate void DeleteItemD(Control item);
        public event DeleteItemD DeleteItem = null;
        public event EventHandler ApplyLink=((b, e) => { });

        public ItemRule()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gives a fresh Link the Modem interface, an empty address, port 1235 and interval 5,
        /// which is the first entry fillInterval offers. Needs link and link.Pcn to be non-null.
        /// </summary>
        private void DefaultValues()
        {
			link.Interfice = Link.LinkType.Modem;
			link.Pcn.Address = "";
            link.Pcn.Port = 1235;
			link.IntervalTime = 5;
        }

		/// <summary>
		/// Order matters: panels are switched first. Selecting an interface fires
		/// cbInterfice_SelectedIndexChanged, which calls fillText and isValidControl before the
		/// interval list exists. So the final isValidControl call is the one that reports the
		/// complete state.
		/// </summary>
		public void DrawForm(Link _link, bool[] _maskInterfice)
        {
            maskInterfice = _maskInterfice;
			this.link = _link;
            SetPanelSettOrEmpty();
            fillInterfice();
            fillText();
            fillInterval();
            isValidControl();
        }

        public void ChangeMaskInterfice(bool[] _maskInterfice)
        {
            maskInterfice= _maskInterfice;
            fillInterfice();
        }


        private void fillInterfice()
        {
			Type enumLinkTypes = typeof(Link.LinkType);
			string[] names = Enum.GetNames(enumLinkTypes);
			if (maskInterfice[0])
			{
				names = names.Where(x =>
					x != Link.LinkType.PPK.ToString() && 
					x != Link.LinkType.PCPC.ToString() && 
					x != Link.LinkType.PA.ToString()).ToArray();
			}
			if (maskInterfice[1])
			{
				names = names.Where(x =>
					x != Link.LinkType.PPU.ToString() &&
					x != Link.LinkType.PCPU.ToString() &&
					x != Link.LinkType.AP.ToString()).ToArray();
			}
			if (maskInterfice[2])
			{
				names = names.Where(x =>
					x != Link.LinkType.Modem.ToString()).ToArray();
			}
			if (maskInterfice[3])
			{
				names = names.Where(x =>
					x != Link.LinkType.Local.ToString()).ToArray();
			}

			// Items are added in enum order, so i is also the combo index. Selecting the entry
			// equal to link.Interfice raises the selection-changed handler.
			List<Link.LinkType> list = Enum.GetValues(enumLinkTypes).OfType<Link.LinkType>().Where(x => names.Contains(x.ToString())).ToList();
			cbInterfice.Items.Clear();
			for (int i = 0; i < list.Count; i++)
			{
				cbInterfice.Items.Add(new NV(LibrarySYRETIA.Classes.Extended.GetDescription(list[i]), (int)list[i]));

				if (link != null && list[i] == link.Interfice)
					cbInterfice.SelectedIndex = i;
			}
			// With no Link the first entry is selected, and the handler returns at once.
			if (link == null)
				cbInterfice.SelectedIndex = 0;
        }
        private void fillText()
        {
            if (link == null)
                return;
            // Expects cbInterfice to have a selection. The chosen interface decides which of the
            // two overlapping panels is shown and brought to the top; the other is hidden.
            switch(GetInterficeToCBSelect())
            {
				case Link.LinkType.PPK:
				case Link.LinkType.PA:
				case Link.LinkType.PPU:
				case Link.LinkType.AP:
                panelText.Visible = true;
                panelIp.Visible = false;
                panelText.BringToFront();
				tbAddress.Text = link.Pcn.Address;
                break;

				case Link.LinkType.PCPC:
				case Link.LinkType.Local:
				case Link.LinkType.PCPU:
				case Link.LinkType.Modem:
				panelIp.Visible = true;
				panelText.Visible = false;
				panelIp.BringToFront();
                tbipAddress.Text = link.Pcn.Address;
                tbPort.Text = link.Pcn.Port.ToString();
				break;
            }
        }

        private void fillInterval()
        {
            // Offers 5 to 254 seconds, so an interval maps to index interval minus 5: IntervalTime
            // 30 selects index 25. A value outside that range leaves nothing selected, and
            // isValidControl then reports false.
            for (int i = 5; i < 255; i++)
            {
                cbInterval.Items.Add(new NV(i+ " сек.", i));

                if (link != null && i == link.IntervalTime)
                    cbInterval.SelectedIndex = i - 5;
            }
            if (link == null)
                cbInterval.SelectedIndex = 0;
        }

        private Link.LinkType GetInterficeToCBSelect()
        {
            // Throws when nothing is selected, because index -1 is not a valid item index.
            return (Link.LinkType)(((NV)cbInterfice.Items[cbInterfice.SelectedIndex]).value);
        }
        private void SetPanelSettOrEmpty()
        {
            if (link == null)
            {
                panelEmpty.Visible = true;
                panelSett.Visible = false;
                panelEmpty.BringToFront();
                return;
            }
            else
            {
                panelEmpty.Visible = false;
                panelSett.Visible = true;
                panelSett.BringToFront();
            }
        }
        /// <summary>
        /// Replaces the row's Link with a new defaulted object and shows the settings panel.
        /// </summary>
        public void LiveLike()
        {
            link = new Link();
            DefaultValues();
            SetPanelSettOrEmpty();
        }


        /// <summary>
        /// Valid only when both lists have a selection and the visible panel's fields are non-blank
        /// after trimming.
        /// </summary>
        private void isValidControl()
        {
            bool valid = true;

            if (cbInterfice.SelectedIndex == -1)
                valid = false;
            if (panelIp.Visible && tbipAddress.Text.Trim() == "")
                valid = false;
            if (panelIp.Visible && tbPort.Text.Trim() == "")
                valid = false;
            if (panelText.Visible && tbAddress.Text.Trim() == "")
                valid = false;
            if (cbInterval.SelectedIndex == -1)
                valid = false;

            //выдаем результат isValid
            if (isValid != null)
                isValid(valid);
        }

        public void SetEnableAdd(bool flag)
        {
            btAdd.Enabled = flag;
        }
        private void cbInterfice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (link == null)
                return;
            NV nv = (NV)cbInterfice.Items[cbInterfice.SelectedIndex];
			link.Interfice =(Link.LinkType)nv.value;
            fillText();
            isValidControl();
        }

        private void tbipAddress_TextChanged(object sender, EventArgs e)
        {
            if (link == null)
                return;
            link.Pcn.Address = tbipAddress.Text;
            isValidControl();
        }

        private void tbAddress_TextChanged(object sender, EventArgs e)
        {
            if (link == null)
                return;
            link.Pcn.Address = tbAddress.Text;
            isValidControl();
        }

        private void tbPort_TextChanged(object sender, EventArgs e)
        {
            if (link == null)
                return;
            int port;
            // Non-numeric text keeps the previous port in the Link, but validation still runs.
            if (int.TryParse(tbPort.Text, out port))
                link.Pcn.Port = port;
            isValidControl();
        }

        private void cbInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (link == null)
                return;
            NV nv = (NV)cbInterval.Items[cbInterval.SelectedIndex];
            link.IntervalTime = nv.value;
            isValidControl();
            
        }

        /// <summary>
        /// Same steps as LiveLike, then the interface list shows the new Link's interface (which
        /// fills its address fields) and ApplyLink lets the container react.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            link = new Link();
            DefaultValues();
            SetPanelSettOrEmpty();
            fillInterfice();
            if (ApplyLink != null)
                ApplyLink(this, new EventArgs());
        }

        private void btDel_Click(object sender, EventArgs e)
        {
            if (DeleteItem != null)
                DeleteItem(this);
        }
    }
}
