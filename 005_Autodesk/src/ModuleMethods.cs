/*
 * Every function here works through raw pointers to native objects and keeps no state of its own.
 * The inline ones read and write bytes at fixed offsets, so any change to a native layout must be
 * matched here offset for offset. The keyword-array helpers build on the entry accessors: getAtPos
 * looks up an entry pointer in the array's table, and the flag setters change that entry in place.
 * No pointer or index is checked. The externs below are overloaded by prompt type and pass their
 * arguments straight to the native side.
 */
using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// The module's own functions. The inline accessors of the keyword entries, the keyword array and
/// the cloning helper's options are compiled into the module and work on the native objects' memory
/// (layouts in AecKeywordInfo, AecKeywordArray, AecCloningHelper and ATL.CString); the rest call into
/// the building-design layer's native prompts and cloning, which are absent, so they cannot run here.
/// </summary>
internal static unsafe class ModuleMethods
{
	// ---- strings and keyword entries ----

	internal static char* getString(ATL.CString* s)
	{
		// A CString holds only a pointer, so reading its first eight bytes as a char pointer
		// yields the native characters themselves. No copy is made, so writing through the result
		// changes the native string.
		return *(char**)s;
	}

	internal static ATL.CString* getLocalKeyword(AecKeywordInfo* info)
	{
		// The local keyword sits at offset 0, so the entry's own address doubles as that CString's
		// address.
		return (ATL.CString*)info;
	}

	internal static ATL.CString* getGlobalKeyword(AecKeywordInfo* info)
	{
		// Each CString takes eight bytes, so the global keyword follows the local one at 8 and the
		// option string comes next at 16.
		return (ATL.CString*)((byte*)info + 8);
	}

	internal static ATL.CString* getOptionString(AecKeywordInfo* info)
	{
		return (ATL.CString*)((byte*)info + 16);
	}

	internal static bool getIsVisible(AecKeywordInfo* info)
	{
		// Any nonzero byte reads as true, while the setter below writes only 1 or 0.
		return ((byte*)info)[24] != 0;
	}

	internal static void setIsVisible(AecKeywordInfo* info, bool value)
	{
		((byte*)info)[24] = (byte)(value ? 1 : 0);
	}

	internal static bool getIsEnabled(AecKeywordInfo* info)
	{
		// This is the same byte-flag scheme as visibility, here at offset 25; the default flag
		// further down uses offset 26.
		return ((byte*)info)[25] != 0;
	}

	internal static void setIsEnabled(AecKeywordInfo* info, bool value)
	{
		((byte*)info)[25] = (byte)(value ? 1 : 0);
	}

	internal static bool getIsDefault(AecKeywordInfo* info)
	{
		return ((byte*)info)[26] != 0;
	}

	internal static void setIsDefault(AecKeywordInfo* info, bool value)
	{
		((byte*)info)[26] = (byte)(value ? 1 : 0);
	}

	// ---- keyword array ----

	internal static int getCount(AecKeywordArray* keywords)
	{
		// This reads the used length at offset 12, not the allocated length at 8, so spare
		// capacity beyond the used entries is not counted.
		return *(int*)((byte*)keywords + 12);
	}

	internal static AecKeywordInfo* getAtPos(AecKeywordArray* keywords, int index)
	{
		// Offset 0 holds a pointer to the table of entry pointers. The index is not compared with
		// getCount, so it must lie in 0..count-1. For example, index 2 reads the third pointer, 16
		// bytes into the table.
		return (*(AecKeywordInfo***)keywords)[index];
	}

	/// <summary>Removes every entry; the entries themselves belong to the native side.</summary>
	internal static void deleteAll(AecKeywordArray* keywords)
	{
		*(int*)((byte*)keywords + 12) = 0;
	}

	/// <summary>Shows or hides the entries from startIndex to endIndex, both included.</summary>
	internal static void setIsVisibleKeywords(AecKeywordArray* keywords, bool isVisible, int startIndex, int endIndex)
	{
		// The range is inclusive and unchecked. For example, startIndex 1 and endIndex 3 touch
		// entries 1, 2 and 3, and a startIndex above endIndex changes nothing. Both indexes must
		// stay below getCount.
		for (int i = startIndex; i <= endIndex; i++)
		{
			setIsVisible(getAtPos(keywords, i), isVisible);
		}
	}

	/// <summary>Enables or disables the entries from startIndex to endIndex, both included.</summary>
	internal static void setIsEnabledKeyword(AecKeywordArray* keywords, bool isEnabled, int startIndex, int endIndex)
	{
		// This uses the same inclusive, unchecked range as setIsVisibleKeywords.
		for (int i = startIndex; i <= endIndex; i++)
		{
			setIsEnabled(getAtPos(keywords, i), isEnabled);
		}
	}

	/// <summary>The entry at index becomes the default; every other entry stops being it.</summary>
	internal static void setIsDefaultKeyword(AecKeywordArray* keywords, int index)
	{
		// The count is read once, before the loop, and bounds every access, so unlike the range
		// setters this loop cannot step past the used entries.
		int count = getCount(keywords);
		for (int i = 0; i < count; i++)
		{
			// Writing every entry, not only the chosen one, leaves at most one default. For
			// example, with count 3 and index 1, entries 0 and 2 become false and entry 1 true; an
			// index outside 0..2, such as -1, clears every default.
			setIsDefault(getAtPos(keywords, i), i == index);
		}
	}

