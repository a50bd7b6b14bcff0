/*
 * Declares, as extern methods of Module1, the native prompt operations that managed code calls
 * through raw pointers to the opaque AecUiPr structs. Each entry point is told apart by its first
 * pointer parameter, so names such as AddAllowedClass, SetAllowNone, GetValue and
 * GetEntityLocation form overload sets that C# resolves by the pointer type the caller holds.
 * Getters return bool, int, long, an enum or a pointer; option setters return int on some prompt
 * types and void on others. No option is stored on the managed side: each value lives in the
 * native object behind the pointer. Because every method is unsafe and extern, each caller must
 * itself be compiled in an unsafe context.
 */
using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// Native functions of the building-design layer's prompts that the managed wrappers call. Declared
/// the way a mixed-mode module declares them; the native half is absent, so they cannot run here.
/// </summary>
internal partial class Module1
{
	/// <summary>
	/// Overloaded by AecUiPrNestedEntitySet* further down. The pointer type passed picks the entry
	/// point, so a bare null literal is ambiguous between the two and needs a cast.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int AddAllowedClass(AecUiPrEntitySet* p0, AcRxClass* p1, bool p2);

	/// <summary>
	/// The two trailing bools are positional and unnamed. Swapping them still compiles, so callers
	/// must keep the native order.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int AddAllowedClassifications(AecUiPrEntitySet* p0, AecClassificationArray* p1, bool p2, bool p3);

	/// <summary>
	/// SetFilterLockedLayers and GetFilterLockedLayers form a pair. The setter's int result is
	/// separate from the flag, and the flag is read back only through the getter.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int SetFilterLockedLayers(AecUiPrEntitySet* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern bool GetFilterLockedLayers(AecUiPrEntitySet* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int SetDisallowPickfirstSet(AecUiPrEntitySet* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern bool GetDisallowPickfirstSet(AecUiPrEntitySet* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int SetRejectNonCurrentSpace(AecUiPrEntitySet* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern bool GetRejectNonCurrentSpace(AecUiPrEntitySet* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int SetRejectPaperSpaceViewport(AecUiPrEntitySet* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern bool GetRejectPaperSpaceViewport(AecUiPrEntitySet* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int SetFilterEntitiesNotInWorkSet(AecUiPrEntitySet* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern bool GetFilterEntitiesNotInWorkSet(AecUiPrEntitySet* p0);

	/// <summary>
	/// The returned AcDbObjectIdArray is a 16-byte struct with no visible fields. Managed code
	/// cannot read its ids directly and can only hand the pointer to native calls such as
	/// AssignIdArray.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern AcDbObjectIdArray* GetSet(AecUiPrEntitySet* p0);

	/// <summary>
	/// Both parameters have the same pointer type, so the compiler cannot catch reversed arguments.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void AssignIdArray(AcDbObjectIdArray* p0, AcDbObjectIdArray* p1);

	/// <summary>
	/// This setter returns void, unlike the int-returning filter setters above it.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void SetSkipFullReset(AecUiPrEntitySet* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void SetAllowNone(AecUiPrEntitySetSingle* p0, bool p1);

	/// <summary>
	/// GetValue is overloaded by prompt type. The AecUiPrInt form yields an int, while the
	/// AecUiPrKeyWord and AecUiPrString forms yield char*, a pointer to 16-bit characters.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int GetValue(AecUiPrInt* p0);

	/// <summary>
	/// A char* result becomes a managed string through new string(char*), which reads up to the
	/// first zero character.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern char* GetValue(AecUiPrKeyWord* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void SetAllowNone(AecUiPrKeyWord* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern AcDbObjectIdArray* GetBlockReferencePath(AecUiPrNestedEntity* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void SetAllowTransspatial(AecUiPrNestedEntity* p0, bool p1);

	/// <summary>
	/// The single-entity form takes no index; the AecUiPrNestedEntitySet overload further down
	/// takes an int to pick the entity.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern bool WasTransspatiallySelected(AecUiPrNestedEntity* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int SetFilterEntitiesNotInWorkSet(AecUiPrNestedEntity* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern bool GetFilterEntitiesNotInWorkSet(AecUiPrNestedEntity* p0);

	/// <summary>
	/// The result is an int-backed enum. A native 2 arrives as kXrefBlock, while a value outside 0
	/// to 2 arrives as an unnamed value without an exception, so a switch on it needs a default
	/// case.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern AecUiPrNestedEntity.EntityLocation GetEntityLocation(AecUiPrNestedEntity* p0);

