namespace Autodesk.Aec.ApplicationServices.Utility
{
	using System;
	using System.Runtime.InteropServices;

	using Autodesk.AutoCAD.Runtime;
	using Autodesk.AutoCAD.DatabaseServices;

	
	/// <summary>
	/// Point prompt exposing native base-point, dashed-line, limits and none-reply options.
	/// </summary>
	[Wrapper("AecUiPrPoint")]
	public class PromptPoint : Autodesk.Aec.ApplicationServices.Utility.PromptBase
	{
		/// <summary>
		/// Casts the base-held handle to the native point prompt type.
		/// </summary>
		internal unsafe AecUiPrPoint* GetImpObj()
		{
			return (AecUiPrPoint*)(this).UnmanagedObject.ToPointer();
		}
		
		// This call is used by Managed object factory
		// Constructor calls CreateForRead or CreateForWrite on native object
		// Class can be created for either Read or Write 
		protected internal PromptPoint(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// Create a managed PromptPoint that wraps an unmanaged object. 
		/// </summary>
		/// 
		/// <param name="unmanagedPointer">An IntPtr object that represents a pointer to an unmanaged C++ object</param>
		/// <param name="autoDelete">A bool value. True if delete when managed object leaves scope, otherwise false. 
		///
		/// <returns>
		/// A managed PromptPoint that represents the unmanaged object
		/// </returns>
		/// 
		public static PromptPoint Create(IntPtr unmanagedPointer, bool autoDelete)
		{
			// autoDelete decides who frees the native prompt.
			return new PromptPoint(unmanagedPointer, autoDelete);
		}
		
		/// <summary>
		/// Sets the boolean defining whether the prompt should use basepoint grip to draw. Calls AecUiPrPoint::SetBasePt() if true and PromptPointOptions::BasePoint is valid.
		/// default is true.
		/// </summary>
		public unsafe void SetUseBasePoint([MarshalAs(UnmanagedType.U1)] bool value)
		{
			// Defaults to true; a base point is applied only when the options also carry a valid
			// one.
			Module1.SetUseBasePoint(GetImpObj(), value);
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Sets the basept dashed line flag. if True show a dashed line when the basept is passed. 
		/// </summary>
		public unsafe void SetUseDashedLine([MarshalAs(UnmanagedType.U1)] bool value)
		{
			// Has visible effect only when a base point is in use.
			Module1.SetUseDashedLine(GetImpObj(), value);
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Set if there is no check for the limit nor function, derived class behavior might vary
		/// </summary>
		public unsafe void SetNoLimitsCheck([MarshalAs(UnmanagedType.U1)] bool noCheck)
		{
			// How the flag is applied may differ in derived native prompts.
			Module1.SetNoLimitsCheck(GetImpObj(), noCheck);
			GC.KeepAlive(this);
		}
		
		
		/// <summary>
		/// Set if allow "NONE"/"No point" to the input
		/// </summary>
		public unsafe void SetAllowNone([MarshalAs(UnmanagedType.U1)] bool value)
		{
			// Every point setter here ignores any native status.
			Module1.SetAllowNone(GetImpObj(), value);
			GC.KeepAlive(this);
		}
	}
}
