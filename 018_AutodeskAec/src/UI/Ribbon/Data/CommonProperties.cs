using System;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.Internal.Windows;
using AcWin = Autodesk.Windows;

namespace Autodesk.Aec.UI.Ribbon.Data
{
    /// <summary>
    /// Ribbon state shared by the contextual tabs (space, structural member, stair, slab, roof slab, zone,
    /// dimension, tag/multi-view block, railing, section/elevation line, mass element): the handlers that
    /// AecRibbonServices attaches to them, and the count shown on a split button's command button.
    /// </summary>
    public class CommonProperties
    {
        /// <summary>
        /// Shows the count on the command button of the active tab's split button, through the
        /// count string named by strResId ({0} = count); -1 (the selected objects differ) shows the
        /// "varies" string. Nothing happens when the tab has no such button.
        /// </summary>
        public static void UpdateCount(string splitBtnId, string cmdBtnId, string strResId, int count)
        {
            RibbonPaletteSet paletteSet = RibbonServices.RibbonPaletteSet;
            if (paletteSet == null || paletteSet.RibbonControl == null)
                return;
            AcWin.RibbonTab tab = paletteSet.RibbonControl.ActiveTab;
            if (tab == null)
                return;
            AcWin.RibbonSplitButton splitBtn = tab.FindItem(splitBtnId) as AcWin.RibbonSplitButton;
            if (splitBtn == null)
                return;
            foreach (AcWin.RibbonItem item in splitBtn.Items)
            {
                if (item.Id == cmdBtnId)
                {
                    string countText = count == -1 ? StringResourceManager.GetString("strVaries") : count.ToString();
                    item.Text = string.Format(StringResourceManager.GetString(strResId), countText);
                }
            }
        }

        #region Split-button ids (the ones AecRibbonServices detaches when the tab hides)

        private const string ZoneSplitBtnId = "AECID_Zone";
        private const string MemberBodyModifierSplitBtnId = "AECID_Contextual_StructureMemberBodyModifiers";
        private const string MemberInterferenceConditionSplitBtnId = "AECID_AecMemberInterferenceConditionSplitButton";
        private const string MemberTrimPlanesBtnId = "AECID_MemberTrimPlanes";
        private const string StairBodyModifierSplitBtnId = "AECID_StairBodyModifier";
        private const string StairInterferenceConditionSplitBtnId = "AECID_StairInterferenceCondition";
        private const string SlabBodyModifierSplitBtnId = "AECID_SlabBodyModifier";
        private const string SlabInterferenceConditionSplitBtnId = "AECID_SlabInterferenceCondition";
        private const string RoofSlabBodyModifierSplitBtnId = "AECID_RoofSlabBodyModifiers";
        private const string RoofSlabInterferenceConditionSplitBtnId = "AECID_RoofSlabInterferenceCondition";

        #endregion

        /// <summary>
        /// Hooks the handler to the split button's DropDownOpened; removed first, so a handler that runs
        /// again (a host event) does not add it twice. A button the tab lacks is skipped.
        /// </summary>
        private static void HookDropDown(AcWin.RibbonTab tab, string splitBtnId, EventHandler handler)
        {
            AcWin.RibbonSplitButton splitBtn = tab.FindItem(splitBtnId) as AcWin.RibbonSplitButton;
            if (splitBtn != null)
            {
                splitBtn.DropDownOpened -= handler;
                splitBtn.DropDownOpened += handler;
            }
        }

        public void SpaceTab_ActivatedEvent(object sender, EventArgs e)
        {
            AcWin.RibbonTab tab = sender as AcWin.RibbonTab;
            if (tab != null)
            {
                HookDropDown(tab, ZoneSplitBtnId, zoneSplitBtn_DropDownOpened);
            }
        }

