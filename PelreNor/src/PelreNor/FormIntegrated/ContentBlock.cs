/*
 * Header block for a list of items: a caption, add, edit and delete buttons that give way to
 * confirm, cancel and help buttons, a link that toggles between all items and the zone, and a
 * device-number picker. Each button click records the chosen action in typeClickButton and raises
 * an event, and the host screen does the actual work. The host then calls ClickButtonOk(false),
 * DeEditControl or DeActivateControl to bring back the add, edit and delete buttons.
 * ActivateControl and DeActivateControl mark the block as selected or not, recolor it from
 * StaticData colors and notify the host. The picker is filled by UpdateCountDeviceNudControl and
 * read through NumberDevice, which yields 0 while the automatic-address box is checked.
 */
using PelreNor.FormIntegrated.extensions;
using libObjects;
using System;
using System.Linq;
using System.Windows.Forms;
using PelreNor.Properties;

namespace PelreNor.FormIntegrated
{
    public partial class ContentBlock : UserControl
    {
        /// <summary>
        /// Kind of content the block hosts, kept in TypeBlock for the host.
        /// </summary>
        public enum TypeBlocksInterfice
        {
            None,
            Device,
            Key,
            Tactiks,
            Zone,
            Rele
        }

        public enum TypeSwitchViewList
        {
            /// <summary>
            /// The link handler never sets None; it only switches between All and Zone.
            /// </summary>
            None,
            All, // показать все
            Zone // показать в зоне
        }

        /// <summary>
        /// Last toolbar button pressed, held in typeClickButton until DeEditControl resets it to
        /// None.
        /// </summary>
        public enum enTypeAction
        {
            None, // ничего не делать, если панель выключена
            Add, // поступила команда добавить устройство
            Move, // для редактирования параметров уже добавлееого устройства
            Del // удаление устройства
        }

        /// <summary>
        /// The block starts unselected, with confirm, cancel and help hidden. The designer checks
        /// the automatic-address box, so the picker starts disabled and NumberDevice returns 0.
        /// </summary>
        public ContentBlock()
        {
            InitializeComponent();

            // This caption matches the initial Zone mode and offers the switch to All.
            llShowAllDevice.Text = @"Показать все";
            
            // DeActivateControl also raises DeActivationControlEvent, but nothing can have
            // subscribed inside the constructor, so only the colors and the edit-mode reset take
            // effect here.
            DeActivateControl();

            panelOk.Visible = false;
            panelCancel.Visible = false;
            panelQuery.Visible = false;

            cbNumberDevice.Enabled = !chbAutoZoneNumber.Checked;
        }

        private void ContentBlock_Load(object sender, EventArgs e)
        {
            // Shows the add, edit and delete panels according to the VisibleButton flags, which
            // the host may have set after construction but before load.
            DeActivationYesNo();
        }

        public delegate void ClickAddE(object sender);

        public delegate void ClickMoveE(object sender);

        public delegate void ClickDelE(object sender);

        public delegate void ClickOkE(object sender);

        public delegate void ClickCancelE(object sender);

        /// <summary>
        /// The handler receives the view mode after the link has already toggled it.
        /// </summary>
        public delegate void ClickVisibleAllE(object sender, TypeSwitchViewList switchView);

        public delegate void ActivationControlE(object sender);

        public delegate void DeActivationControlE(object sender);

        /// <summary>
        /// Unlike the other handlers, this one takes no sender.
        /// </summary>
        public delegate void ClickSetDefaultSettE();

        public event ClickVisibleAllE ClickVisibleAll;

        public event ActivationControlE ActivationControlEvent;

        public event DeActivationControlE DeActivationControlEvent;

        public event ClickAddE ClickAddEvent;

        public event ClickMoveE ClickMoveEvent;

        public event ClickDelE ClickDelEvent;

        public event ClickOkE ClickOkEvent;

        public event ClickCancelE ClickCancelEvent;

        public event ClickSetDefaultSettE ClickSetDefaultSett;

        public TypeBlocksInterfice TypeBlock
        {
            get;
            set;
        }

        /// <summary>
        /// Backing field for SwitchView, starting at Zone to match the constructor's link text.
        /// Writing it, directly or through SwitchView, does not relabel the link; only the link
        /// handler keeps the two in step.
        /// </summary>
        public TypeSwitchViewList switchView = TypeSwitchViewList.Zone;

