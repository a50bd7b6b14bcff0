namespace Autodesk.Aec.ApplicationServices.Utility
{
	using System;
	using System.ComponentModel;

	using Autodesk.AutoCAD.Runtime;
	using Autodesk.AutoCAD.DatabaseServices;

	
	/// <summary>
	/// String prompt; Value is read after the user has answered.
	/// </summary>
	[Wrapper("AecUiPrString")]
	public class PromptString : Autodesk.Aec.ApplicationServices.Utility.PromptBase
	{
		/// <summary>
		/// Casts the base-held handle to the native string prompt type.
		/// </summary>
		internal unsafe AecUiPrString* GetImpObj()
		{
			return (AecUiPrString*)(this).UnmanagedObject.ToPointer();
		}
		
		// This call is used by Managed object factory
		// Constructor calls CreateForRead or CreateForWrite on native object
		// Class can be created for either Read or Write 
		protected internal PromptString(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// Create a managed PromptString that wraps an unmanaged object. 
		/// </summary>
		/// 
		/// <param name="unmanagedPointer">An IntPtr object that represents a pointer to an unmanaged C++ object</param>
		/// <param name="autoDelete">A bool value. True if delete when managed object leaves scope, otherwise false. 
		///
		/// <returns>
		/// A managed PromptString that represents the unmanaged object
		/// </returns>
		/// 
		public static PromptString Create(IntPtr unmanagedPointer, bool autoDelete)
		{
			// autoDelete decides ownership of the native prompt.
			return new PromptString(unmanagedPointer, autoDelete);
		}
		
		/// <summary>
		/// The string value entered by user. If an empty string entered, will return the value set in AecUiPrStringDef
		/// </summary>
		[Category("Miscellaneous")]
		public unsafe string Value
		{
			get
			{
				// Copies the native buffer, so the returned string outlives the prompt.
				string ret_val = new string(Module1.GetValue(GetImpObj()));
				GC.KeepAlive(this);
				return ret_val;
			}
		}
	}
}
