namespace Autodesk.Aec.ApplicationServices.Utility
{
	using System;

	using Autodesk.AutoCAD.Runtime;
	using Autodesk.AutoCAD.DatabaseServices;

	
	/// <summary>
	/// Integer prompt with a default; empty input yields the default through the inherited Value.
	/// </summary>
	[Wrapper("AecUiPrIntDef")]
	public class PromptIntegerDefault : Autodesk.Aec.ApplicationServices.Utility.PromptInteger
	{
		internal unsafe AecUiPrIntDef* GetImpObj()
		{
			// Hides the base GetImpObj with the default-capable native type.
			return (AecUiPrIntDef*)(this).UnmanagedObject.ToPointer();
		}
		
		// This call is used by Managed object factory
		// Constructor calls CreateForRead or CreateForWrite on native object
		// Class can be created for either Read or Write 
		protected PromptIntegerDefault(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// Create a managed PromptIntegerDefault that wraps an unmanaged object. 
		/// </summary>
		/// 
		/// <param name="unmanagedPointer">An IntPtr object that represents a pointer to an unmanaged C++ object</param>
		/// <param name="autoDelete">A bool value. True if delete when managed object leaves scope, otherwise false. 
		///
		/// <returns>
		/// A managed PromptIntegerDefault that represents the unmanaged object
		/// </returns>
		/// 
		public static PromptIntegerDefault Create(IntPtr unmanagedPointer, bool autoDelete)
		{
			// autoDelete passes to the base unchanged.
			return new PromptIntegerDefault(unmanagedPointer, autoDelete);
		}
	}
}