        public TypeSwitchViewList SwitchView
        {
            get { return switchView; }
            set { switchView = value; }
        }

        /// <summary>
        /// The add, edit and delete handlers set this before raising their events, so subscribers
        /// can read which action began. DeEditControl clears it to None.
        /// </summary>
        public enTypeAction typeClickButton
        {
            get;
            set;
        }

        /// <summary>
        /// Only DeActivationYesNo and UpdateVisibleButton read these three flags, so a change shows
        /// only after one of them runs.
        /// </summary>
        public bool VisibleButtonAdd
        {
            get;
            set;
        } = true;

        public bool VisibleButtonMove
        {
            get;
            set;
        } = true;

        public bool VisibleButtonDel
        {
            get;
            set;
        } = true;

        /// <summary>
        /// Changing Enabled also swaps the button image through the EnabledChanged handlers at the
        /// end of the class.
        /// </summary>
        public bool EnableButtonAdd
        {
            get { return btAddDevice.Enabled; }
            set
            {
                btAddDevice.Enabled = value;
            }
        }

        public bool EnableButtonEdit
        {
            get { return btMoveDevice.Enabled; }
            set
            {
                btMoveDevice.Enabled = value;
            }
        }

        public bool EnableButtonDel
        {
            get { return btDelDevice.Enabled; }
            set
            {
                btDelDevice.Enabled = value;
            }
        }

        public bool VisibleButtonOk
        {
            get { return panelOk.Visible; }
            set { panelOk.Visible = value; }

        }

        public bool VisibleButtonCancel
        {
            get { return panelCancel.Visible; }
            set { panelCancel.Visible = value; }
        }

        public bool VisibleButtonFilter
        {
            get { return llShowAllDevice.Visible; }
            set { llShowAllDevice.Visible = value; }
        }

        public bool VisibleButtonSetDefaultSett
        {
            get { return llSetDefaultSettings.Visible; }
            set { llSetDefaultSettings.Visible = value; }
        }

        /// <summary>
        /// True between ActivateControl and DeActivateControl.
        /// </summary>
        public bool SelectBlock
        {
            get;
            set;
        }

        public string TextCaption
        {
            get { return labName.Text; }
            set { labName.Text = value; }
        }

        /// <summary>
        /// The getter reports whether confirm or cancel is shown, while the setter shows or hides
        /// the whole button row, so a written value need not read back.
        /// </summary>
        public bool VisiblePanelButtonEdit
        {
            get { return (panelOk.Visible || panelCancel.Visible); }
            set { panelButton.Visible = value; }
        }

        /// <summary>
        /// Text for the help button's message box, whose title comes from StaticData.NameProgramm.
        /// </summary>
        public string TextInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Returns 0 when the picker is disabled (automatic address) or nothing is selected;
        /// otherwise it returns the Value of the selected item. The setter selects the matching
        /// item. An unknown value leaves the selection as it is, and if several items match, the
        /// last one wins.
        /// </summary>
        public int NumberDevice
        {
            get
            {
                if (cbNumberDevice.Enabled == false)
                    return 0;

                if (cbNumberDevice.SelectedIndex == -1)
                    return 0;

                return ((NV<int>)cbNumberDevice.Items[(cbNumberDevice.SelectedIndex)]).Value;
            }
            set
            {
                for (int i = 0; i < cbNumberDevice.Items.Count; i++)
                {
                    NV<int> n = (NV<int>)cbNumberDevice.Items[i];
                    if (value == n.Value)
                    {
                        cbNumberDevice.SelectedIndex = i;
                    }
                }
            }
        }

        /// <summary>
        /// Flips the mode and relabels the link to offer the other one. For example, from Zone the
        /// view becomes All and the link then offers Zone. With None no case matches, and the event
        /// fires with None.
        /// </summary>
        private void llShowAllDevice_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            switch (SwitchView)
            {
                case TypeSwitchViewList.All:
                   SwitchView = TypeSwitchViewList.Zone;
                   llShowAllDevice.Text = @"Показать все";
                    break;
                case TypeSwitchViewList.Zone:
                    SwitchView = TypeSwitchViewList.All;
                    llShowAllDevice.Text = @"Показать в зоне";
                    break;
            }

            ClickVisibleAll?.Invoke(this, SwitchView);
        }

