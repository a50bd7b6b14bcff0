using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Gdiplus;

/// <summary>
/// Native enum of the module's native half; its values are set by native code.
/// </summary>
internal enum ColorAdjustType
{
}
