namespace Autodesk.Aec.ApplicationServices.Utility
{
	using System;
	using System.Runtime.InteropServices;

	using Autodesk.AutoCAD.Runtime;
	using Autodesk.AutoCAD.DatabaseServices;

	
	/// <summary>
	/// Single-pick form of PromptEntitySet that adds the option of accepting "None" as a reply.
	/// </summary>
	[Wrapper("AecUiPrEntitySetSingle")]
	public class PromptEntitySetSingle : Autodesk.Aec.ApplicationServices.Utility.PromptEntitySet
	{
		/// <summary>
		/// Hides the base GetImpObj; the same native handle is read as the single-pick native type.
		/// </summary>
		internal unsafe AecUiPrEntitySetSingle* GetImpObj()
		{
			return (AecUiPrEntitySetSingle*)(this).UnmanagedObject.ToPointer();
		}
		
		// This call is used by Managed object factory
		// Constructor calls CreateForRead or CreateForWrite on native object
		// Class can be created for either Read or Write 
		protected internal PromptEntitySetSingle(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// Create a managed PromptEntitySetSingle that wraps an unmanaged object. 
		/// </summary>
		/// 
		/// <param name="unmanagedPointer">An IntPtr object that represents a pointer to an unmanaged C++ object</param>
		/// <param name="autoDelete">A bool value. True if delete when managed object leaves scope, otherwise false. 
		///
		/// <returns>
		/// A managed PromptEntitySetSingle that represents the unmanaged object
		/// </returns>
		/// 
		public static PromptEntitySetSingle Create(IntPtr unmanagedPointer, bool autoDelete)
		{
			// autoDelete passes straight to the base class, which decides when the native object
			// is freed.
			return new PromptEntitySetSingle(unmanagedPointer, autoDelete);
		}
		
		/// <summary>
		/// Allows "None" as a response. NOT default value.
		/// </summary>
		public unsafe void SetAllowNone([MarshalAs(UnmanagedType.U1)] bool allowIt)
		{
			// No status is returned or checked for this setter.
			Module1.SetAllowNone(GetImpObj(), allowIt);
			GC.KeepAlive(this);
		}
	}
}
