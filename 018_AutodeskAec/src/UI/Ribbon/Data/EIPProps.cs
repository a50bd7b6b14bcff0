using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.Aec.DatabaseServices;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;
using Autodesk.Windows;

using System;
using System.ComponentModel;
using System.Collections;

namespace Autodesk.Aec.UI.Ribbon.Data
{
	/// <summary>
	/// Binding source for the edit-in-place ribbon state. Every property raises PropertyChanged
	/// when its value changes.
	/// </summary>
	public class EIPProps : System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Contain matches tab ids exactly and case-sensitively.
		/// </summary>
		private static readonly string[] EIPTabSet = 
		{ 
			//List of all the tabs that make up all the EIP ribbons.
			"AECID_IPE_WallCleanupTab", 
			"AECID_IPE_WallEndcapTab",
			"AECID_IPE_WallSweepTab",
			"AECID_IPE_WallBodyModifierTab", 
			"AECID_IPE_WallPlanModifierTab",
			"AECID_IPE_WallRoofFloorLineTab",
			"AECID_IPE_SpaceTab", 
			"AECID_IPE_SlabTab", 
			"AECID_IPE_StructuralMemberTab",
			"AECID_IPE_StairTab", 
			"AECID_IPE_DWOTab",
			"AECID_IPE_MassGroupTab",
			"AECID_Contextual_MaterialBoundaryEditinPlaceTab",
			"AECID_Contextual_LineworkEditinPlaceTab",
			"AECID_Contextual_MaskBlockReferenceEIP",
			"AECID_IPE_RailingProfileTab",
			"AECID_IPE_SurfaceHatchTab",
			"AECID_IPE_MaskBlockRefTab",
			"AECID_IPE_SlabEdgeProfileTab",
			"AECID_IPE_GridDivisionTab",
			"AECID_IPE_GridAssemblyProfileTab",
			"AECID_IPE_MassElementProfileTab",
		};

		/// <summary>
		/// Each of these ids also appears in EIPTabSet, so a change here must be made there too.
		/// </summary>
		public const String EditInPlace_DOWTabId = "AECID_IPE_DWOTab";
		public const String EditInPlace_SlabTabId = "AECID_IPE_SlabTab";
		public const String EditInPlace_SlabEdgeProfileTabId = "AECID_IPE_SlabEdgeProfileTab";
		public const String EditInPlace_WallRoofFloorLineTabId = "AECID_IPE_WallRoofFloorLineTab";

		private bool m_IsSelected;
		private bool m_AddGableOrStep;
		private bool m_ReverseOrRemove;

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		public void IsSelected_HostEvent(object sender, EventArgs e)
		{
			ObjectIdCollection ids = AecRibbonUtils.getCurrentSelectionSet();
			Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			// With no active document the handler returns early, so every property keeps its last
			// value.
			if (doc == null)
				return;

			ObjectIdCollection inplaceEditIds = InplaceEditorUtilities.GetInplaceEditEntitiesInInPlaceEditMode(doc.Database);
			// True only when the first selected object is one of the entities in in-place edit
			// mode. An empty or null selection gives false, and the short-circuit keeps ids[0]
			// from being read on an empty collection.
			this.IsSelected = ids != null && ids.Count > 0 && inplaceEditIds.Count > 0 && inplaceEditIds.Contains(ids[0]);
		}

		public static bool Contain(String tabId)
		{
			//Check if the "tabId" string is a member of the list of strings(returns true or false)
			IList filterColection = EIPTabSet;
			return filterColection.Contains(tabId);
		}

		public bool IsSelected
        {
			get => m_IsSelected;
			set
			{
				// PropertyChanged is raised only on a real change, so setting the same value again
				// sends no update to bindings.
				if (m_IsSelected != value)
				{
					m_IsSelected = value;
					NotifyPropertyChanged("IsSelected");
				}
			}
        }

		private void NotifyPropertyChanged(string propertyNam)
        {
 			// PropertyChanged is null when there are no subscribers.
 			if (PropertyChanged != null) 
				PropertyChanged(this, new PropertyChangedEventArgs(propertyNam));
        }

		public bool AddGableOrStep
        {
			get => m_AddGableOrStep;
			set
			{
				if (m_AddGableOrStep != value)
				{
					m_AddGableOrStep = value;
					NotifyPropertyChanged("AddGableOrStep");
				}
			}
        }

		public bool ReverseOrRemove
		{
			get => m_ReverseOrRemove;
			set
			{
				if (m_ReverseOrRemove != value)
				{
					m_ReverseOrRemove = value;
					NotifyPropertyChanged("ReverseOrRemove");
				}
			}
		}

