/*
 * Declares the unmanaged entry points that the managed wrappers call: application start and
 * shutdown, queries about the current viewport and the model document, a class iterator, get and
 * set pairs for database-wide settings, a regen block-reference stack, and a group of
 * dimension-association calls that each take an AcDbDimAssoc pointer first. Every method is static
 * extern with no managed body. Arguments and results cross as raw pointers and primitive values,
 * so every caller has to run in an unsafe context.
 */
using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// Native functions of the module's native half (and the host's native exports it calls) that the
/// managed wrappers call. Declared the way a mixed-mode module declares them; the native half is
/// absent, so they cannot run here. DimAssocAssocFlag and DimAssocSetAssocFlag are called both with
/// and without the flag argument, so each has both forms.
/// </summary>
internal partial class Module1
{
	/// <summary>
	/// MethodImplOptions.Unmanaged marks the implementation as unmanaged code. PreserveSig hands
	/// back the native return value as is, instead of turning it into an exception.
	/// SuppressUnmanagedCodeSecurity skips the unmanaged-code permission stack walk on each call.
	/// The same three attributes sit on every declaration below.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void InitializeApplication();

	/// <summary>
	/// Like InitializeApplication, this takes and returns nothing, so the caller gets no status
	/// back from it.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void UninitializeApplication();

	/// <summary>
	/// Returns a bare int rather than Acad.ErrorStatus, unlike the Set methods below, so callers
	/// compare the raw integer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int acedSetCurrentVPort(int p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int acedMspaceModelDoc();

	/// <summary>
	/// The returned pointer is not tracked by the garbage collector. DeleteClassIterator is the
	/// only declaration here that takes an AcDbClassIterator pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern AcDbClassIterator* NewClassIterator();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void DeleteClassIterator(AcDbClassIterator* p0);

	/// <summary>
	/// Each database-setting getter returns the bare value with no status, while its matching
	/// setter returns Acad.ErrorStatus, so only the write side can report a failure.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern short GetCDynDisplayMode(AcDbDatabase* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus SetCDynDisplayMode(AcDbDatabase* p0, short p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern bool GetGeoMarkerVisibility(AcDbDatabase* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus SetGeoMarkerVisibility(AcDbDatabase* p0, bool p1);

	/// <summary>
	/// The scale crosses as a double in both directions. Nothing on the managed side checks its
	/// range, so a zero or negative value reaches the native setter unchanged.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern double GetMleaderscale(AcDbDatabase* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus SetMleaderscale(AcDbDatabase* p0, double p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern short GetPreviewType(AcDbDatabase* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus SetPreviewType(AcDbDatabase* p0, short p1);

	/// <summary>
	/// Unlike the get and set pairs above, plot style mode has only a setter declared here.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus acdbSetPlotStyleMode(AcDbDatabase* p0, bool p1);

	/// <summary>
	/// PopRegenBlockRefIdStack is the only declaration here that accepts the stack pointer returned
	/// by this call.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern AcDbRegenBlockRefIdStack* regenBlockRefIdStack();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void PopRegenBlockRefIdStack(AcDbRegenBlockRefIdStack* p0);

	/// <summary>
	/// With the int argument, this form answers as a bool. The form below, without that argument,
	/// returns an int. C# can tell the two apart only by their argument count, because a return
	/// type alone cannot overload a method.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern bool DimAssocAssocFlag(AcDbDimAssoc* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int DimAssocAssocFlag(AcDbDimAssoc* p0);

	/// <summary>
	/// The three-argument form passes the bool explicitly, while the two-argument form below
	/// carries no bool at all.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus DimAssocSetAssocFlag(AcDbDimAssoc* p0, int p1, bool p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus DimAssocSetAssocFlag(AcDbDimAssoc* p0, int p1);

	/// <summary>
	/// The rotated dimension type is the nested enum AcDbDimAssoc.RotatedDimType, returned by value
	/// here and passed by value to the setter below.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern AcDbDimAssoc.RotatedDimType DimAssocRotatedDimType(AcDbDimAssoc* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus DimAssocSetRotatedDimType(AcDbDimAssoc* p0, AcDbDimAssoc.RotatedDimType p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus DimAssocAddToPointRefReactor(AcDbDimAssoc* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus DimAssocAddToDimensionReactor(AcDbDimAssoc* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus DimAssocRemovePointRef(AcDbDimAssoc* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus DimAssocUpdateDimension(AcDbDimAssoc* p0, bool p1, bool p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus DimAssocRemoveAssociativity(AcDbDimAssoc* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern bool DimAssocIsTransSpatial(AcDbDimAssoc* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus DimAssocSetTransSpatial(AcDbDimAssoc* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus DimAssocStartCmdWatcher(AcDbDimAssoc* p0);

	/// <summary>
	/// DimAssocHasOopsWatcher is the only query in this watcher group; the start, remove and
	/// restore calls each return Acad.ErrorStatus.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus DimAssocStartOopsWatcher(AcDbDimAssoc* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus DimAssocRemoveOopsWatcher(AcDbDimAssoc* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus DimAssocRestoreAssocFromOopsWatcher(AcDbDimAssoc* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern bool DimAssocHasOopsWatcher(AcDbDimAssoc* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern bool DimAssocIsAllGeomErased(AcDbDimAssoc* p0);

	/// <summary>
	/// This call and the next take a pointer to an AcDbObjectIdArray rather than a managed
	/// collection, so the caller has to supply native array storage for the ids.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus DimAssocUpdateFillet(AcDbDimAssoc* p0, AcDbObjectIdArray* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus DimAssocUpdateAssociativity(AcDbDimAssoc* p0, AcDbObjectIdArray* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus DimAssocUpdateXrefSubentPath(AcDbDimAssoc* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus DimAssocUpdateDueToMirror(AcDbDimAssoc* p0, bool p1);

	/// <summary>
	/// This is the only dimension-related call that takes a whole database rather than a single
	/// AcDbDimAssoc pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern Acad.ErrorStatus acdbUpdateAllDimensions(AcDbDatabase* p0);
}