	/// <summary>
	/// The marker is a 64-bit long. Storing it in an int would cut off its high bits.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern long GetGsMarker(AecUiPrNestedEntity* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void SetPromptForSpecificWhenNested(AecUiPrNestedEntity* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void SetAllowTransspatial(AecUiPrNestedEntitySet* p0, bool p1);

	/// <summary>
	/// The int argument selects which selected entity is queried, as in GetEntityLocation for the
	/// set.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern bool WasTransspatiallySelected(AecUiPrNestedEntitySet* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern AecIdAndBlockRefPathContainer* GetIdAndBlockRefPathContainer(AecUiPrNestedEntitySet* p0);

	/// <summary>
	/// The result is a raw int with no enum attached.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int GetLastSelectionSetStatus(AecUiPrNestedEntitySet* p0);

	/// <summary>
	/// The return type is AecUiPrNestedEntitySet.EntityLocation, which is a different type from
	/// AecUiPrNestedEntity.EntityLocation even though the members match. Moving a value between the
	/// two needs an explicit cast.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern AecUiPrNestedEntitySet.EntityLocation GetEntityLocation(AecUiPrNestedEntitySet* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int AddAllowedClass(AecUiPrNestedEntitySet* p0, AcRxClass* p1, bool p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int SetFilterLockedLayers(AecUiPrNestedEntitySet* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern bool GetFilterLockedLayers(AecUiPrNestedEntitySet* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int SetDisallowPickfirstSet(AecUiPrNestedEntitySet* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern bool GetDisallowPickfirstSet(AecUiPrNestedEntitySet* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int SetFilterEntitiesNotInWorkSet(AecUiPrNestedEntitySet* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern bool GetFilterEntitiesNotInWorkSet(AecUiPrNestedEntitySet* p0);

	/// <summary>
	/// The filter is passed by pointer and nothing is returned, so this call gives the caller no
	/// result to check.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void AppendFilter(AecUiPrNestedEntitySet* p0, AecEntityCollectorFilter* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void SetAutoSelectTopMostBlock(AecUiPrNestedEntitySet* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern bool GetAutoSelectTopMostBlock(AecUiPrNestedEntitySet* p0);

	/// <summary>
	/// Among these declarations, crossing-window use can only be read, not set.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern bool GetUseCrossingWindow(AecUiPrNestedEntitySet* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int SetUseCurrentViewport(AecUiPrNestedEntitySet* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void SetSkipFullReset(AecUiPrNestedEntitySet* p0, bool p1);

	/// <summary>
	/// This name is spelled differently from AecUiPrEntitySet's SetRejectNonCurrentSpace. Code
	/// handling both prompt types must call each one by its own spelling.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int SetRejectNoneCurrentSpace(AecUiPrNestedEntitySet* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern bool GetRejectNoneCurrentSpace(AecUiPrNestedEntitySet* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int SetRejectPaperSpaceViewport(AecUiPrNestedEntitySet* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern bool GetRejectPaperSpaceViewport(AecUiPrNestedEntitySet* p0);

	/// <summary>
	/// The highlight flag can only be set here, with no matching getter and no result.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void SetUserHighLightFlag(AecUiPrNestedEntitySet* p0, bool p1);

	/// <summary>
	/// All AecUiPrPoint setters return void, so none of them reports a result.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void SetUseBasePoint(AecUiPrPoint* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void SetUseDashedLine(AecUiPrPoint* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void SetNoLimitsCheck(AecUiPrPoint* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void SetAllowNone(AecUiPrPoint* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern char* GetValue(AecUiPrString* p0);

	/// <summary>
	/// On AecUiPrSubentity, SetAllowNone returns int, whereas the AecUiPrPoint, AecUiPrKeyWord and
	/// AecUiPrEntitySetSingle overloads return void.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int SetAllowNone(AecUiPrSubentity* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int SetAllowMultipleSelect(AecUiPrSubentity* p0, bool p1);

	/// <summary>
	/// The filter type is passed as a plain int with no enum, so the compiler accepts any value.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int SetFilterType(AecUiPrSubentity* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern bool GetValidSubEntityData(AecUiPrSubentity* p0);

	/// <summary>
	/// The pick count is a plain int, the same type that GetGsMarkerAt below takes as its argument.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int GetPickCount(AecUiPrSubentity* p0);

	/// <summary>
	/// Takes an int argument and returns a 64-bit marker of the same type as GetGsMarker.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern long GetGsMarkerAt(AecUiPrSubentity* p0, int p1);
}
