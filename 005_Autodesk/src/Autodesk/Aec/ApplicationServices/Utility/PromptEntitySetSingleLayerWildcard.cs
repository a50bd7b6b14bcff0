namespace Autodesk.Aec.ApplicationServices.Utility
{
	using System;

	using Autodesk.AutoCAD.Runtime;
	using Autodesk.AutoCAD.DatabaseServices;

	
	/// <summary>
	/// Adds nothing to PromptEntitySetSingle beyond binding to the native class named in the
	/// Wrapper attribute.
	/// </summary>
	[Wrapper("AecUiPrEntitySetSingleLayerWildcard")]
	public class PromptEntitySetSingleLayerWildcard : Autodesk.Aec.ApplicationServices.Utility.PromptEntitySetSingle
	{
		/// <summary>
		/// Hides the inherited GetImpObj; the pointer is the same handle typed for the derived
		/// native class.
		/// </summary>
		internal unsafe AecUiPrEntitySetSingleLayerWildcard* GetImpObj()
		{
			return (AecUiPrEntitySetSingleLayerWildcard*)(this).UnmanagedObject.ToPointer();
		}
		
		// This call is used by Managed object factory
		// Constructor calls CreateForRead or CreateForWrite on native object
		// Class can be created for either Read or Write 
		protected internal PromptEntitySetSingleLayerWildcard(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// Create a managed PromptEntitySetSingleLayerWildcard that wraps an unmanaged object. 
		/// </summary>
		/// 
		/// <param name="unmanagedPointer">An IntPtr object that represents a pointer to an unmanaged C++ object</param>
		/// <param name="autoDelete">A bool value. True if delete when managed object leaves scope, otherwise false. 
		///
		/// <returns>
		/// A managed PromptEntitySetSingleLayerWildcard that represents the unmanaged object
		/// </returns>
		/// 
		public static PromptEntitySetSingleLayerWildcard Create(IntPtr unmanagedPointer, bool autoDelete)
		{
			// Pass false for autoDelete when the native prompt is owned elsewhere.
			return new PromptEntitySetSingleLayerWildcard(unmanagedPointer, autoDelete);
		}
	}
}
