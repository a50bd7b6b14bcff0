namespace Autodesk.Aec.ApplicationServices.Utility
{
	using System;
	using System.Runtime.InteropServices;
	using System.ComponentModel;

	using Autodesk.AutoCAD.Runtime;
	using Autodesk.AutoCAD.DatabaseServices;

	
	/// <summary>
	/// Managed wrapper over a native selection-set prompt; the Wrapper attribute names the native
	/// class this type is bound to.
	/// </summary>
	[Wrapper("AecUiPrEntitySet")]
	public class PromptEntitySet : Autodesk.Aec.ApplicationServices.Utility.PromptBase
	{
		/// <summary>
		/// Reinterprets the handle held by the base class as the native prompt type named in the
		/// Wrapper attribute; valid only while the native object is alive.
		/// </summary>
		internal unsafe AecUiPrEntitySet* GetImpObj()
		{
			return (AecUiPrEntitySet*)(this).UnmanagedObject.ToPointer();
		}
		
		// This call is used by Managed object factory
		// Constructor calls CreateForRead or CreateForWrite on native object
		// Class can be created for either Read or Write 
		protected internal PromptEntitySet(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// Create a managed PromptEntitySet that wraps an unmanaged object. 
		/// </summary>
		/// 
		/// <param name="unmanagedPointer">An IntPtr object that represents a pointer to an unmanaged C++ object</param>
		/// <param name="autoDelete">A bool value. True if delete when managed object leaves scope, otherwise false. 
		///
		/// <returns>
		/// A managed PromptEntitySet that represents the unmanaged object
		/// </returns>
		/// 
		public static PromptEntitySet Create(IntPtr unmanagedPointer, bool autoDelete)
		{
			// Ownership follows autoDelete: when false, the native prompt must be freed by whoever
			// created it.
			return new PromptEntitySet(unmanagedPointer, autoDelete);
		}
		
		/// <summary>
		/// Supply a kind of entity that the pick should accept. Multiple calls allowed.
		/// </summary>
		/// 
		/// <param name="type">An AcRxClass *</param>
		/// <param name="doIsATest">An bool</param>
		/// 
		public unsafe void AddAllowedClass(Autodesk.AutoCAD.Runtime.RXClass type, bool doIsATest)
		{
			// A null RXClass is passed through as a null native pointer rather than rejected here;
			// a failing native status is raised by Interop.Check.
			Interop.Check(Module1.AddAllowedClass(GetImpObj(), ((type == null) ?  ((AcRxClass*)0)  :  (AcRxClass*)(type).UnmanagedObject.ToPointer()), doIsATest));
			// Keeps this wrapper reachable until the native call returns, so the garbage collector
			// cannot finalize it and free the native object mid-call.
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Supply a classification or collection of classifications that the pick should accept. Multiple calls allowed.
		/// </summary>
		/// 
		/// <param name="classifications">A Autodesk.Aec.DatabaseServices.ClassificationCollection</param>
		/// <param name="bScanXref">A bool</param>
		/// <param name="bScanBlkRef">A bool</param>
		/// 
		public unsafe void AddAllowedClassifications(Autodesk.Aec.DatabaseServices.ClassificationCollection classifications, bool bScanXref, bool bScanBlkRef)
		{
			// A null collection becomes a null native array pointer; both scan flags are forwarded
			// unchanged.
			Interop.Check(Module1.AddAllowedClassifications(GetImpObj(), ((classifications == null) ?  ((AecClassificationArray *)0)  :  (AecClassificationArray *)(classifications).UnmanagedObject.ToPointer()), bScanXref, bScanBlkRef));
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Supply a classification or collection of classifications that the pick should accept. Multiple calls allowed.
		/// </summary>
		/// 
		/// <param name="classifications">A Autodesk.Aec.DatabaseServices.ClassificationCollection</param>
		/// 
		public unsafe void AddAllowedClassifications(Autodesk.Aec.DatabaseServices.ClassificationCollection classifications)
		{
			// Same as the overload above with both scan flags forced to true.
			Interop.Check(Module1.AddAllowedClassifications(GetImpObj(), ((classifications == null) ?  ((AecClassificationArray *)0)  :  (AecClassificationArray *)(classifications).UnmanagedObject.ToPointer()), true, true));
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
				// The native result is normalized into a strict managed true or false.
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
		/// Rejects entities not in current space, does not apply to nested entities.Ignores prompt text when true.
		/// </summary>
		[Category("Miscellaneous")]
		public unsafe bool RejectNonCurrentSpace
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Interop.Check(Module1.SetRejectNonCurrentSpace(GetImpObj(), value));
				GC.KeepAlive(this);
			}
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool ret_val = Module1.GetRejectNonCurrentSpace(GetImpObj()) ? true : false;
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
		/// Valid if status is not None
		/// </summary>
		[Category("Miscellaneous")]
		public unsafe Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection Set
		{
			get
			{
				var managedIds = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
				// Reads the native id array owned by the prompt; the result is copied into a fresh
				// collection so the caller never holds the prompt's own storage.
				AcDbObjectIdArray* unmanagedIds = Module1.GetSet(GetImpObj());
				AcDbObjectIdArray* targetIds = (AcDbObjectIdArray*)managedIds.UnmanagedObject.ToPointer();

				// Copying an array onto itself is skipped; the two pointers only match if they
				// refer to the same native array.
				if (targetIds != unmanagedIds)
				{
					Module1.AssignIdArray(targetIds, unmanagedIds);
				}
		
				// Placed after the copy so the prompt and its native id array stay alive until
				// copying finishes.
				GC.KeepAlive(this);
				return managedIds;
			}
		}

		/// <summary>
		/// skipFullReset sets AEC_UI_PR_ENTITY_SET_SKIP_FULL_RESET in GetKeywordPrompt
		/// </summary>
		public unsafe void SetSkipFullReset([MarshalAs(UnmanagedType.U1)] bool skipFullReset)
		{
			// Unlike the filter setters, this native call returns no status, so nothing is
			// checked.
			Module1.SetSkipFullReset(GetImpObj(), skipFullReset);
			GC.KeepAlive(this);
		}
	}
}
