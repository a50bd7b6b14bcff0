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
            // Before the ribbon exists (no palette set or control) there is nothing to update.
            RibbonPaletteSet paletteSet = RibbonServices.RibbonPaletteSet;
            if (paletteSet == null || paletteSet.RibbonControl == null)
                return;
            AcWin.RibbonTab tab = paletteSet.RibbonControl.ActiveTab;
            if (tab == null)
                return;
            // Only the active tab is searched; a button on another tab keeps its text.
            AcWin.RibbonSplitButton splitBtn = tab.FindItem(splitBtnId) as AcWin.RibbonSplitButton;
            if (splitBtn == null)
                return;
            // Every item with this id is updated, not only the first.
            foreach (AcWin.RibbonItem item in splitBtn.Items)
            {
                if (item.Id == cmdBtnId)
                {
                    // Only -1 is special; any other negative is shown as a number. If the string
                    // is "Zones ({0})", a count of 3 gives "Zones (3)".
                    string countText = count == -1 ? StringResourceManager.GetString("strVaries") : count.ToString();
                    // A format without {0} drops the count, and a null string from the resources
                    // throws ArgumentNullException.
                    item.Text = string.Format(StringResourceManager.GetString(strResId), countText);
                }
            }
        }

        #region Split-button ids (the ones AecRibbonServices detaches when the tab hides)

        /// <summary>
        /// These must match the ids in the ribbon definition. On a mismatch FindItem returns null
        /// and the hook is skipped without notice.
        /// </summary>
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
            // The as-cast gives null for an item of another kind, which is skipped like a missing
            // one.
            AcWin.RibbonSplitButton splitBtn = tab.FindItem(splitBtnId) as AcWin.RibbonSplitButton;
            if (splitBtn != null)
            {
                // Removing a handler that was never added does nothing, so the pair works on the
                // first call too. The removal finds the earlier delegate only when it comes from
                // the same CommonProperties instance.
                splitBtn.DropDownOpened -= handler;
                splitBtn.DropDownOpened += handler;
            }
        }

        public void SpaceTab_ActivatedEvent(object sender, EventArgs e)
        {
            // A sender that is not a RibbonTab is ignored.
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
                // The trim-planes button is a command button, not a split button, so it is hooked
                // through its HostEvent rather than DropDownOpened.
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

        /// <summary>
        /// The space tab's host event hooks its zone split button, as the Activated handler does.
        /// </summary>
        public void SpaceTab_HostEvent(object sender, HostEventArgs e)
        {
            AcWin.RibbonTab tab = sender as AcWin.RibbonTab;
            if (tab != null)
            {
                HookDropDown(tab, ZoneSplitBtnId, zoneSplitBtn_DropDownOpened);
            }
        }

        public void StairTab_HostEvent(object sender, HostEventArgs e)
        {
            AcWin.RibbonTab tab = sender as AcWin.RibbonTab;
            if (tab != null)
            {
                HookDropDown(tab, StairBodyModifierSplitBtnId, StairBodyModifierSplitBtn_DropDownOpened);
                HookDropDown(tab, StairInterferenceConditionSplitBtnId, StairInterferenceConditionSplitBtn_DropDownOpened);
            }
        }

        // What these refresh (the buttons, strings and object data they read) is not in this tree: they
        // are attached and run, and change nothing.
        public void DimensionGroupTab_HostEvent(object sender, HostEventArgs e) { }
        public void AnnotationScalingPanel_HostEvent(object sender, HostEventArgs e) { }
        public void MVBlockTab_HostEvent(object sender, HostEventArgs e) { }
        public void RailingTab_HostEvent(object sender, HostEventArgs e) { }
        public void BldgSELineTab_HostEvent(object sender, HostEventArgs e) { }
        public void ZoneTab_HostEvent(object sender, HostEventArgs e) { }
        public void MassElementTab_HostEvent(object sender, HostEventArgs e) { }
        public void MemberTrimPlanesBtn_HostEvent(object sender, HostEventArgs e) { }

        #region Count buttons and strings of the split buttons

        /// <summary>
        /// Each count button must be an item of the split button its handler names, and each string
        /// needs a {0} for the count.
        /// </summary>
        private const string ZoneCountBtnId = "AECID_ZoneAttach";
        private const string ZoneCountStrResId = "ZoneCountString";
        private const string MemberBodyModifierCountBtnId = "AECID_MemberBodyModifiersEdit";
        private const string MemberBodyModifierCountStrResId = "MemberBodyModifierCountString";
        private const string MemberInterferenceConditionCountBtnId = "AECID_MemberInterferenceConditionsEdit";
        private const string MemberInterferenceConditionCountStrResId = "MemberInterferenceConditionCountString";
        private const string StairBodyModifierCountBtnId = "AECID_StairBodyModifiersEdit";
        private const string StairBodyModifierCountStrResId = "StairBodyModifierCountString";
        private const string StairInterferenceConditionCountBtnId = "AECID_StairInterferenceConditionsEdit";
        private const string StairInterferenceConditionCountStrResId = "StairInterferenceConditionCountString";
        private const string SlabBodyModifierCountBtnId = "AECID_SlabBodyModifiersEdit";
        private const string SlabBodyModifierCountStrResId = "SlabBodyModifierCountString";
        private const string SlabInterferenceConditionCountBtnId = "AECID_SlabInterferenceConditionsEdit";
        private const string SlabInterferenceConditionCountStrResId = "SlabInterferenceConditionCountString";
        private const string RoofSlabBodyModifierCountBtnId = "AECID_RoofSlabBodyModifiersEdit";
        private const string RoofSlabBodyModifierCountStrResId = "RoofSlabBodyModifierCountString";
        private const string RoofSlabInterferenceConditionCountBtnId = "AECID_RoofSlabInterferenceConditionsEdit";
        private const string RoofSlabInterferenceConditionCountStrResId = "RoofSlabInterferenceConditionCountString";

        #endregion

        /// <summary>
        /// The count of the first selected object, as WallProps' sweep handler reads it: null with nothing
        /// selected (the button keeps its count); 0 when the first item is not a T or the read throws.
        /// </summary>
        private static int? FirstSelectedCount<T>(Func<T, int> count) where T : Autodesk.AutoCAD.DatabaseServices.DBObject
        {
            // Only the first selected object is read, so these handlers never pass -1 ("varies")
            // to UpdateCount.
            Autodesk.AutoCAD.Windows.Data.Selection sel = Autodesk.AutoCAD.ApplicationServices.Application.UIBindings.Collections.Selection;
            if (sel.Count == 0)
            {
                return null;
            }

            int result = 0;
            // A selection entry that is not an IDataItem gives 0, not null.
            Autodesk.AutoCAD.Windows.Data.IDataItem item = sel[0] as Autodesk.AutoCAD.Windows.Data.IDataItem;
            if (item != null)
            {
                Autodesk.AutoCAD.DatabaseServices.ObjectId id = item.ObjectId;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = id.Database.TransactionManager.StartOpenCloseTransaction())
                {
                    try
                    {
                        // openErased is false, so an erased object throws and the catch gives 0.
                        // An object of another type casts to null and also leaves 0.
                        using (T obj = trans.GetObject(id, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false, false) as T)
                        {
                            if (obj != null)
                            {
                                result = count(obj);
                            }
                        }

                        trans.Commit();
                    }
                    catch
                    {
                        // Every exception is swallowed. result stays 0 unless count had already
                        // returned.
                        trans.Abort();
                    }
                }
            }
            // Null comes only from the empty selection.
            return result;
        }

        /// <summary>
        /// Shows the first selected object's count on the split button's count button; nothing selected
        /// leaves it as it was.
        /// </summary>
        private static void ShowFirstSelectedCount<T>(string splitBtnId, string cmdBtnId, string strResId, Func<T, int> count)
            where T : Autodesk.AutoCAD.DatabaseServices.DBObject
        {
            // Null leaves the button unchanged, while 0 is shown as a count.
            int? value = FirstSelectedCount(count);
            if (value != null)
            {
                UpdateCount(splitBtnId, cmdBtnId, strResId, value.Value);
            }
        }

        /// <summary>
        /// The zones the first selected space is attached to.
        /// </summary>
        public void zoneSplitBtn_DropDownOpened(object sender, EventArgs e)
        {
            // Runs each time the drop-down opens, so the count follows the selection at that
            // moment.
            ShowFirstSelectedCount<Autodesk.Aec.Arch.DatabaseServices.Space>(ZoneSplitBtnId, ZoneCountBtnId, ZoneCountStrResId, space => space.ZoneCount);
        }

        public void MemberBodyModifierSplitBtn_DropDownOpened(object sender, EventArgs e)
        {
            ShowFirstSelectedCount<Autodesk.Aec.Structural.DatabaseServices.Member>(MemberBodyModifierSplitBtnId, MemberBodyModifierCountBtnId, MemberBodyModifierCountStrResId, member => member.BodyModifierCount);
        }

        public void MemberInterferenceConditionSplitBtn_DropDownOpened(object sender, EventArgs e)
        {
            ShowFirstSelectedCount<Autodesk.Aec.Structural.DatabaseServices.Member>(MemberInterferenceConditionSplitBtnId, MemberInterferenceConditionCountBtnId, MemberInterferenceConditionCountStrResId, member => member.InterferencesCount);
        }

        public void StairBodyModifierSplitBtn_DropDownOpened(object sender, EventArgs e)
        {
            ShowFirstSelectedCount<Autodesk.Aec.Arch.DatabaseServices.Stair>(StairBodyModifierSplitBtnId, StairBodyModifierCountBtnId, StairBodyModifierCountStrResId, stair => stair.BodyModifierCount);
        }

        public void StairInterferenceConditionSplitBtn_DropDownOpened(object sender, EventArgs e)
        {
            ShowFirstSelectedCount<Autodesk.Aec.Arch.DatabaseServices.Stair>(StairInterferenceConditionSplitBtnId, StairInterferenceConditionCountBtnId, StairInterferenceConditionCountStrResId, stair => stair.InterferencesCount);
        }

        /// <summary>
        /// The slab handlers read a Slab only; a roof slab counts on the roof slab tab.
        /// </summary>
        public void SlabBodyModifierSplitBtn_DropDownOpened(object sender, EventArgs e)
        {
            ShowFirstSelectedCount<Autodesk.Aec.Arch.DatabaseServices.Slab>(SlabBodyModifierSplitBtnId, SlabBodyModifierCountBtnId, SlabBodyModifierCountStrResId, slab => slab.BodyModifierCount);
        }

        public void SlabInterferenceConditionSplitBtn_DropDownOpened(object sender, EventArgs e)
        {
            ShowFirstSelectedCount<Autodesk.Aec.Arch.DatabaseServices.Slab>(SlabInterferenceConditionSplitBtnId, SlabInterferenceConditionCountBtnId, SlabInterferenceConditionCountStrResId, slab => slab.InterferencesCount);
        }

        public void RoofSlabBodyModifierSplitBtn_DropDownOpened(object sender, EventArgs e)
        {
            ShowFirstSelectedCount<Autodesk.Aec.Arch.DatabaseServices.RoofSlab>(RoofSlabBodyModifierSplitBtnId, RoofSlabBodyModifierCountBtnId, RoofSlabBodyModifierCountStrResId, roofSlab => roofSlab.BodyModifierCount);
        }

        public void RoofSlabInterferenceConditionSplitBtn_DropDownOpened(object sender, EventArgs e)
        {
            ShowFirstSelectedCount<Autodesk.Aec.Arch.DatabaseServices.RoofSlab>(RoofSlabInterferenceConditionSplitBtnId, RoofSlabInterferenceConditionCountBtnId, RoofSlabInterferenceConditionCountStrResId, roofSlab => roofSlab.InterferencesCount);
        }
    }
}