        public void MemberTab_ActivatedEvent(object sender, EventArgs e)
        {
            AcWin.RibbonTab tab = sender as AcWin.RibbonTab;
            if (tab != null)
            {
                HookDropDown(tab, MemberBodyModifierSplitBtnId, MemberBodyModifierSplitBtn_DropDownOpened);
                HookDropDown(tab, MemberInterferenceConditionSplitBtnId, MemberInterferenceConditionSplitBtn_DropDownOpened);
                RibbonCommandButton trimPlanesBtn = tab.FindItem(MemberTrimPlanesBtnId) as RibbonCommandButton;
                if (trimPlanesBtn != null)
                {
                    trimPlanesBtn.HostEvent -= MemberTrimPlanesBtn_HostEvent;
                    trimPlanesBtn.HostEvent += MemberTrimPlanesBtn_HostEvent;
                }
            }
        }

        public void StairTab_ActivatedEvent(object sender, EventArgs e)
        {
            AcWin.RibbonTab tab = sender as AcWin.RibbonTab;
            if (tab != null)
            {
                HookDropDown(tab, StairBodyModifierSplitBtnId, StairBodyModifierSplitBtn_DropDownOpened);
                HookDropDown(tab, StairInterferenceConditionSplitBtnId, StairInterferenceConditionSplitBtn_DropDownOpened);
            }
        }

        /// <summary>
        /// The slab tab has no Activated handler: its split buttons are hooked on the host event.
        /// </summary>
        public void SlabTab_HostEvent(object sender, HostEventArgs e)
        {
            AcWin.RibbonTab tab = sender as AcWin.RibbonTab;
            if (tab != null)
            {
                HookDropDown(tab, SlabBodyModifierSplitBtnId, SlabBodyModifierSplitBtn_DropDownOpened);
                HookDropDown(tab, SlabInterferenceConditionSplitBtnId, SlabInterferenceConditionSplitBtn_DropDownOpened);
            }
        }

        public void RoofSlabTab_HostEvent(object sender, HostEventArgs e)
        {
            AcWin.RibbonTab tab = sender as AcWin.RibbonTab;
            if (tab != null)
            {
                HookDropDown(tab, RoofSlabBodyModifierSplitBtnId, RoofSlabBodyModifierSplitBtn_DropDownOpened);
                HookDropDown(tab, RoofSlabInterferenceConditionSplitBtnId, RoofSlabInterferenceConditionSplitBtn_DropDownOpened);
            }
        }

        // What these refresh (the buttons, strings and object data they read) is not in this tree: they
        // are attached and run, and change nothing.
        public void SpaceTab_HostEvent(object sender, HostEventArgs e) { }
        public void StairTab_HostEvent(object sender, HostEventArgs e) { }
        public void DimensionGroupTab_HostEvent(object sender, HostEventArgs e) { }
        public void AnnotationScalingPanel_HostEvent(object sender, HostEventArgs e) { }
        public void MVBlockTab_HostEvent(object sender, HostEventArgs e) { }
        public void RailingTab_HostEvent(object sender, HostEventArgs e) { }
        public void BldgSELineTab_HostEvent(object sender, HostEventArgs e) { }
        public void ZoneTab_HostEvent(object sender, HostEventArgs e) { }
        public void MassElementTab_HostEvent(object sender, HostEventArgs e) { }
        public void MemberTrimPlanesBtn_HostEvent(object sender, HostEventArgs e) { }
        public void zoneSplitBtn_DropDownOpened(object sender, EventArgs e) { }
        public void MemberBodyModifierSplitBtn_DropDownOpened(object sender, EventArgs e) { }
        public void MemberInterferenceConditionSplitBtn_DropDownOpened(object sender, EventArgs e) { }
        public void StairBodyModifierSplitBtn_DropDownOpened(object sender, EventArgs e) { }
        public void StairInterferenceConditionSplitBtn_DropDownOpened(object sender, EventArgs e) { }
        public void SlabBodyModifierSplitBtn_DropDownOpened(object sender, EventArgs e) { }
        public void SlabInterferenceConditionSplitBtn_DropDownOpened(object sender, EventArgs e) { }
        public void RoofSlabBodyModifierSplitBtn_DropDownOpened(object sender, EventArgs e) { }
        public void RoofSlabInterferenceConditionSplitBtn_DropDownOpened(object sender, EventArgs e) { }
    }
}