		public void WallRoofFloorLine_EIPTab_HostEvent(object sender, EventArgs e)
		{
			ObjectIdCollection ids = AecRibbonUtils.getCurrentSelectionSet();
			Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			if (doc == null)
				return;

			ObjectIdCollection inplaceEditIds = InplaceEditorUtilities.GetInplaceEditEntitiesInInPlaceEditMode(doc.Database);
			this.IsSelected = ids != null && ids.Count > 0 && inplaceEditIds.Count > 0 && inplaceEditIds.Contains(ids[0]);
			// Both roof-line buttons first follow IsSelected, so with nothing under edit both are
			// disabled. The block below can only narrow them further.
			this.AddGableOrStep = this.IsSelected;
			this.ReverseOrRemove = this.IsSelected;
			if (this.IsSelected)
            {
				//Check if there is any roof editing operation added on wall or slab through "Stack edit"
				bool isAddGableOrStep = true, isReverseOrRemove = true;
				// The flags start as true. If the call returns false, both buttons stay enabled.
				// Mixed results (one true, one false) also leave both enabled; only the two
				// matching cases below disable one button.
				if (AecRibbonUtils.getEditingOperationData(ids[0], ref isAddGableOrStep, ref isReverseOrRemove))
                {
					//If shortpath of all editing operation applied is "Add Step", enable "Add Step" button and disable "Add Gable" button, May 2017
					if (isAddGableOrStep == false && isReverseOrRemove == false)
                    {
						this.AddGableOrStep = false;
					}

					//If short path of all editing operation applied is "Remove", enable "Remove" button and disable "Reverse" button, May 2017
					if (isAddGableOrStep == true && isReverseOrRemove == true)
					{
						this.ReverseOrRemove = false;
					}
				}
            }
		}

		public void DOW_EIPTab_ActivatedEvent(object sender, EventArgs e)
        {
			ObjectIdCollection ids = AecRibbonUtils.getCurrentSelectionSet();
			Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			if (doc == null)
				return;

			ObjectId id = InplaceEditorUtilities.EntityIdInInPlaceEditMode(doc.Database);

			//Find out what type id is and give the ribbon tab the correct name.
			string title = String.Empty;
			if (!id.IsNull)
			{
				//if id is a door, window, opening or assembly then set the matching tab title
				if (id.ObjectClass == RXObject.GetClass(typeof(Door)))
                {
                    title = StringResourceManager.GetString("EIPProps_DoorEIPTabTitle");
				}
				else if (id.ObjectClass == RXObject.GetClass(typeof(Window)))
                {
					title = StringResourceManager.GetString("EIPProps_WindowEIPTabTitle");
				}
				else if (id.ObjectClass == RXObject.GetClass(typeof(Opening)))
                {
					title = StringResourceManager.GetString("EIPProps_OpeningEIPTabTitle");
				}
                else
                {
					if  (id.ObjectClass == RXObject.GetClass(typeof(WindowAssembly)))
                    {
						title = StringResourceManager.GetString("EIPProps_DoorWindowAssemblyEIPTabTitle");
					}
				}
			}
			// An empty title leaves the active tab's current title unchanged. This happens when
			// nothing is being edited or the class matches none of the checks.
			if (title != String.Empty)
			{
				RibbonPaletteSet ps = Autodesk.AutoCAD.Ribbon.RibbonServices.RibbonPaletteSet;
				RibbonControl rc = ps.RibbonControl;
				// Renames whichever tab is active when the event fires.
				RibbonTab rt = rc.ActiveTab;
				rt.Title = title;
			}
		}

		public void Slab_EIPTab_ActivatedEvent(object sender, EventArgs e)
        {
			ObjectIdCollection ids = AecRibbonUtils.getCurrentSelectionSet();
			Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			if (doc == null)
				return;

			ObjectId id = InplaceEditorUtilities.EntityIdInInPlaceEditMode(doc.Database);

			//Find out what type id is and give the ribbon tab the correct name.
			string title = String.Empty;
			if (!id.IsNull)
			{
				//if id is a slab or roof slab then set the matching tab title
				if (id.ObjectClass == RXObject.GetClass(typeof(Slab)))
				{
					title = StringResourceManager.GetString("EIPProps_SlabBodyModifierEIPTabTitle");
				}
				else if (id.ObjectClass == RXObject.GetClass(typeof(RoofSlab)))
				{
					title = StringResourceManager.GetString("EIPProps_RoofSlabBodyModifierEIPTabTitle");
				}
			}
			if (title != String.Empty)
			{
				RibbonPaletteSet ps = Autodesk.AutoCAD.Ribbon.RibbonServices.RibbonPaletteSet;
				RibbonControl rc = ps.RibbonControl;
				RibbonTab rt = rc.ActiveTab;
				rt.Title = title;
			}
		}

		public void SlabEdgeProfile_EIPTab_ActivatedEvent(object sender, EventArgs e)
        {
			ObjectIdCollection ids = AecRibbonUtils.getCurrentSelectionSet();
			Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			if (doc == null)
				return;

			ObjectId id = InplaceEditorUtilities.EntityIdInInPlaceEditMode(doc.Database);

			//Find out what type id is and give the ribbon tab the correct name.
			string title = String.Empty;
			if (!id.IsNull)
			{
				//if id is a slab or roof slab then set the matching tab title
				if (id.ObjectClass == RXObject.GetClass(typeof(Slab)))
				{
					title = StringResourceManager.GetString("EIPProps_SlabEdgeProfileEIPTabTitle");

				}
				else if (id.ObjectClass == RXObject.GetClass(typeof(RoofSlab)))
				{
					title = StringResourceManager.GetString("EIPProps_RoofSlabEdgeProfileEIPTabTitle");
				}	
			}
			if (title != String.Empty)
			{
				RibbonPaletteSet ps = Autodesk.AutoCAD.Ribbon.RibbonServices.RibbonPaletteSet;
				RibbonControl rc = ps.RibbonControl;
				RibbonTab rt = rc.ActiveTab;
				rt.Title = title;
			}
		}
	}
}
