namespace Autodesk.Aec.ApplicationServices.Utility
{
	using System;

	using Autodesk.AutoCAD.Runtime;
	using Autodesk.AutoCAD.DatabaseServices;

	
	/// <summary>
	/// Keyword prompt with a default reply; all members are inherited.
	/// </summary>
	[Wrapper("AecUiPrKeyWordDef")]
	public class PromptKeywordDefault : Autodesk.Aec.ApplicationServices.Utility.PromptKeyword
	{
		/// <summary>
		/// Hides the base GetImpObj; the same handle is typed as the default-capable native class.
		/// </summary>
		internal unsafe AecUiPrKeyWordDef* GetImpObj()
		{
			return (AecUiPrKeyWordDef*)(this).UnmanagedObject.ToPointer();
		}
		
		// This call is used by Managed object factory
		// Constructor calls CreateForRead or CreateForWrite on native object
		// Class can be created for either Read or Write 
		protected internal PromptKeywordDefault(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// Create a managed PromptKeywordDefault that wraps an unmanaged object. 
		/// </summary>
		/// 
		/// <param name="unmanagedPointer">An IntPtr object that represents a pointer to an unmanaged C++ object</param>
		/// <param name="autoDelete">A bool value. True if delete when managed object leaves scope, otherwise false. 
		///
		/// <returns>
		/// A managed PromptKeywordDefault that represents the unmanaged object
		/// </returns>
		/// 
		public static PromptKeywordDefault Create(IntPtr unmanagedPointer, bool autoDelete)
		{
			// autoDelete goes straight to the base constructor.
			return new PromptKeywordDefault(unmanagedPointer, autoDelete);
		}
	}
}
