namespace Autodesk.Aec.ApplicationServices.Utility
{
	using System;
	using System.ComponentModel;

	using Autodesk.AutoCAD.Runtime;
	using Autodesk.AutoCAD.DatabaseServices;

	
	/// <summary>
	/// Integer prompt; Value is meaningful only after the user has answered.
	/// </summary>
	[Wrapper("AecUiPrInt")]
	public class PromptInteger : Autodesk.Aec.ApplicationServices.Utility.PromptBase
	{
		/// <summary>
		/// Casts the base-held handle to the native integer prompt type.
		/// </summary>
		internal unsafe AecUiPrInt* GetImpObj()
		{
			return (AecUiPrInt*)(this).UnmanagedObject.ToPointer();
		}
		
		// This call is used by Managed object factory
		// Constructor calls CreateForRead or CreateForWrite on native object
		// Class can be created for either Read or Write 
		protected internal PromptInteger(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// Create a managed PromptInteger that wraps an unmanaged object. 
		/// </summary>
		/// 
		/// <param name="unmanagedPointer">An IntPtr object that represents a pointer to an unmanaged C++ object</param>
		/// <param name="autoDelete">A bool value. True if delete when managed object leaves scope, otherwise false. 
		///
		/// <returns>
		/// A managed PromptInteger that represents the unmanaged object
		/// </returns>
		/// 
		public static PromptInteger Create(IntPtr unmanagedPointer, bool autoDelete)
		{
			// autoDelete decides whether disposal of this wrapper also frees the native object.
			return new PromptInteger(unmanagedPointer, autoDelete);
		}
		
		/// <summary>
		/// The integer value entered by user. If an empty string entered, will return the value set in AecUiPrIntDef
		/// </summary>
		[Category("Miscellaneous")]
		public unsafe int Value
		{
			get
			{
				// Read through to the native prompt on every access, so the result reflects the
				// latest reply.
				int ret_val = Module1.GetValue(GetImpObj());
				GC.KeepAlive(this);
				return ret_val;
			}
		}
	}
}
