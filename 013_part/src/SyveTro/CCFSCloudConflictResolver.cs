using System;
using System.Runtime.InteropServices;

namespace SyveTro;

/// <summary>
/// Managed side of the native cloud conflict resolver.
/// </summary>
public class CCFSCloudConflictResolver
{
	/// <summary>
	/// Turns a native std::error_code into the managed exception that faults a waiting task. The
	/// error_code holds the error value (int, first field) and a pointer to its category (second
	/// field); the exception keeps the value as its ErrorCode.
	/// </summary>
	internal unsafe static Exception adaptErrorCode(std.error_code error)
	{
		int value = *(int*)(&error);
		long category = *(long*)((byte*)(&error) + 8);
		return new ExternalException(string.Format("Cloud storage error {0} (category 0x{1:X}).", value, category), value);
	}
}
