/*
 * Managed wrapper that adds only a typed view of the native pointer and a factory. All other
 * behavior comes from PromptEntitySet.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Aec.ApplicationServices.Utility;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.ApplicationServices.Utility;

[Wrapper("AecUiPrVariableEntitySet")]
public class PromptVariableEntitySet : PromptEntitySet
{
	/// <summary>
	/// An unchecked cast of the base pointer to the native variable-entity-set type.
	/// </summary>
	internal unsafe AecUiPrVariableEntitySet* GetImpObj()
	{
		return (AecUiPrVariableEntitySet*)base.GetImpObj();
	}

	protected internal PromptVariableEntitySet(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	/// <summary>
	/// Hides the base Create so the returned object has this wrapper type.
	/// </summary>
	public new static PromptVariableEntitySet Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
	{
		return new PromptVariableEntitySet(unmanagedPointer, autoDelete);
	}
}
