namespace Autodesk.Aec.ApplicationServices.Utility
{
	using System;

	using Autodesk.AutoCAD.Runtime;
	using Autodesk.AutoCAD.DatabaseServices;

	
	/// <summary>
	/// Adds no members of its own; everything comes from PromptEntitySet, with the native class
	/// named in the Wrapper attribute.
	/// </summary>
	[Wrapper("AecUiPrEntitySetLayerWildcard")]
	public class PromptEntitySetLayerWildcard : Autodesk.Aec.ApplicationServices.Utility.PromptEntitySet
	{
		/// <summary>
		/// Hides the base GetImpObj with a pointer typed to the derived native class; the handle is
		/// the same one.
		/// </summary>
		internal unsafe AecUiPrEntitySetLayerWildcard* GetImpObj()
		{
			return (AecUiPrEntitySetLayerWildcard*)(this).UnmanagedObject.ToPointer();
		}
		
		// This call is used by Managed object factory
		// Constructor calls CreateForRead or CreateForWrite on native object
		// Class can be created for either Read or Write 
		protected internal PromptEntitySetLayerWildcard(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// Create a managed PromptEntitySetLayerWildcard that wraps an unmanaged object. 
		/// </summary>
		/// 
		/// <param name="unmanagedPointer">An IntPtr object that represents a pointer to an unmanaged C++ object</param>
		/// <param name="autoDelete">A bool value. True if delete when managed object leaves scope, otherwise false. 
		///
		/// <returns>
		/// A managed PromptEntitySetLayerWildcard that represents the unmanaged object
		/// </returns>
		/// 
		public static PromptEntitySetLayerWildcard Create(IntPtr unmanagedPointer, bool autoDelete)
		{
			// The autoDelete flag decides whether the native object is freed along with this
			// wrapper.
			return new PromptEntitySetLayerWildcard(unmanagedPointer, autoDelete);
		}
	}
}