        /// <summary>
        /// The link shows only once the host sets VisibleButtonSetDefaultSett.
        /// </summary>
        private void llSetDefaultSettings_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            ClickSetDefaultSett?.Invoke();
        }

        /// <summary>
        /// Records the action before raising the event so subscribers can read typeClickButton. The
        /// block does not enter edit mode itself.
        /// </summary>
        private void btAddDevice_Click(object sender, EventArgs e)
        {
            typeClickButton = enTypeAction.Add;
            ResetStateLinkView(false);

            ClickAddEvent?.Invoke(this);
        }

        private void btMoveDevice_Click(object sender, EventArgs e)
        {
            typeClickButton = enTypeAction.Move;
            ResetStateLinkView(false);

            ClickMoveEvent?.Invoke(this);
        }

        private void btDelDevice_Click(object sender, EventArgs e)
        {
            typeClickButton = enTypeAction.Del;
            ResetStateLinkView(false);

            ClickDelEvent?.Invoke(this);
        }

        /// <summary>
        /// Only notifies the host; the buttons stay in edit mode until the host calls
        /// ClickButtonOk(false) or DeEditControl.
        /// </summary>
        private void btOk_Click(object sender, EventArgs e)
        {
            ClickButtonOk(true);
        }

        /// <summary>
        /// Raises ClickCancelEvent and leaves it to the host to leave edit mode.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            ResetStateLinkView();

            ClickCancelEvent?.Invoke(this);
        }

        private void btQuery_Click(object sender, EventArgs e)
        {
            MessageBox.Show(TextInfo, StaticData.NameProgramm);
        }

        private void Caption_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Selecting the block recolors it and raises ActivationControlEvent through
        /// ActivateControl.
        /// </summary>
        private void Content_Click(object sender, EventArgs e)
        {
            ActivateControl();
        }

        private void panelButton_Click(object sender, EventArgs e)
        {

        }

        public void ResetStateLinkView(bool enabledLink = true)
        {
        }

        /// <summary>
        /// The picker is enabled exactly when the box is unchecked, and NumberDevice then reports
        /// the chosen number instead of 0.
        /// </summary>
        private void chbAutoZoneNumber_CheckedChanged(object sender, EventArgs e)
        {
            cbNumberDevice.Enabled = !chbAutoZoneNumber.Checked;

            if (chbAutoZoneNumber.Checked == true)
            {
                cbNumberDevice.Enabled = false;
                return;
            }

            cbNumberDevice.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the picker from numbers 1 through StaticData.CountDevice. A number is added
        /// only when a device with it exists, its isDelete field is false and IsDelete() returns
        /// true. If any item was added, the first one is selected; otherwise nothing is selected
        /// and NumberDevice returns 0.
        /// </summary>
        public void UpdateCountDeviceNudControl()
        {
            cbNumberDevice.Items.Clear();
            for (int i = 1; i <= StaticData.CountDevice; i++)
            {
                RDevice rDevice =
                    StaticData.Pribor.Devices.FirstOrDefault(xx => xx.Number == i);
                if (rDevice == null) continue;
                if (!rDevice.isDelete)
                    if (rDevice.IsDelete())
                    {
                        cbNumberDevice.Items.Add(new NV<int>(i.ToString(), i, i));
                    }
            }

            if (cbNumberDevice.Items.Count != 0)
                cbNumberDevice.SelectedIndex = 0;
        }

        /// <summary>
        /// With true, only notifies the host. With false, hides the zone panel and returns to add,
        /// edit and delete mode without raising any event.
        /// </summary>
        public void ClickButtonOk(bool isEvent = true)
        {
            if (isEvent)
            {
                ClickOkEvent?.Invoke(this);
            }
            else
            {
                DeActivatePanelSetZone();
                DeEditControl();
            }
        }

        public void ActivatePanelSetZone()
        {
            panelSetZone.Visible = true;
        }

        /// <summary>
        /// деактивация панели работы для ввода параметров зоны 
        /// </summary>
        public void DeActivatePanelSetZone()
        {
            panelSetZone.Visible = false;
        }

        public void ActivatePanelInfo()
        {
        }

        public void DeActivatePanelInfo()
        {
        }

        /// <summary>
        /// Confirm-only mode: hides add, edit and delete and cancel, and shows OK and help.
        /// </summary>
        public void ActivationOnlyYes()
        {

            panelAdd.Visible = false;
            panelMove.Visible = false;
            panelDel.Visible = false;

            panelOk.Visible = true;
            panelCancel.Visible = false;

            panelQuery.Visible = true;
        }

        /// <summary>
        /// Confirm-or-cancel mode: hides add, edit and delete, and shows OK, cancel and help.
        /// </summary>
        public void ActivationYesNo()
        {
            panelAdd.Visible = false;
            panelMove.Visible = false;
            panelDel.Visible = false;

            panelOk.Visible = true;
            panelCancel.Visible = true;

            panelQuery.Visible = true;
        }

        /// <summary>
        /// Normal mode: shows add, edit and delete according to the VisibleButton flags and hides
        /// confirm, cancel and help.
        /// </summary>
        public void DeActivationYesNo()
        {
            panelAdd.Visible = VisibleButtonAdd ? true : false;
            panelMove.Visible = VisibleButtonMove ? true : false;
            panelDel.Visible = VisibleButtonDel ? true : false;


            panelOk.Visible = false;
            panelCancel.Visible = false;

            panelQuery.Visible = false;
        }

        /// <summary>
        /// Applies the VisibleButton flags without touching confirm, cancel or help.
        /// </summary>
        public void UpdateVisibleButton()
        {
            panelAdd.Visible = VisibleButtonAdd ? true : false;
            panelMove.Visible = VisibleButtonMove ? true : false;
            panelDel.Visible = VisibleButtonDel ? true : false;
        }

        /// <summary>
        /// True while the mode set by ActivationOnlyYes or ActivationYesNo is showing.
        /// </summary>
        public bool IsEditControl()
        {
            if (panelOk.Visible || panelCancel.Visible)
                return true;
            return false;
        }

        /// <summary>
        /// Enters confirm-or-cancel mode and disables the view link, so the list filter cannot
        /// change during editing.
        /// </summary>
        public void EditControl()
        {
            ActivationYesNo();

            ActivatePanelInfo();

            llShowAllDevice.Enabled = false;
        }

        /// <summary>
        /// Reverses EditControl, and also clears typeClickButton and hides the zone panel.
        /// </summary>
        public void DeEditControl()
        {
            typeClickButton = enTypeAction.None;
            DeActivationYesNo();

            DeActivatePanelInfo();

            DeActivatePanelSetZone();

            llShowAllDevice.Enabled = true;
        }

        /// <summary>
        /// The event fires every time, even if the block is already selected.
        /// </summary>
        public void ActivateControl()
        {
            SelectBlock = true;

            panelCaption.BackColor = StaticData.ColorsProgramm.ActivationCaption;
            BackColor = StaticData.ColorsProgramm.ActivationContent;
            panelButton.BackColor = StaticData.ColorsProgramm.ActivationContent;

            ActivationControlEvent?.Invoke(this);
        }

        /// <summary>
        /// Leaving selection also leaves edit mode, which drops any pending confirm state without
        /// raising ClickOkEvent or ClickCancelEvent.
        /// </summary>
        public void DeActivateControl()
        {
            SelectBlock = false;

            panelCaption.BackColor = StaticData.ColorsProgramm.DeActivationCaption;
            BackColor = StaticData.ColorsProgramm.DeActivationContent;
            panelButton.BackColor = StaticData.ColorsProgramm.DeActivationContent;

            DeEditControl();

            DeActivationControlEvent?.Invoke(this);

            // Asks for a repaint so the new colors appear.
            Invalidate();
        }

        public void SetVisiblePanelButton(bool flag)
        {
            panelButton.Visible = flag;
        }

        /// <summary>
        /// Shows the normal image when the button is enabled and the blocked image otherwise; the
        /// edit and delete buttons below follow the same rule.
        /// </summary>
        private void btAddDevice_EnabledChanged(object sender, EventArgs e)
        {
            if (btAddDevice.Enabled)
            {
                btAddDevice.BackgroundImage = Resources.Add;
            }
            else
            {
                btAddDevice.BackgroundImage = Resources.Add_block;
            }
        }

        private void btMoveDevice_EnabledChanged(object sender, EventArgs e)
        {
            if (btMoveDevice.Enabled)
            {
                btMoveDevice.BackgroundImage = Resources.edit;
            }
            else
            {
                btMoveDevice.BackgroundImage = Resources.edit_block;
            }
        }

        private void btDelDevice_EnabledChanged(object sender, EventArgs e)
        {
            if (btDelDevice.Enabled)
            {
                btDelDevice.BackgroundImage = Resources.Delete;
            }
            else
            {
                btDelDevice.BackgroundImage = Resources.Delete_block;
            }
        }
    }
}
