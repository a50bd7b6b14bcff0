namespace Autodesk.Aec.ApplicationServices.Utility
{
	using System;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using System.Linq;

	using Autodesk.AutoCAD.Runtime;
	using Autodesk.AutoCAD.DatabaseServices;

	
	/// <summary>
	/// Single nested pick that reports the block-reference path, location and gs marker of what was
	/// picked.
	/// </summary>
	[Wrapper("AecUiPrNestedEntity")]
	public class PromptNestedEntity : Autodesk.Aec.ApplicationServices.Utility.PromptEntity
	{
		/// <summary>
		/// Hides the inherited GetImpObj, reading the handle as the nested-entity native type.
		/// </summary>
		internal unsafe AecUiPrNestedEntity* GetImpObj()
		{
			return (AecUiPrNestedEntity*)(this).UnmanagedObject.ToPointer();
		}
		
		// This call is used by Managed object factory
		// Constructor calls CreateForRead or CreateForWrite on native object
		// Class can be created for either Read or Write 
		protected internal PromptNestedEntity(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// Create a managed PromptNestedEntity that wraps an unmanaged object. 
		/// </summary>
		/// 
		/// <param name="unmanagedPointer">An IntPtr object that represents a pointer to an unmanaged C++ object</param>
		/// <param name="autoDelete">A bool value. True if delete when managed object leaves scope, otherwise false. 
		///
		/// <returns>
		/// A managed PromptNestedEntity that represents the unmanaged object
		/// </returns>
		/// 
		public static PromptNestedEntity Create(IntPtr unmanagedPointer, bool autoDelete)
		{
			// autoDelete decides ownership of the native prompt.
			return new PromptNestedEntity(unmanagedPointer, autoDelete);
		}
		
		/// <summary>
		/// Returns the complete BlockReference path for all entities captured by the prompt
		/// </summary>
		[Category("Miscellaneous")]
		public unsafe Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection BlockReferencePath
		{
			get
			{
				// Fetched before the target collection is built; the ids are then copied so the
				// caller gets its own collection.
				AcDbObjectIdArray* unmanagedIds = Module1.GetBlockReferencePath(GetImpObj());
				var managedIds = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
				AcDbObjectIdArray* targetIds = (AcDbObjectIdArray*)managedIds.UnmanagedObject.ToPointer();

				// Skips a self-copy when both pointers refer to the same native array.
				if (targetIds != unmanagedIds)
				{
					Module1.AssignIdArray(targetIds, unmanagedIds);
				}
		
				// Keeps the prompt alive until the native path has been copied.
				GC.KeepAlive(this);
				return managedIds;
			}
		}
		
		/// <summary>
		/// Sets if transspatial entities are allowed to be selected, returns false if does not support transspatial
		/// </summary>
		public unsafe void SetAllowTransspatial([MarshalAs(UnmanagedType.U1)] bool value)
		{
			// Unchecked: whatever the native call reports is discarded here, so callers cannot
			// learn whether transspatial picking is supported.
			Module1.SetAllowTransspatial(GetImpObj(), value);
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Returns true entity is selected from transspatial
		/// </summary>
		[Category("Miscellaneous")]
		public unsafe bool WasTransspatiallySelected
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool ret_val = Module1.WasTransspatiallySelected(GetImpObj()) ? true : false;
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
			// Re-declared with its own native accessors rather than inherited from PromptEntity.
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
		/// Returns the EntityLocation
		/// </summary>
		[Category("Miscellaneous")]
		public unsafe EntityLocation EntityLocation
		{
			get
			{
				// Native enum cast to the managed EntityLocation; the two must share numeric
				// values.
				AecUiPrNestedEntity.EntityLocation ret_val = Module1.GetEntityLocation(GetImpObj());
				GC.KeepAlive(this);
				return (EntityLocation)ret_val;
			}
		}
		
		/// <summary>
		/// Returns the gs marker
		/// </summary>
		[Category("Miscellaneous")]
		public unsafe IntPtr GsMarker
		{
			get
			{
				// The native marker is carried in an IntPtr to keep pointer width on each
				// platform.
				IntPtr ret_val = (IntPtr)Module1.GetGsMarker(GetImpObj());
				GC.KeepAlive(this);
				return ret_val;
			}
		}
		
		/// <summary>
		/// Defaults true. When true reuses the previous keyword prompt option when prompting for a specific nested child.
		/// </summary>
		public unsafe void SetPromptForSpecificWhenNested([MarshalAs(UnmanagedType.U1)] bool value)
		{
			// The setting is forwarded without a status check.
			Module1.SetPromptForSpecificWhenNested(GetImpObj(), value);
			GC.KeepAlive(this);
		}
	}
}
