using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// Native functions of the module's native half that the managed wrappers call. Declared the way a
/// mixed-mode module declares them; the native half is absent, so they cannot run here.
/// </summary>
internal partial class Module1
{
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void SetLayer(AecDbEntity* entity);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void AddToCurrentSpace(AcDbEntity* entity);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void CloseObject(AcDbObject* dbObject);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void AssertWriteEnabled(AcDbObject* dbObject, bool autoUndo, bool recordModified);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void AssertParentWriteEnabled(AecImpObj* impObject, bool autoUndo, bool recordModified);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ShowToolTip(AdToolTip* toolTip, int x, int y);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ReleaseNative(ATL.OpaqueRecordE* instance);
}
