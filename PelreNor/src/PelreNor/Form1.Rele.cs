/*
 * The relays page and the link rules page of the main window. The relays page holds a header
 * block with edit and delete commands, the zone grid and the extension blocks with their relays;
 * a click on a block's caption selects and expands it. Edit opens the relays of the selected block,
 * a relay clicked shows its zones in the grid, and grid clicks then give the selected relays their
 * zones; the factory-settings link resets the relays being edited, OK saves them once every
 * zone-bound relay has a zone, cancel drops the edits, delete marks the selected blocks deleted.
 * The link rules page edits StaticData.Pribor.Links in its rows. Saving or deleting blocks marks
 * the general part for writing, any edit of a link rule the modem part. Both pages are drawn
 * again when a read of the configuration ends.
 */
using libObjects;
using PelreNor.FormIntegrated;
using PelreNor.UserControls.TableRulesModem;
using System.Linq;
using System.Windows.Forms;
using Vektor201.MyControls.PanelZone;
using Vektor201.MyControls.ReleList;

namespace PelreNor
{
    public partial class Form1
    {
        private ContentBlock contentRele;
        private UsPanelZone panelZoneRele;
        private UsReleList releList;

        private ItemRuleContainer ruleContainer;

        private void BuildRelePage()
        {
            releList = new UsReleList { Dock = DockStyle.Top };
            Panel panelReleList = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            panelReleList.Controls.Add(releList);
            panelZoneRele = new UsPanelZone { Dock = DockStyle.Left, Width = 340, BlockedClick = true };
            contentRele = new ContentBlock
            {
                Dock = DockStyle.Top,
                TextCaption = StaticText.NameCaptionRele,
                TypeBlock = ContentBlock.TypeBlocksInterfice.Rele,
                TextInfo = StaticText.PanelMoveRele,
                VisibleButtonAdd = false,
                VisibleButtonFilter = false
            };
            // Docked in reverse order of adding: the header on top, the grid at the left, the
            // blocks in the rest.
            tpRele.Controls.Add(panelReleList);
            tpRele.Controls.Add(panelZoneRele);
            tpRele.Controls.Add(contentRele);

            releList.ClickItem += item => panelZoneRele.SetSelectMaskZone(item.MaskZoneTemp);
            releList.ClickBlock += block =>
            {
                if (contentRele.IsEditControl())
                    releList.EditToSelect();
            };
            // A relay bound to the device takes no zones.
            releList.BlockedPanelZone += (item, res) => panelZoneRele.BlockedClick = res || !contentRele.IsEditControl();
            panelZoneRele.ClickItem += item =>
            {
                item.ChangeStatus();
                releList.SetMaskZoneTempToSelect(panelZoneRele.GetSelectMaskZone());
            };
            contentRele.ClickMoveEvent += sender =>
            {
                contentRele.EditControl();
                contentRele.VisibleButtonSetDefaultSett = true;
                panelZoneRele.MultySelect = true;
                panelZoneRele.BlockedClick = false;
                releList.EditToSelect();
            };
            contentRele.ClickSetDefaultSett += () =>
            {
                foreach (UsItemReleList item in releList.GetItemAllSelectBlock())
                    item.SetDefaultSett();
            };
            contentRele.ClickOkEvent += sender =>
            {
                if (releList.GetItemAllSelectBlock().Any(x => !x.CheckRefZoneAndZoneMask()))
                {
                    MessageBox.Show(@"Для реле с привязкой к зонам выберите хотя бы одну зону.", StaticData.NameProgramm,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                releList.SaveData();
                EndEditRele();
                StaticData.Events.WriteVisible("General");
            };
            contentRele.ClickCancelEvent += sender =>
            {
                releList.CancelAll();
                EndEditRele();
            };
            contentRele.ClickDelEvent += sender =>
            {
                releList.DeleteSelectBlocks();
                StaticData.Events.WriteVisible("General");
                // A deleted block is hidden only when the blocks are drawn again.
                DrawRelePage();
            };

            DrawRelePage();
            DrawAfterRead(DrawRelePage);
        }

        /// <summary>
        /// Leaves edit mode; the relays keep what was saved or cancelled.
        /// </summary>
        private void EndEditRele()
        {
            releList.NoEditToSelect();
            contentRele.DeEditControl();
            contentRele.VisibleButtonSetDefaultSett = false;
            panelZoneRele.MultySelect = false;
            panelZoneRele.BlockedClick = true;
        }

        /// <summary>
        /// Until a configuration with extension blocks is read there is nothing to draw, edit or
        /// delete.
        /// </summary>
        private void DrawRelePage()
        {
            EndEditRele();
            panelZoneRele.DrawForm(StaticData.Pribor.Zones);
            bool isBlocks = StaticData.Pribor.Blocks.Count != 0;
            contentRele.EnableButtonEdit = isBlocks;
            contentRele.EnableButtonDel = isBlocks;
            if (isBlocks)
                releList.DrawForm(StaticData.Pribor.Blocks, StaticData.Pribor.Channels, null);
        }

        private void BuildLinksPage()
        {
            ruleContainer = new ItemRuleContainer { Dock = DockStyle.Fill };
            tpLinks.Controls.Add(ruleContainer);
            // Each row reports an edit through isValid, an added rule through ApplyLink and a
            // deleted one through DeleteItem.
            ruleContainer.Controls.Find("panelContent", false)[0].ControlAdded += (sender, e) =>
            {
                ItemRule rule = (ItemRule)e.Control;
                rule.isValid += valid => StaticData.Events.WriteVisible("Modem");
                rule.ApplyLink += (s, a) => StaticData.Events.WriteVisible("Modem");
                rule.DeleteItem += item => StaticData.Events.WriteVisible("Modem");
            };

            DrawLinksPage();
            DrawAfterRead(DrawLinksPage);
        }

        private void DrawLinksPage()
        {
            ruleContainer.DrawForm(StaticData.Pribor.Links, new bool[4]);
        }
    }
}
