namespace Autodesk.Aec.ApplicationServices.Utility
{
	using System;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using System.Linq;

	using Autodesk.AutoCAD.Runtime;
	using Autodesk.AutoCAD.DatabaseServices;

	
	/// <summary>
	/// Multi-pick nested selection; results are indexed by selection position.
	/// </summary>
	[Wrapper("AecUiPrNestedEntitySet")]
	public class PromptNestedEntitySet : Autodesk.Aec.ApplicationServices.Utility.PromptBase
	{
		/// <summary>
		/// Casts the base-held handle to the native nested-set type.
		/// </summary>
		internal unsafe AecUiPrNestedEntitySet* GetImpObj()
		{
			return (AecUiPrNestedEntitySet*)(this).UnmanagedObject.ToPointer();
		}
		
		// This call is used by Managed object factory
		// Constructor calls CreateForRead or CreateForWrite on native object
		// Class can be created for either Read or Write 
		protected internal PromptNestedEntitySet(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// Create a managed PromptNestedEntitySet that wraps an unmanaged object. 
		/// </summary>
		/// 
		/// <param name="unmanagedPointer">An IntPtr object that represents a pointer to an unmanaged C++ object</param>
		/// <param name="autoDelete">A bool value. True if delete when managed object leaves scope, otherwise false. 
		///
		/// <returns>
		/// A managed PromptNestedEntitySet that represents the unmanaged object
		/// </returns>
		/// 
		public static PromptNestedEntitySet Create(IntPtr unmanagedPointer, bool autoDelete)
		{
			// autoDelete decides ownership of the native object.
			return new PromptNestedEntitySet(unmanagedPointer, autoDelete);
		}
		
		/// <summary>
		/// Sets if transspatial entities are allowed to be selected, returns false if does not support transspatial
		/// </summary>
		public unsafe void SetAllowTransspatial([MarshalAs(UnmanagedType.U1)] bool value)
		{
			Module1.SetAllowTransspatial(GetImpObj(), value);
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Returns true entity is selected from transspatial
		/// </summary>
		/// <param name="index">The index of the selected entities</param>
		/// 
		public unsafe bool WasTransspatiallySelected(int index)
		{
			// The index goes to native code unchecked here; it must lie within the count of the
			// last selection.
			bool ret_val = Module1.WasTransspatiallySelected(GetImpObj(), index) ? true : false;
			GC.KeepAlive(this);
			return ret_val;
		}
		
		/// <summary>
		/// An ObjectIdAndBlockReferencePathContainer which stores all the selected objects in this form {ObjectId, And BlockReference path}
		/// </summary>
		/// 
		[Category("Miscellaneous")]
		public unsafe Autodesk.Aec.DatabaseServices.ObjectIdAndBlockReferencePathCollection IdAndBlockRefPathContainer
		{
			get
			{
				IntPtr ret_val;
				// The container belongs to the prompt and is not copied.
				AecIdAndBlockRefPathContainer* ptr = Module1.GetIdAndBlockRefPathContainer(GetImpObj());
		
				ret_val = new IntPtr((void *)ptr);
				// Wrapped with autoDelete false, since the prompt owns the container; it must not
				// be used once the prompt is freed.
				var aec_val = Autodesk.Aec.DatabaseServices.ObjectIdAndBlockReferencePathCollection.Create(ret_val, false);
				GC.KeepAlive(this);
				return aec_val;
			}
		}
		
		/// <summary>
		/// Returns the selection set status from last AecUiPrNestedEntitySet::Acquire() call
		/// </summary>
		[Category("Miscellaneous")]
		public unsafe SelectionSetStatus LastSelectionSetStatus
		{
			get
			{
				// The native status is cast straight into the managed enum; the numeric values
				// must match.
				SelectionSetStatus ret_val = (SelectionSetStatus)Module1.GetLastSelectionSetStatus(GetImpObj());
				GC.KeepAlive(this);
				return ret_val;
			}
		}
		
		/// <summary>
		/// Returns the entity location
		/// </summary>
		/// <param name="index">The index of the selected entities</param>
		/// 
		public unsafe EntityLocation EntityLocation(int index)
		{
			// Same indexing rule as WasTransspatiallySelected; the native enum is cast to the
			// managed one.
			AecUiPrNestedEntitySet.EntityLocation ret_val = Module1.GetEntityLocation(GetImpObj(), index);
			GC.KeepAlive(this);
			return (EntityLocation)ret_val;
		}
		
		/// <summary>
		/// Supply a kind of entity that the pick should accept. Multiple calls allowed.
		/// </summary>
		/// 
		/// <param name="classType">An AcRxClass *</param>
		/// <param name="doIsATest">An bool</param>
		/// 
		public unsafe void AddAllowedClass(Autodesk.AutoCAD.Runtime.RXClass classType, bool doIsATest)
		{
			// A null class becomes a null native pointer; failures are raised through
			// Interop.Check.
			Interop.Check(Module1.AddAllowedClass(GetImpObj(), ((classType == null) ?  ((AcRxClass*)0)  :  (AcRxClass*)(classType).UnmanagedObject.ToPointer()), doIsATest));
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Rejects entities on locked layers when true
		/// </summary>
		[Category("Miscellaneous")]
		public unsafe bool FilterLockedLayers
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Interop.Check(Module1.SetFilterLockedLayers(GetImpObj(), value));
				GC.KeepAlive(this);
			}
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool ret_val = Module1.GetFilterLockedLayers(GetImpObj()) ? true : false;
				GC.KeepAlive(this);
				return ret_val;
			}
		}
		
