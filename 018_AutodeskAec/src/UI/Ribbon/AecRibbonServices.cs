/*
 * Attaches per-tab handlers to AEC contextual ribbon tabs when they are shown, detaches them when
 * the tabs are hidden, and forwards activity to the ribbon palette set as host events.
 * RegisterPaletteSetEventHandler defers the setup until the palette set is created.
 * RegisterContextualTabEventHandler then subscribes to contextual-tab changes, fills the
 * editor-name dictionary, watches system variables and listens to AutoCAD's Idle event. Idle
 * ticks, limited to one per 200 ms, and every contextual-tab change each raise a host event aimed
 * at the host callback. While AECEIPINPROGRESS is 1, each system-variable change recomputes
 * AecRibbonUtils.CachedEditorNameID from the active document's in-place editor.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Ribbon;
using System.ComponentModel;
using Autodesk.AutoCAD.Windows.Data;
using Autodesk.Aec.DatabaseServices;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;
using Autodesk.Windows;
using Autodesk.Internal.Windows;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.UI.Ribbon.Data;

namespace Autodesk.Aec.UI.Ribbon
{
    /// <summary>
    /// All state and subscriptions are static, so they are shared by every document in the process.
    /// </summary>
    public static class AecRibbonServices
    {
        #region Public Methods

        /// <summary>
        /// The contextual-tab setup runs from the creation callback, so it happens only once a
        /// palette set exists. A second call adds the creation handler again, and C# events then
        /// invoke it twice.
        /// </summary>
        public static void RegisterPaletteSetEventHandler()
        {
            RibbonServices.RibbonPaletteSetCreated += RibbonServices_RibbonPaletteSetCreated;
        }

        private static void RibbonServices_RibbonPaletteSetCreated(object sender, EventArgs e)
        {
            RegisterContextualTabEventHandler();
        }

        /// <summary>
        /// Does nothing while RibbonPaletteSet is null. None of these subscriptions is guarded
        /// against repeats, so calling this twice attaches each handler twice.
        /// UnregisterContextualTabEventHandler removes only the ContextualTabDisplayed and Idle
        /// handlers; the system-variable PropertyChanged subscription made here stays in place.
        /// </summary>
        public static void RegisterContextualTabEventHandler()
        {
            if (RibbonServices.RibbonPaletteSet != null)
            {
                RibbonServices.RibbonPaletteSet.ContextualTabDisplayed += RibbonPaletteSet_ContextualTabDisplayed;

                // Initialised before the system-variable handler is attached, so lookups made from
                // OnSystemVariableChanged find the dictionary ready.
                AecRibbonUtils.InitEditorNameIDDict();

                // This event fires for any system variable; OnSystemVariableChanged does the
                // filtering.
                Autodesk.AutoCAD.ApplicationServices.Application.UIBindings.SystemVariables.PropertyChanged += OnSystemVariableChanged;

                // Force refresh the UI on AutoCAD's Idle event
                Autodesk.AutoCAD.ApplicationServices.Core.Application.Idle += ACAApplication_Idle;
            }
        }

        /// <summary>
        /// Removing a handler that was never attached is a no-op for C# events, so this is harmless
        /// when registration did not happen.
        /// </summary>
        public static void UnregisterContextualTabEventHandler()
        {
            if (RibbonServices.RibbonPaletteSet != null)
            {
                RibbonServices.RibbonPaletteSet.ContextualTabDisplayed -= RibbonPaletteSet_ContextualTabDisplayed;

                // Force refresh the UI on AutoCAD's Idle event
                Autodesk.AutoCAD.ApplicationServices.Core.Application.Idle -= ACAApplication_Idle;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The handler never checks e.PropertyName. Any system-variable change, not only a change
        /// to AECEIPINPROGRESS, recomputes the cache while that variable reads 1.
        /// </summary>
        private static void OnSystemVariableChanged(object sender, PropertyChangedEventArgs e)
        {
            // TryGetSystemVariable returns null when the variable is not defined, so nothing is
            // done if AECEIPINPROGRESS does not exist in the session.
            if (Autodesk.AutoCAD.ApplicationServices.Core.Application.TryGetSystemVariable("AECEIPINPROGRESS") != null)
            {
                // The unboxing cast requires the value to be a short; a value of any other type
                // throws InvalidCastException here.
                if ((short)Autodesk.AutoCAD.ApplicationServices.Application.UIBindings.SystemVariables["AECEIPINPROGRESS"].Value == 1)
                {
                    UpdateCachedEditorNameID();
                }
            }
        }

        /// <summary>
        /// The result is SpecialDefaults unless the active database is in in-place edit mode and
        /// its editor's class name is a key of EditorNameIDDict. For example, an editor object
        /// whose class name is in the dictionary stores the mapped value, and a class name that is
        /// not a key leaves SpecialDefaults.
        /// </summary>
        private static void UpdateCachedEditorNameID()
        {
            if (null == Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument)
            {
                // No active document, so just return leaving AecRibbonUtils.CachedEditorNameID alone
                return;
            }

            // The reset comes first so that a value from an earlier editor does not survive when
            // the new one has no dictionary entry.
            AecRibbonUtils.CachedEditorNameID = AecRibbonUtils.EditorNameID.SpecialDefaults;

            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            ObjectId id = InplaceEditorUtilities.InplaceEditorIdInInPlaceEditMode(db);

            // The null test comes first so that ObjectClass is read only for a real object id.
            if (id != ObjectId.Null && AecRibbonUtils.EditorNameIDDict.ContainsKey(id.ObjectClass.Name))
            {
                AecRibbonUtils.CachedEditorNameID = AecRibbonUtils.EditorNameIDDict[id.ObjectClass.Name];
            }
        }

        /// <summary>
        /// Reads RibbonPaletteSet without a null check; both callers are handlers that are attached
        /// only after that property was non-null.
        /// </summary>
        private static void RaiseHostEvent(object sender, EventArgs e)
        {
            // Raise a host event, specified as below:
            //      HostEventArgs.Source - Set to the RibbonPaletteSet
            //      HostEventArgs.Target - RibbonHostEventTargets.HostCallback
            HostEventArgs args = new HostEventArgs();
            args.RoutedEvent = RibbonControl.HostEventEvent;
            args.Source = RibbonServices.RibbonPaletteSet;
            // The triggering sender and event args travel with the host event, so receivers can
            // tell an Idle tick from a contextual-tab change.
            args.OriginalSender = sender;
            args.OriginalEventArgs = e;
            args.Target = RibbonHostEventTargets.HostCallback;

            RibbonServices.RibbonPaletteSet.OnHostEvent(RibbonServices.RibbonPaletteSet, args);
        }

        /// <summary>
        /// Environment.TickCount, in milliseconds, at the last Idle that raised a host event. Zero
        /// means none has been recorded yet.
        /// </summary>
        private static int mnLastIdleTickCount = 0;
        /// <summary>
        /// Minimum gap in milliseconds between two host events raised from Idle.
        /// </summary>
        private const int intervalCount = 200;
        /// <summary>
        /// Throttles Idle. If the last tick was 10000 and now is 10150, the gap of 150 is under
        /// 200, so the handler returns. At 10250 the gap is 250, so it raises the event and stores
        /// 10250. The throttle applies only while both values are positive. TickCount turns
        /// negative after about 24.9 days of uptime, and in that half of its cycle every Idle
        /// raises the event.
        /// </summary>
        private static void ACAApplication_Idle(object sender, EventArgs e)
        {
            // Refresh UI only if minimum(200ms) has passed since the last idle tick
            if (mnLastIdleTickCount > 0 && Environment.TickCount > 0)
            {
                // Subtraction of two positive ints cannot overflow here, so the gap is exact.
                if (Environment.TickCount - mnLastIdleTickCount < intervalCount)
                {
                    return;
                }
            }
            // The time is stored before raising, so a host event that triggers more Idle calls is
            // throttled against this tick.
            mnLastIdleTickCount = Environment.TickCount;

            RaiseHostEvent(sender, e);
        }

        /// <summary>
        /// For each displayed tab, attaches Activated and HostEvent handlers chosen by tab id; for
        /// each hidden tab, removes them. The detach with a fresh delegate works because C#
        /// delegate equality compares target and method. A tab displayed twice without being hidden
        /// in between gets each handler twice.
        /// </summary>
        private static void RibbonPaletteSet_ContextualTabDisplayed(object sender, ContextualTabEventArgs e)
        {
            foreach (RibbonTab tab in e.DisplayedTabs)
            {
                // Tab ids can carry a group prefix before a dot, so matching uses the bare id.
                string tabId = removeGroupId(tab.Id);
                if (tabId == "AECID_ContextualWallTab")
                {
                    tab.Activated += new EventHandler(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.WallProps.WallTab_ActivatedEvent);
                }
                else if (tabId == "AECID_Contextual_SpaceTab")
                {
                    tab.Activated += new EventHandler(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.SpaceTab_ActivatedEvent);
                    tab.HostEvent += new EventHandler<HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.SpaceTab_HostEvent);
                }
                else if (tabId == "AECID_Contextual_StructuralMemberTab")
                {
                    tab.Activated += new EventHandler(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.MemberTab_ActivatedEvent);
                }
                else if (EIPProps.Contain(tabId))
                {
                    // Every EIP tab gets the selection host handler; the nested tests add a
                    // second, tab-specific handler for four of them.
                    tab.HostEvent += new EventHandler<Autodesk.Internal.Windows.HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.EIPProps.IsSelected_HostEvent);
                    if (tabId == "AECID_IPE_DWOTab")
                    {
                        tab.Activated += new EventHandler(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.EIPProps.DOW_EIPTab_ActivatedEvent);
                    }
                    else if (tabId == "AECID_IPE_SlabTab")
                    {
                        tab.Activated += new EventHandler(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.EIPProps.Slab_EIPTab_ActivatedEvent);
                    }
                    else if (tabId == "AECID_IPE_SlabEdgeProfileTab")
                    {
                        tab.Activated += new EventHandler(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.EIPProps.SlabEdgeProfile_EIPTab_ActivatedEvent);
                    }
                    else if (tabId == "AECID_IPE_WallRoofFloorLineTab")
                    {
                        tab.HostEvent += new EventHandler<HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.EIPProps.WallRoofFloorLine_EIPTab_HostEvent);
                    }
                }
                else if (tabId == "AECID_Contextual_AECDimensionTab")
                {
                    // The dimension tab gets two host handlers, one for the tab itself and one for
                    // annotation scaling.
                    tab.HostEvent += new EventHandler<Autodesk.Internal.Windows.HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.DimensionGroupTab_HostEvent);
                    tab.HostEvent += new EventHandler<Autodesk.Internal.Windows.HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.AnnotationScalingPanel_HostEvent);
                }
                else if (tabId == "AECID_ContextualTagTab" || tabId == "AECID_ContextualMVBlockTab")
                {
                    // Tag and multi-view block tabs share one handler; only the tag tab also gets
                    // the annotation-scaling handler.
                    tab.HostEvent += new EventHandler<HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.MVBlockTab_HostEvent);
                    if (tabId == "AECID_ContextualTagTab")
                    {
                        tab.HostEvent += new EventHandler<Autodesk.Internal.Windows.HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.AnnotationScalingPanel_HostEvent);
                    }
                }
                else if (tabId == "AECID_Contextual_RailingTab")
                {
                    tab.HostEvent += new EventHandler<Autodesk.Internal.Windows.HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.RailingTab_HostEvent);
                }
                else if (tabId == "AECID_Contextual_StairTab")
                {
                    tab.Activated += new EventHandler(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.StairTab_ActivatedEvent);
                    tab.HostEvent += new EventHandler<Autodesk.Internal.Windows.HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.StairTab_HostEvent);
                }
                else if (tabId == "AECID_Contextual_BldgSectionLine" || tabId == "AECID_Contextual_BldgElevationLine")
                {
                    tab.HostEvent += new EventHandler<HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.BldgSELineTab_HostEvent);
                }
                else if (tabId == "AECID_Contextual_ZoneTab")
                {
                    tab.HostEvent += new EventHandler<HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.ZoneTab_HostEvent);
                }
                else if(tabId == "AECID_Contextual_SlabTab")
                {
                    tab.HostEvent += new EventHandler<HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.SlabTab_HostEvent);
                }
                else if(tabId == "AECID_Contextual_RoofSlabTab")
                {
                    tab.HostEvent += new EventHandler<HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.RoofSlabTab_HostEvent);
                }
                else if(tabId == "AECID_Contextual_MassElementTab")
                {
                    tab.HostEvent += new EventHandler<HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.MassElementTab_HostEvent);
                }
                // These two tests are outside the else-if chain and run for every displayed tab,
                // so a tab can get these handlers in addition to a handler from the chain above.
                if (JoinFacesProps.Contain(tabId))
                {
                    tab.HostEvent += new EventHandler<Autodesk.Internal.Windows.HostEventArgs>(JoinFacesProps.JoinFacesCmdBtn_HostEvent);
                }
                if (SlabEdgeEditProfileInPlace.Contain(tabId))
                {
                    tab.HostEvent += new EventHandler<Autodesk.Internal.Windows.HostEventArgs>(SlabEdgeEditProfileInPlace.SlabBaseEditProfileInPlaceCmdBtn_HostEvent);
                }
            }

            // Mirrors the displayed-tab branch for the tab-level handlers. It also removes
            // DropDownOpened handlers from split buttons and one command button's HostEvent
            // handler, none of which is attached in this class.
            foreach (RibbonTab tab in e.HiddenTabs)
            {
                string tabId = removeGroupId(tab.Id);
                if (tabId == "AECID_ContextualWallTab")
                {
                    // FindItem may find nothing, or an item of another type; the as cast then
                    // yields null, which is skipped.
                    RibbonSplitButton sweepSplitButton = tab.FindItem("AECID_AecWallSweepSplitButton") as RibbonSplitButton;
                    if (sweepSplitButton != null)
                    {
                        sweepSplitButton.DropDownOpened -= Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.WallProps.WallSweepSplitBtn_DropDownOpened;
                    }
                    RibbonSplitButton planModifierSplitButton = tab.FindItem("AECID_AecWallPlanModifierSplitButton") as RibbonSplitButton;
                    if (planModifierSplitButton != null)
                    {
                        planModifierSplitButton.DropDownOpened -= Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.WallProps.WallPlanModifierSplitBtn_DropDownOpened;
                    }
                    RibbonSplitButton bodyModifierSplitButton = tab.FindItem("AECID_AecWallBodyModifierSplitButton") as RibbonSplitButton;
                    if (bodyModifierSplitButton != null)
                    {
                        bodyModifierSplitButton.DropDownOpened -= Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.WallProps.WallBodyModifierSplitBtn_DropDownOpened;
                    }
                    RibbonSplitButton intCondSplitButton = tab.FindItem("AECID_AecWallInterferenceConditionSplitButton") as RibbonSplitButton;
                    if (intCondSplitButton != null)
                    {
                        intCondSplitButton.DropDownOpened -= Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.WallProps.WallInterferenceConditionSplitBtn_DropDownOpened;
                    }
                    RibbonSplitButton cleanUpEIPSplitButton = tab.FindItem("AECID_AecRibbonCleanUpEIPSplitButton") as RibbonSplitButton;
                    if (cleanUpEIPSplitButton != null)
                    {
                        cleanUpEIPSplitButton.DropDownOpened -= Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.WallProps.WallCleanUpEIPSplitBtn_DropDownOpened;
                    }
                    // The wall tab had only an Activated handler attached, so no HostEvent removal
                    // is needed here.
                    tab.Activated -= new EventHandler(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.WallProps.WallTab_ActivatedEvent);
                }
                else if (tabId == "AECID_Contextual_SpaceTab")
                {
                    RibbonSplitButton zoneSplitButton = tab.FindItem("AECID_Zone") as RibbonSplitButton;
                    if (zoneSplitButton != null)
                    {
                        zoneSplitButton.DropDownOpened -= Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.zoneSplitBtn_DropDownOpened;
                    }
                    tab.Activated -= new EventHandler(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.SpaceTab_ActivatedEvent);
                    tab.HostEvent -= new EventHandler<HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.SpaceTab_HostEvent);
                }
                else if (tabId == "AECID_Contextual_StructuralMemberTab")
                {
                    RibbonSplitButton memberbodyModifierSplitButton = tab.FindItem("AECID_Contextual_StructureMemberBodyModifiers") as RibbonSplitButton;
                    if (memberbodyModifierSplitButton != null)
                    {
                        memberbodyModifierSplitButton.DropDownOpened -= Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.MemberBodyModifierSplitBtn_DropDownOpened;
                    }
                    RibbonSplitButton memberIntCondSplitButton = tab.FindItem("AECID_AecMemberInterferenceConditionSplitButton") as RibbonSplitButton;
                    if (memberIntCondSplitButton != null)
                    {
                        memberIntCondSplitButton.DropDownOpened -= Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.MemberInterferenceConditionSplitBtn_DropDownOpened;
                    }
                    // The trim-planes item is a command button, and its HostEvent handler is
                    // removed on the button, not on the tab.
                    RibbonCommandButton memberTrimPlanesBtn = tab.FindItem("AECID_MemberTrimPlanes") as RibbonCommandButton;
                    if (memberTrimPlanesBtn != null)
                    {
                        memberTrimPlanesBtn.HostEvent -= Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.MemberTrimPlanesBtn_HostEvent;
                    }
                    tab.Activated -= new EventHandler(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.MemberTab_ActivatedEvent);
                }
                else if (EIPProps.Contain(tabId))
                {
                    tab.HostEvent -= new EventHandler<Autodesk.Internal.Windows.HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.EIPProps.IsSelected_HostEvent);
                    if (tabId == "AECID_IPE_DWOTab")
                    {
                        tab.Activated -= new EventHandler(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.EIPProps.DOW_EIPTab_ActivatedEvent);
                    }
                    else if (tabId == "AECID_IPE_SlabTab")
                    {
                        tab.Activated -= new EventHandler(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.EIPProps.Slab_EIPTab_ActivatedEvent);
                    }
                    else if (tabId == "AECID_IPE_SlabEdgeProfileTab")
                    {
                        tab.Activated -= new EventHandler(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.EIPProps.SlabEdgeProfile_EIPTab_ActivatedEvent);
                    }
                    else if (tabId == "AECID_IPE_WallRoofFloorLineTab")
                    {
                        tab.HostEvent -= new EventHandler<HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.EIPProps.WallRoofFloorLine_EIPTab_HostEvent);
                    }
                }
                else if (tabId == "AECID_Contextual_AECDimensionTab")
                {
                    tab.HostEvent -= new EventHandler<Autodesk.Internal.Windows.HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.DimensionGroupTab_HostEvent);
                    tab.HostEvent -= new EventHandler<Autodesk.Internal.Windows.HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.AnnotationScalingPanel_HostEvent);
                }
                else if (tabId == "AECID_ContextualTagTab" || tabId == "AECID_ContextualMVBlockTab")
                {
                    tab.HostEvent -= new EventHandler<HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.MVBlockTab_HostEvent);
                    if (tabId == "AECID_ContextualTagTab")
                    {
                        tab.HostEvent -= new EventHandler<Autodesk.Internal.Windows.HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.AnnotationScalingPanel_HostEvent);
                    }
                }
                else if (tabId == "AECID_Contextual_RailingTab")
                {
                    tab.HostEvent -= new EventHandler<Autodesk.Internal.Windows.HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.RailingTab_HostEvent);
                }
                else if (tabId == "AECID_Contextual_StairTab")
                {
                    RibbonSplitButton bodyModifierSplitButton = tab.FindItem("AECID_StairBodyModifier") as RibbonSplitButton;
                    if (bodyModifierSplitButton != null)
                    {
                        bodyModifierSplitButton.DropDownOpened -= Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.StairBodyModifierSplitBtn_DropDownOpened;
                    }
                    RibbonSplitButton intCondSplitButton = tab.FindItem("AECID_StairInterferenceCondition") as RibbonSplitButton;
                    if (intCondSplitButton != null)
                    {
                        intCondSplitButton.DropDownOpened -= Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.StairInterferenceConditionSplitBtn_DropDownOpened;
                    }
                    // Both stair handlers attached on display are removed, after the split-button
                    // handlers.
                    tab.Activated -= new EventHandler(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.StairTab_ActivatedEvent);
                    tab.HostEvent -= new EventHandler<Autodesk.Internal.Windows.HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.StairTab_HostEvent);
                }
                else if (tabId == "AECID_Contextual_BldgSectionLine" || tabId == "AECID_Contextual_BldgElevationLine")
                {
                    tab.HostEvent -= new EventHandler<HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.BldgSELineTab_HostEvent);
                }
                else if (tabId == "AECID_Contextual_ZoneTab")
                {
                    tab.HostEvent -= new EventHandler<HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.ZoneTab_HostEvent);
                }
                else if (tabId == "AECID_Contextual_SlabTab")
                {
                    RibbonSplitButton bodyModifierSplitButton = tab.FindItem("AECID_SlabBodyModifier") as RibbonSplitButton;
                    if (bodyModifierSplitButton != null)
                    {
                        bodyModifierSplitButton.DropDownOpened -= Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.SlabBodyModifierSplitBtn_DropDownOpened;
                    }

                    RibbonSplitButton intCondSplitButton = tab.FindItem("AECID_SlabInterferenceCondition") as RibbonSplitButton;
                    if (intCondSplitButton != null)
                    {
                        intCondSplitButton.DropDownOpened -= Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.SlabInterferenceConditionSplitBtn_DropDownOpened;
                    }
                    // On display the slab tab got only a HostEvent handler, so that is the only
                    // tab-level handler removed.
                    tab.HostEvent -= new EventHandler<HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.SlabTab_HostEvent);
                }
                else if (tabId == "AECID_Contextual_RoofSlabTab")
                {
                    RibbonSplitButton bodyModifierSplitButton = tab.FindItem("AECID_RoofSlabBodyModifiers") as RibbonSplitButton;
                    if (bodyModifierSplitButton != null)
                    {
                        bodyModifierSplitButton.DropDownOpened -= Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.RoofSlabBodyModifierSplitBtn_DropDownOpened;
                    }

                    RibbonSplitButton intCondSplitButton = tab.FindItem("AECID_RoofSlabInterferenceCondition") as RibbonSplitButton;
                    if (intCondSplitButton != null)
                    {
                        intCondSplitButton.DropDownOpened -= Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.RoofSlabInterferenceConditionSplitBtn_DropDownOpened;
                    }
                    tab.HostEvent -= new EventHandler<HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.RoofSlabTab_HostEvent);
                }
                else if(tabId == "AECID_Contextual_MassElementTab")
                {
                    tab.HostEvent -= new EventHandler<HostEventArgs>(Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.CommonProperties.MassElementTab_HostEvent);
                }
                // Like the displayed-tab loop, these checks run for every hidden tab regardless of
                // the branch taken above.
                if (JoinFacesProps.Contain(tabId))
                {
                    tab.HostEvent -= new EventHandler<Autodesk.Internal.Windows.HostEventArgs>(JoinFacesProps.JoinFacesCmdBtn_HostEvent);
                }
                if (SlabEdgeEditProfileInPlace.Contain(tabId))
                {
                    tab.HostEvent -= new EventHandler<Autodesk.Internal.Windows.HostEventArgs>(SlabEdgeEditProfileInPlace.SlabBaseEditProfileInPlaceCmdBtn_HostEvent);
                }
            }

            // Raised once per change, after all handlers are attached or removed, so anything
            // reacting to the host event sees the tabs already wired.
            RaiseHostEvent(sender, e);
        }

        /// <summary>
        /// Drops everything up to and including the first dot. "Group.AECID_ZoneTab" becomes
        /// "AECID_ZoneTab", "A.B.C" becomes "B.C", and an id with no dot or starting with a dot is
        /// returned unchanged. A null id throws NullReferenceException at IndexOf.
        /// </summary>
        internal static string removeGroupId(string tabSetId)
        {
            string tabId = tabSetId;
            int index = tabSetId.IndexOf('.');
            if (index > 0)
            {
                tabId = tabSetId.Substring(index + 1);
            }
            return tabId;
        }
        #endregion
    }
}