	// ---- cloning helper options ----

	internal static bool useTransactions(AecCloningHelper* helper)
	{
		// The three options are single bytes at offsets 0, 1 and 2. Like the keyword flags, they
		// read as true when nonzero and are written as 1 or 0.
		return ((byte*)helper)[0] != 0;
	}

	internal static void setUseTransactions(AecCloningHelper* helper, bool value)
	{
		((byte*)helper)[0] = (byte)(value ? 1 : 0);
	}

	internal static bool overwriteDependentAutoCADObjects(AecCloningHelper* helper)
	{
		return ((byte*)helper)[1] != 0;
	}

	internal static void setOverwriteDependentAutoCADObjects(AecCloningHelper* helper, bool value)
	{
		((byte*)helper)[1] = (byte)(value ? 1 : 0);
	}

	internal static bool includeDefaultDisplaySystem(AecCloningHelper* helper)
	{
		return ((byte*)helper)[2] != 0;
	}

	internal static void setIncludeDefaultDisplaySystem(AecCloningHelper* helper, bool value)
	{
		((byte*)helper)[2] = (byte)(value ? 1 : 0);
	}

	internal static Aec.DictRecordMergeBehavior getMergeType(AecCloningHelper* helper)
	{
		// The merge behaviour is a four-byte int at offset 4. The cast checks nothing, so a stored
		// value outside 0..3 comes back as an enum value with no named member.
		return (Aec.DictRecordMergeBehavior)(*(int*)((byte*)helper + 4));
	}

	internal static void setMergeType(AecCloningHelper* helper, Aec.DictRecordMergeBehavior behavior)
	{
		*(int*)((byte*)helper + 4) = (int)behavior;
	}

	// ---- native: the prompts and the cloning of the building-design layer ----

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern double getValue(AecUiPrAngle* p0);

	/// <summary>
	/// getValue is overloaded for the angle, distance and number prompts. C# picks the overload
	/// from the pointer's static type, so the pointer must be typed as the prompt it really points
	/// to.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern double getValue(AecUiPrDist* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern double getValue(AecUiPrDouble* p0);

	/// <summary>
	/// Each prompt type has its own enum of accepted kinds, which reaches the native side as its
	/// integer value; for example, AecUiPrDist.DistType.kRange arrives as 4.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setAngleType(AecUiPrAngle* p0, AecUiPrAngle.AngleType p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setDistanceType(AecUiPrDist* p0, AecUiPrDist.DistType p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setDoubleType(AecUiPrDouble* p0, AecUiPrDouble.DoubleType p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setRange(AecUiPrAngle* p0, double p1, double p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setRange(AecUiPrDist* p0, double p1, double p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setRange(AecUiPrDouble* p0, double p1, double p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setUseBasePoint(AecUiPrAngle* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setUseBasePoint(AecUiPrDist* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setUseDashedLine(AecUiPrAngle* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setUseDashedLine(AecUiPrCorner* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setUseDashedLine(AecUiPrDist* p0, bool p1);

	/// <summary>
	/// setUnit and setPrecision take plain ints, which are neither converted nor checked here.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setUnit(AecUiPrAngle* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setUnit(AecUiPrDist* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setUnit(AecUiPrDouble* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setPrecision(AecUiPrAngle* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setPrecision(AecUiPrDist* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setPrecision(AecUiPrDouble* p0, int p1);

	/// <summary>
	/// allowNone is declared only for the angle, distance and entity prompts; the number prompt has
	/// no overload.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void allowNone(AecUiPrAngle* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void allowNone(AecUiPrDist* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void allowNone(AecUiPrEntity* p0, bool p1);

	/// <summary>
	/// appendTrailingSpace takes an AecUiPrBase pointer rather than one of the specific prompt
	/// types.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void appendTrailingSpace(AecUiPrBase* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setNoLimitsCheck(AecUiPrCorner* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setLimit(AecUiPrDist* p0, double p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void set2dOnly(AecUiPrDist* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setSafeGuardRange(AecUiPrDist* p0, double p1, double p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setSafeGuardRange(AecUiPrDouble* p0, double p1, double p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setUseSafeGuard(AecUiPrDist* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setUseSafeGuard(AecUiPrDouble* p0, bool p1);

	/// <summary>
	/// addClass and setFilterLockedLayers return an int from the native side, and it is passed back
	/// unchanged.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern int addClass(AecUiPrEntity* p0, AcRxClass* p1, bool p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern bool getFilterLockedLayers(AecUiPrEntity* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern int setFilterLockedLayers(AecUiPrEntity* p0, bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void setUseShortErrorMessage(AecUiPrEntity* p0, bool p1);

	/// <summary>
	/// clone takes the helper whose option bytes the accessors above read and write, two databases,
	/// an id array, a class and a flag. Its int result comes straight from the native side.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern int clone(AecCloningHelper* p0, AcDbDatabase* p1, AcDbDatabase* p2, AcDbObjectIdArray* p3, AcRxClass* p4, bool p5);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void destroy(AecCloningHelper* p0);

	/// <summary>
	/// delete takes a block and its size in bytes; the cloning helper's declared size is 8.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void delete(void* p0, ulong p1);
}
