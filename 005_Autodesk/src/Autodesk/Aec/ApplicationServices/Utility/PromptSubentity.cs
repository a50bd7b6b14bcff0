/*
 * Managed wrapper over a native prompt object whose pointer is held by PromptEntitySet. Each
 * member casts that pointer to the subentity type, calls a Module1 function and then calls
 * GC.KeepAlive. The setters pass the native result to Interop.Check, while the getters return the
 * native value directly.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Autodesk.Aec.ApplicationServices.Utility;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.ApplicationServices.Utility;

[Wrapper("AecUiPrSubentity")]
public class PromptSubentity : PromptEntitySet
{
	/// <summary>
	/// The cast does no check, so a pointer to any other native type would be misread.
	/// </summary>
	internal unsafe AecUiPrSubentity* GetImpObj()
	{
		return (AecUiPrSubentity*)base.GetImpObj();
	}

	protected internal PromptSubentity(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	/// <summary>
	/// The new modifier hides the base Create, so calling it through this type builds a
	/// PromptSubentity rather than a base wrapper.
	/// </summary>
	public new static PromptSubentity Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
	{
		return new PromptSubentity(unmanagedPointer, autoDelete);
	}

	public unsafe void SetAllowNone([MarshalAs(UnmanagedType.U1)] bool value)
	{
		Interop.Check(Module1.SetAllowNone(GetImpObj(), value));
		// Keeps the wrapper reachable until the native call returns, so the wrapper cannot be
		// collected while its pointer is still in use.
		GC.KeepAlive(this);
	}

	public unsafe void SetAllowMultipleSelect([MarshalAs(UnmanagedType.U1)] bool value)
	{
		Interop.Check(Module1.SetAllowMultipleSelect(GetImpObj(), value));
		GC.KeepAlive(this);
	}

	public unsafe void SetFilterType(int type)
	{
		Interop.Check(Module1.SetFilterType(GetImpObj(), type));
		GC.KeepAlive(this);
	}

	[Category("Miscellaneous")]
	public unsafe bool ValidSubEntityData
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool result = Module1.GetValidSubEntityData(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe int PickCount
	{
		get
		{
			int pickCount = Module1.GetPickCount(GetImpObj());
			GC.KeepAlive(this);
			return pickCount;
		}
	}

	/// <summary>
	/// The index is passed through with no managed-side bounds check, and the native marker comes
	/// back as an IntPtr.
	/// </summary>
	public unsafe IntPtr GsMarkerAt(int index)
	{
		IntPtr result = (IntPtr)Module1.GetGsMarkerAt(GetImpObj(), index);
		GC.KeepAlive(this);
		return result;
	}
}