		/// <summary>
		/// Rejects entities if it is a member of a pickfirst selection set
		/// </summary>
		[Category("Miscellaneous")]
		public unsafe bool DisallowPickfirstSet
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Interop.Check(Module1.SetDisallowPickfirstSet(GetImpObj(), value));
				GC.KeepAlive(this);
			}
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool ret_val = Module1.GetDisallowPickfirstSet(GetImpObj()) ? true : false;
				GC.KeepAlive(this);
				return ret_val;
			}
		}
		
		/// <summary>
		/// Filters all entities not in the current work set if it is set. Does not apply to nested entities.
		/// </summary>
		[Category("Miscellaneous")]
		public unsafe bool FilterEntitiesNotInWorkSet
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Interop.Check(Module1.SetFilterEntitiesNotInWorkSet(GetImpObj(), value));
				GC.KeepAlive(this);
			}
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool ret_val = Module1.GetFilterEntitiesNotInWorkSet(GetImpObj()) ? true : false;
				GC.KeepAlive(this);
				return ret_val;
			}
		}
		
		/// <summary>
		/// Appends an entity collector filter to the nested entity clone. The filter object should be persistent while the PromptNestedEntity is in use.
		/// </summary>
		/// 
		/// <param name="filter">An AecEntityCollectorFilter *</param>
		/// 
		public unsafe void AppendFilter(Autodesk.Aec.DatabaseServices.EntityCollectorFilter filter)
		{
			// Only a pointer is handed over, so the filter wrapper must stay alive and undisposed
			// for as long as the prompt is used.
			Module1.AppendFilter(GetImpObj(), ((filter == null) ?  ((AecEntityCollectorFilter*)0)  :  (AecEntityCollectorFilter*)(filter).UnmanagedObject.ToPointer()));
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// If set to true, will auto select topmost block containing any nested entites
		/// </summary>
		[Category("Miscellaneous")]
		public unsafe bool AutoSelectTopMostBlock
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// This setter ignores any native status, unlike the checked filter setters.
				Module1.SetAutoSelectTopMostBlock(GetImpObj(), value);
				GC.KeepAlive(this);
			}
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool ret_val = Module1.GetAutoSelectTopMostBlock(GetImpObj()) ? true : false;
				GC.KeepAlive(this);
				return ret_val;
			}
		}
		
		/// <summary>
		/// Returns the selection style used
		/// </summary>
		[Category("Miscellaneous")]
		public unsafe bool UseCrossingWindow
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Read-only; reports the selection style actually used.
				bool ret_val = Module1.GetUseCrossingWindow(GetImpObj()) ? true : false;
				GC.KeepAlive(this);
				return ret_val;
			}
		}
		
		/// <summary>
		/// Sets the flag to use only the current view port
		/// </summary>
		public unsafe void SetUseCurrentViewport([MarshalAs(UnmanagedType.U1)] bool use)
		{
			// A failing native status throws through Interop.Check.
			Interop.Check(Module1.SetUseCurrentViewport(GetImpObj(), use));
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// value sets AEC_UI_PR_ENTITY_SET_SKIP_FULL_RESET in GetKeywordPrompt
		/// </summary>
		public unsafe void SetSkipFullReset([MarshalAs(UnmanagedType.U1)] bool value)
		{
			// Forwarded without a status check.
			Module1.SetSkipFullReset(GetImpObj(), value);
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Rejects entities not in current space, does not apply to nested entities.Ignores prompt text when true.
		/// </summary>
		[Category("Miscellaneous")]
		public unsafe bool RejectNoneCurrentSpace
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// Spelled RejectNoneCurrentSpace here, unlike RejectNonCurrentSpace on
				// PromptEntitySet; callers must use this exact name.
				Interop.Check(Module1.SetRejectNoneCurrentSpace(GetImpObj(), value));
				GC.KeepAlive(this);
			}
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool ret_val = Module1.GetRejectNoneCurrentSpace(GetImpObj()) ? true : false;
				GC.KeepAlive(this);
				return ret_val;
			}
		}
		
		/// <summary>
		/// Rejects viewport entities in paperspace.Ignores prompt text when true.
		/// </summary>
		[Category("Miscellaneous")]
		public unsafe bool RejectPaperSpaceViewport
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Interop.Check(Module1.SetRejectPaperSpaceViewport(GetImpObj(), value));
				GC.KeepAlive(this);
			}
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool ret_val = Module1.GetRejectPaperSpaceViewport(GetImpObj()) ? true : false;
				GC.KeepAlive(this);
				return ret_val;
			}
		}
		
		/// <summary>
		/// Valid for entities returned from null keyword
		/// Defaults true, when false, will not highlight the enitty when selected - regardless of WSD settings
		/// </summary>
		public unsafe void SetUserHighLightFlag([MarshalAs(UnmanagedType.U1)] bool value)
		{
			// No status is returned; the flag is passed through unchanged.
			Module1.SetUserHighLightFlag(GetImpObj(), value);
			GC.KeepAlive(this);
		}
	}
}
