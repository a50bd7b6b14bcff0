namespace Autodesk.Aec.ApplicationServices.Utility
{
	using System;

	using Autodesk.AutoCAD.Runtime;
	using Autodesk.AutoCAD.DatabaseServices;

	
	/// <summary>
	/// String prompt with a default; empty input gives back the default through Value.
	/// </summary>
	[Wrapper("AecUiPrStringDef")]
	public class PromptStringDefault : Autodesk.Aec.ApplicationServices.Utility.PromptString
	{
		/// <summary>
		/// Hides the base GetImpObj with the default-capable native string type.
		/// </summary>
		internal unsafe AecUiPrStringDef* GetImpObj()
		{
			return (AecUiPrStringDef*)(this).UnmanagedObject.ToPointer();
		}
		
		// This call is used by Managed object factory
		// Constructor calls CreateForRead or CreateForWrite on native object
		// Class can be created for either Read or Write 
		protected internal PromptStringDefault(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// Create a managed PromptStringDefault that wraps an unmanaged object. 
		/// </summary>
		/// 
		/// <param name="unmanagedPointer">An IntPtr object that represents a pointer to an unmanaged C++ object</param>
		/// <param name="autoDelete">A bool value. True if delete when managed object leaves scope, otherwise false. 
		///
		/// <returns>
		/// A managed PromptStringDefault that represents the unmanaged object
		/// </returns>
		/// 
		public static PromptStringDefault Create(IntPtr unmanagedPointer, bool autoDelete)
		{
			// autoDelete goes straight to the base constructor.
			return new PromptStringDefault(unmanagedPointer, autoDelete);
		}
	}
}
