namespace Autodesk.Aec.ApplicationServices.Utility
{
	using System;
	using System.Runtime.InteropServices;
	using System.ComponentModel;

	using Autodesk.AutoCAD.Runtime;
	using Autodesk.AutoCAD.DatabaseServices;

	
	/// <summary>
	/// Keyword prompt; Value is read only after the prompt has run.
	/// </summary>
	[Wrapper("AecUiPrKeyWord")]
	public class PromptKeyword : Autodesk.Aec.ApplicationServices.Utility.PromptBase
	{
		/// <summary>
		/// Casts the base-held handle to the native keyword prompt type.
		/// </summary>
		internal unsafe AecUiPrKeyWord* GetImpObj()
		{
			return (AecUiPrKeyWord*)(this).UnmanagedObject.ToPointer();
		}
		
		// This call is used by Managed object factory
		// Constructor calls CreateForRead or CreateForWrite on native object
		// Class can be created for either Read or Write 
		protected internal PromptKeyword(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// Create a managed PromptKeyword that wraps an unmanaged object. 
		/// </summary>
		/// 
		/// <param name="unmanagedPointer">An IntPtr object that represents a pointer to an unmanaged C++ object</param>
		/// <param name="autoDelete">A bool value. True if delete when managed object leaves scope, otherwise false. 
		///
		/// <returns>
		/// A managed PromptKeyword that represents the unmanaged object
		/// </returns>
		/// 
		public static PromptKeyword Create(IntPtr unmanagedPointer, bool autoDelete)
		{
			// autoDelete decides who frees the native prompt.
			return new PromptKeyword(unmanagedPointer, autoDelete);
		}
		
		/// <summary>
		/// The keyword value chosen by user
		/// </summary>
		[Category("Miscellaneous")]
		public unsafe string Value
		{
			get
			{
				// Copies the native character buffer into a managed string, so the result stays
				// valid after the prompt goes away.
				string ret_val = new string(Module1.GetValue(GetImpObj()));
				GC.KeepAlive(this);
				return ret_val;
			}
		}
		
		/// <summary>
		/// Allows "None" as a response. This is NOT the default value.
		/// </summary>
		public unsafe void SetAllowNone([MarshalAs(UnmanagedType.U1)] bool allowIt)
		{
			// No status is returned; the flag is forwarded unchanged.
			Module1.SetAllowNone(GetImpObj(), allowIt);
			GC.KeepAlive(this);
		}
	}
}
