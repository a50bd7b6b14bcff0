internal partial class Module1
{
    /// <summary>
    /// Within this class, ReactorListBegin is the caller of byt. It passes an output buffer, the
    /// pointer read from the first 8 bytes of its container, and the container itself. It then
    /// returns its own buffer and drops the pointer byt returns.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.q* byt(std.q* p0, std.aa* p1, std.ab* p2);
    /// <summary>
    /// Uses the standard C memmove signature: it copies p2 bytes from p1 to p0, allows the ranges
    /// to overlap, and returns p0. Like the other DllImport entries in this class, it uses the
    /// Cdecl convention and SetLastError, so the marshaller saves the thread's last Win32 error
    /// after the call for Marshal.GetLastWin32Error.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void byu(sbyte* _Str);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);
    /// <summary>
    /// Win32 GetObject copies up to p1 bytes describing the GDI object p0 into the buffer p2 and
    /// returns the number of bytes written. The GetObject wrapper further down passes its arguments
    /// straight through.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetObjectW(void* p0, int p1, void* p2);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _invalid_parameter_noinfo_noreturn();
    /// <summary>
    /// Externs shaped like this one carry no DllImport, only MethodImpl with Unmanaged and
    /// PreserveSig. Their attributes name no library and no calling convention, unlike the GDI+ and
    /// Win32 entries around them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void byv(AdApplicationFrame* p0);
    /// <summary>
    /// Each Gdip entry of the GDI+ flat API returns a Gdiplus.Status and hands any object it
    /// creates back through a double pointer. Here p2 receives a bitmap built from the HBITMAP p0
    /// and the optional palette p1.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipCreateBitmapFromHBITMAP(HBITMAP__* p0, HPALETTE__* p1, Gdiplus.GpBitmap** p2);
    /// <summary>
    /// Creates a bitmap of width p0 and height p1, with stride p2 and pixel format p3, over the
    /// pixel buffer p4. When p4 is null, GDI+ allocates the pixels itself.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipCreateBitmapFromScan0(int p0, int p1, int p2, int p3, byte* p4, Gdiplus.GpBitmap** p5);
    /// <summary>
    /// Rotates or flips image p0 in place, in the way selected by p1.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipImageRotateFlip(Gdiplus.GpImage* p0, Gdiplus.RotateFlipType p1);
    /// <summary>
    /// Makes an independent copy of p0 in p1, which needs its own GdipDisposeImage.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipCloneImage(Gdiplus.GpImage* p0, Gdiplus.GpImage** p1);
    /// <summary>
    /// Fills the integer rectangle at x p2, y p3, width p4 and height p5 with brush p1.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipFillRectangleI(Gdiplus.GpGraphics* p0, Gdiplus.GpBrush* p1, int p2, int p3, int p4, int p5);
    /// <summary>
    /// Releases a native graphics object. DeleteGraphics below reads that pointer out of a
    /// Gdiplus.Graphics wrapper before calling this.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipDeleteGraphics(Gdiplus.GpGraphics* p0);
    /// <summary>
    /// Wraps device context p0 in a graphics object returned through p1. DeleteGraphics releases
    /// that object again.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipCreateFromHDC(HDC__* p0, Gdiplus.GpGraphics** p1);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipDisposeImage(Gdiplus.GpImage* p0);
    /// <summary>
    /// Creates a solid brush from the 32-bit ARGB value p0, the same packing that InitColor writes
    /// into a Gdiplus.Color.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipCreateSolidFill(uint p0, Gdiplus.GpSolidFill** p1);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipCloneBrush(Gdiplus.GpBrush* p0, Gdiplus.GpBrush** p1);
    /// <summary>
    /// Releases a native brush. GDI+ uses this one call for solid, gradient and texture brushes
    /// alike.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipDeleteBrush(Gdiplus.GpBrush* p0);
    /// <summary>
    /// byw with a size argument and the one-argument byw further down are two externs that share a
    /// name and differ only in parameter count.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void byw(void* p0, ulong p1);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, ulong p1);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(ulong p0);
    /// <summary>
    /// The GDI+ allocator, reached through GdiplusAlloc. A block obtained here goes back through
    /// GdipFree, never through delete.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* GdipAlloc(ulong p0);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void GdipFree(void* p0);
    /// <summary>
    /// Win32 SendMessage delivers message p1, with wParam p2 and lParam p3, to window p0 and waits
    /// for the window procedure's result.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long SendMessageW(HWND__* p0, uint p1, ulong p2, long p3);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void byx(std.bm* p0);
    /// <summary>
    /// byy fills its first argument from a node pointer and the container, then returns it.
    /// WindowMapFind and WindowMapBegin use the filled buffer they passed in rather than this
    /// return value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.bn* byy(std.bn* p0, std.br* p1, std.bs* p2);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.bw* byz(std.bw* p0, std.br* p1, std.bs* p2);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bza(std.cc* p0);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bzb(AdMenuBar* p0);
    /// <summary>
    /// SetWindowLongPtrW writes the window value at index p1 and returns the previous value.
    /// GetWindowLongPtrW below reads one. ImpGetInfoClicWindow uses the pair on the same index.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long SetWindowLongPtrW(HWND__* p0, int p1, long p2);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long GetWindowLongPtrW(HWND__* p0, int p1);
    /// <summary>
    /// ReleaseDC must receive the same window handle that was given to GetDC. ImpGetInfoClicWindow
    /// passes null to both to work with the screen's device context.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ReleaseDC(HWND__* p0, HDC__* p1);
    /// <summary>
    /// Returns the capability numbered p1 for device context p0, as an int.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetDeviceCaps(HDC__* p0, int p1);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HDC__* GetDC(HWND__* p0);
    /// <summary>
    /// Moves, resizes or reorders window p0 relative to the insert-after window p1. The bits in p6
    /// choose which of these happen.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetWindowPos(HWND__* p0, HWND__* p1, int p2, int p3, int p4, int p5, uint p6);
    /// <summary>
    /// Returns nonzero when window p0 carries the visible style.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IsWindowVisible(HWND__* p0);
    /// <summary>
    /// Applies show command p1 to window p0 and returns whether the window was visible before the
    /// call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ShowWindow(HWND__* p0, int p1);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AdColorTheme* bzc(AdColorTheme* p0);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bzd(AdColorTheme* p0);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bze(sbyte* _Str);
    /// <summary>
    /// Formats cchText characters of lpchText inside lprc according to the format bits. The
    /// DrawText wrapper passes everything through unchanged.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DrawTextW(HDC__* hdc, char* lpchText, int cchText, tagRECT* lprc, uint format);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bzf(AdImpApplicationFrame* p0);
    /// <summary>
    /// bzg, bzh and bzi each take an output buffer, a pointer taken from a container, and the
    /// container, in the same shape as byt and byy. The Begin helpers below rely on the buffer they
    /// pass, not on the return value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.cz* bzg(std.cz* p0, std.dh* p1, std.di* p2);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.cy* bzh(std.cy* p0, AdVisualElementBase** p1, std._Container_base0* p2);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.dc* bzi(std.dc* p0, std.dj* p1, std.dk* p2);
    /// <summary>
    /// Returns the current user's default locale identifier.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern uint GetUserDefaultLCID();
    /// <summary>
    /// Returns a message number. Every caller that registers the same string receives that same
    /// number.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint RegisterWindowMessageW(char* p0);
    /// <summary>
    /// Path drawing works in stages. GdipCreatePath starts a path, the Add calls append rectangles
    /// and lines, and GdipFillPath and GdipDrawPath render it. GdipResetPath empties it for reuse,
    /// and GdipDeletePath frees it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipFillPath(Gdiplus.GpGraphics* p0, Gdiplus.GpBrush* p1, Gdiplus.GpPath* p2);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipDrawPath(Gdiplus.GpGraphics* p0, Gdiplus.GpPen* p1, Gdiplus.GpPath* p2);
    /// <summary>
    /// Draws a line between the integer points (p2, p3) and (p4, p5) with pen p1.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipDrawLineI(Gdiplus.GpGraphics* p0, Gdiplus.GpPen* p1, int p2, int p3, int p4, int p5);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipAddPathRectangleI(Gdiplus.GpPath* p0, int p1, int p2, int p3, int p4);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipAddPathLineI(Gdiplus.GpPath* p0, int p1, int p2, int p3, int p4);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipResetPath(Gdiplus.GpPath* p0);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipDeletePath(Gdiplus.GpPath* p0);
    /// <summary>
    /// Starts an empty path with fill mode p0 and returns it through p1.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipCreatePath(Gdiplus.FillMode p0, Gdiplus.GpPath** p1);
    /// <summary>
    /// Pens come from GdipCreatePen1 with an ARGB colour, a width and a unit, and are released with
    /// GdipDeletePen. DeletePen reads the native pointer out of a Gdiplus.Pen wrapper.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipDeletePen(Gdiplus.GpPen* p0);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipCreatePen1(uint p0, float p1, Gdiplus.Unit p2, Gdiplus.GpPen** p3);
    /// <summary>
    /// Creates a linear gradient over rectangle p0, from colour p1 to colour p2 at angle p3.
    /// Nonzero p4 makes the angle scale with the rectangle, and p5 sets the wrap mode.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipCreateLineBrushFromRectWithAngleI(Gdiplus.Rect* p0, uint p1, uint p2, float p3, int p4, Gdiplus.WrapMode p5, Gdiplus.GpLineGradient** p6);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.dz* bzj(std.dz* p0, std.ee* p1, std.ef* p2);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ek* bzk(std.ek* p0, std.ee* p1, std.ef* p2);
    /// <summary>
    /// Target of ReleaseContainer for the en-typed argument, which casts its argument before this
    /// call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bzl(std.ep* p0);
    /// <summary>
    /// Takes a UTF-16 string and a single 16-bit character marshalled as U2. The wcschr wrapper
    /// forwards to it unchanged.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* cjk(char* _String, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char _C);
    /// <summary>
    /// Outlines the integer rectangle at x p2, y p3, width p4 and height p5 with pen p1.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipDrawRectangleI(Gdiplus.GpGraphics* p0, Gdiplus.GpPen* p1, int p2, int p3, int p4, int p5);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bzm(AdImpQuickAccessToolbar* p0);
    /// <summary>
    /// Loads icon p1 from module p0. With a null module, the name must refer to a predefined system
    /// icon. The task dialog icon helpers return 0 when this returns null.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HICON__* LoadIconW(HINSTANCE__* p0, char* p1);
    /// <summary>
    /// Returns the handle of the already-loaded module named p0, or of the executable when p0 is
    /// null, without adding a reference.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HINSTANCE__* GetModuleHandleW(char* p0);
    /// <summary>
    /// Fills the version structure p0. Its size field has to be set before the call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetVersionExW(_OSVERSIONINFOW* p0);
    /// <summary>
    /// Copies at most p3 characters of p2 into the p1-character buffer p0. It terminates the
    /// destination on success and returns zero in that case.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int wcsncpy_s(char* p0, ulong p1, char* p2, ulong p3);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* bzn(ulong p0);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HWND__* GetParent(HWND__* p0);
    /// <summary>
    /// Reads a 32-bit window value at index p1, unlike the pointer-sized GetWindowLongPtrW.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetWindowLongW(HWND__* p0, int p1);
    /// <summary>
    /// Loads module p0 and adds a reference to it. Each successful call needs a matching release
    /// for the module to unload.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HINSTANCE__* LoadLibraryW(char* p0);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void byw(void* p0);
    /// <summary>
    /// Fills p0 with the cursor position in screen coordinates.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetCursorPos(tagPOINT* p0);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.z* bzo(std.z* p0, HINSTANCE__* p1, int p2, int p3);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int tolower(int p0);
    /// <summary>
    /// Converts the screen point p1 to window p0's client coordinates, in place.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ScreenToClient(HWND__* p0, tagPOINT* p1);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IsWindowEnabled(HWND__* p0);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IsWindow(HWND__* p0);
    /// <summary>
    /// WindowFromPoint, PtInRect and ChildWindowFromPointEx take tagPOINT by value, matching their
    /// native signatures. ScreenToClient and GetCursorPos take a pointer that they update or fill.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HWND__* WindowFromPoint(tagPOINT p0);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int PtInRect(tagRECT* p0, tagPOINT p1);
    /// <summary>
    /// p1 is relative to p0's client area, and the bits in p2 choose which child windows are
    /// skipped.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HWND__* ChildWindowFromPointEx(HWND__* p0, tagPOINT p1, uint p2);
    /// <summary>
    /// Fills p1 with window p0's bounds in screen coordinates.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetWindowRect(HWND__* p0, tagRECT* p1);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.fx* bzp(std.fx* p0, std.gb* p1, std.gc* p2);
    /// <summary>
    /// Reads the pixel at x p1, y p2 of bitmap p0 into p3 as a 32-bit ARGB value.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipBitmapGetPixel(Gdiplus.GpBitmap* p0, int p1, int p2, uint* p3);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipDeleteFont(Gdiplus.GpFont* p0);
    /// <summary>
    /// Builds a font from family p0 with size p1, style bits p2 and unit p3, returned through p4.
    /// The font and its family are separate objects with separate delete calls, used by DeleteFont
    /// and DeleteFontFamily.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipCreateFont(Gdiplus.GpFontFamily* p0, float p1, int p2, Gdiplus.Unit p3, Gdiplus.GpFont** p4);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipDeleteFontFamily(Gdiplus.GpFontFamily* p0);
    /// <summary>
    /// Looks up a family by the UTF-16 name p0 in collection p1. A null collection searches the
    /// installed system fonts.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipCreateFontFamilyFromName(char* p0, Gdiplus.GpFontCollection* p1, Gdiplus.GpFontFamily** p2);
    /// <summary>
    /// GdipSaveGraphics writes a state token into p1. Passing that token to GdipRestoreGraphics
    /// returns the graphics object to the saved state.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipRestoreGraphics(Gdiplus.GpGraphics* p0, uint p1);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipSaveGraphics(Gdiplus.GpGraphics* p0, uint* p1);
    /// <summary>
    /// Draws p2 characters of p1 in font p3 inside the layout rectangle p4, using format p5 and
    /// brush p6.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipDrawString(Gdiplus.GpGraphics* p0, char* p1, int p2, Gdiplus.GpFont* p3, Gdiplus.RectF* p4, Gdiplus.GpStringFormat* p5, Gdiplus.GpBrush* p6);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipSetStringFormatLineAlign(Gdiplus.GpStringFormat* p0, Gdiplus.StringAlignment p1);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipSetStringFormatAlign(Gdiplus.GpStringFormat* p0, Gdiplus.StringAlignment p1);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipDeleteStringFormat(Gdiplus.GpStringFormat* p0);
    /// <summary>
    /// Creates a string format with flag bits p0 and language p1. The two setters above set the
    /// line (vertical) and horizontal alignment, and GdipDeleteStringFormat releases it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipCreateStringFormat(int p0, ushort p1, Gdiplus.GpStringFormat** p2);
    /// <summary>
    /// Creates a texture brush from the sub-rectangle p2..p5 of image p0, drawn through image
    /// attributes p1.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipCreateTextureIAI(Gdiplus.GpImage* p0, Gdiplus.GpImageAttributes* p1, int p2, int p3, int p4, int p5, Gdiplus.GpTexture** p6);
    /// <summary>
    /// Sets wrap mode p1 for the attributes, with border colour p2 and clamp flag p3.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipSetImageAttributesWrapMode(Gdiplus.GpImageAttributes* p0, Gdiplus.WrapMode p1, uint p2, int p3);
    /// <summary>
    /// Installs p3 colour pairs from the ColorMap array p4 for adjustment type p1. Each old colour
    /// is drawn as its new one.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipSetImageAttributesRemapTable(Gdiplus.GpImageAttributes* p0, Gdiplus.ColorAdjustType p1, int p2, uint p3, Gdiplus.ColorMap* p4);
    /// <summary>
    /// When p2 is nonzero, marks colours between p3 and p4 as transparent for adjustment type p1.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipSetImageAttributesColorKeys(Gdiplus.GpImageAttributes* p0, Gdiplus.ColorAdjustType p1, int p2, uint p3, uint p4);
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipDisposeImageAttributes(Gdiplus.GpImageAttributes* p0);
    /// <summary>
    /// Creates an empty image attributes object through p0. GdipDisposeImageAttributes and
    /// DisposeImageAttributes release it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Gdiplus.Status GdipCreateImageAttributes(Gdiplus.GpImageAttributes** p0);
    /// <summary>
    /// Sends a null-terminated UTF-16 string to an attached debugger.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void OutputDebugStringW(char* p0);
    /// <summary>
    /// Compares two strings under locale p0 and flags p1. A length of -1 means the string is
    /// null-terminated. It returns 1, 2 or 3 for less, equal or greater, and 0 on failure.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CompareStringW(uint p0, uint p1, char* p2, int p3, char* p4, int p5);
    /// <summary>
    /// Copies window p0's class name into p1, writing at most p2 characters including the
    /// terminator.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetClassNameW(HWND__* p0, char* p1, int p2);
    /// <summary>
    /// Returns the help context identifier attached to window p0, or 0 when none is set.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetWindowContextHelpId(HWND__* p0);
    /// <summary>
    /// bzq and bzs are used by OnWebServicesRuntimeChanged. bzs is queried first, and bzq is
    /// applied to the shared wrapper when bzs returns null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bzq(WebServicesWrapper* p0);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bzr(WebServicesWrapper* p0);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Autodesk.WebServicesUI.IWebServicesRuntime* bzs();
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bzt(WebServicesWrapper* p0, char* p1, int p2);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.z* bzu(WebServicesWrapper* p0, std.z* p1);
    /// <summary>
    /// Writes the path of module p0, or of the executable when p0 is null, into p1. The path is
    /// truncated to p2 characters.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);
    /// <summary>
    /// Returns 0 when path p0 exists and allows access mode p1, and -1 otherwise.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _waccess(char* p0, int p1);
    /// <summary>
    /// The bool parameter marshals as a single byte (U1), so the native side sees 0 or 1 in one
    /// byte.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.z* bzv(std.z* p0, char* p1, char* p2, char* p3, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p4);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.z* bzw(AdImpApplicationFrame* p0, std.z* p1);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.z* bzx(AdImpApplicationFrame* p0, std.z* p1);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HWND__* bzy(AdImpApplicationFrame* p0);
    /// <summary>
    /// bzz's return is also marshalled as one byte, so the native 0 or 1 becomes false or true.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool bzz(AdImpApplicationFrame* p0);
    /// <summary>
    /// Suspends the calling thread for p0 milliseconds.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("045_part", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    /// <summary>
    /// GdiplusFree and GdiplusAlloc below are thin pass-throughs. A block from one must go back
    /// through the other, never through delete.
    /// </summary>
    internal static unsafe void GdiplusFree(void* in_pVoid) => GdipFree(in_pVoid);
    internal static unsafe void* GdiplusAlloc(ulong in_size) => GdipAlloc(in_size);
    /// <summary>
    /// Writes argb into the first 4 bytes of c and returns c so construction can be chained. For
    /// 0xFF336699 the int written is -13408615, which is the same 32 bits read as signed.
    /// </summary>
    internal static unsafe Gdiplus.Color* InitColor(Gdiplus.Color* c, uint argb)
    {
        // In an unchecked context this cast keeps all 32 bits. Values with the top bit set, which
        // means any alpha of 128 or more, become negative ints while the stored colour stays the
        // same.
        int mh = (int)argb;
        *(int*)c = mh;

        return c;
    }

    /// <summary>
    /// Reads the native pointer from the first 8 bytes of the Graphics wrapper and deletes it,
    /// ignoring the returned Status. The pointer stored in the wrapper is left as it was.
    /// </summary>
    internal static unsafe void DeleteGraphics(Gdiplus.Graphics* c) => GdipDeleteGraphics(*(Gdiplus.GpGraphics**)c);
    /// <summary>
    /// Empty. The construct, copy and assign helpers below likewise leave the object's memory
    /// untouched, so these steps touch no bytes of it.
    /// </summary>
    internal static unsafe void DestroyFrameReactor(AdApplicationFrameReactor* c)
    {
    }

    /// <summary>
    /// Default construction returns c without writing to it.
    /// </summary>
    internal static unsafe AdApplicationFrameReactor* ConstructFrameReactor(AdApplicationFrameReactor* c) => c;
    /// <summary>
    /// Copy construction ignores other and returns c unchanged, so no bytes are copied from the
    /// source.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe AdApplicationFrameReactor* ConstructFrameReactor(AdApplicationFrameReactor* c, AdApplicationFrameReactor* other) => c;
    /// <summary>
    /// Assignment is also a no-op that returns c for chaining.
    /// </summary>
    internal static unsafe AdApplicationFrameReactor* AssignFrameReactor(AdApplicationFrameReactor* c, AdApplicationFrameReactor* other) => c;
    /// <summary>
    /// The first 8 bytes at c hold a node address, and the stored value sits 16 bytes into that
    /// node. A node at 0x1000 yields 0x1010. A zero address would yield 0x10, which must not be
    /// dereferenced.
    /// </summary>
    internal static unsafe AdApplicationFrameReactor** ReactorListNodeValue(std.q* c) => (AdApplicationFrameReactor**)(*(byte**)c + 16);
    /// <summary>
    /// Two positions differ exactly when the 8-byte addresses at their starts differ. Later bytes
    /// play no part, so positions taken from different containers compare equal when their node
    /// addresses match.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ReactorListIteratorNotEqual(std.s* c, std.s* _Right)
    {
        System.UInt64 leftNode = *(System.UInt64*)c;
        System.UInt64 rightNode = *(System.UInt64*)_Right;
        // The ternary turns the comparison into true or false and the outer ! inverts it. The net
        // effect is leftNode != rightNode.
        return !(leftNode == rightNode ? true : false);
    }

    /// <summary>
    /// Zeroes the node address. The result matches no real node and compares equal only to other
    /// zeroed positions.
    /// </summary>
    internal static unsafe std.u* InitReactorListIterator(std.u* c)
    {
        *(System.UInt64*)c = 0ul;
        return c;
    }

    /// <summary>
    /// Reads the first 8 bytes of c as a node pointer and lets byt fill e with it. e is returned so
    /// callers can use the result in place; byt's own return value is dropped.
    /// </summary>
    internal static unsafe std.q* ReactorListBegin(std.v* c, std.q* e)
    {
        System.UInt64 mh = *(System.UInt64*)c;
        byt(e, (std.aa*)mh, (std.ab*)c);
        return e;
    }

    /// <summary>
    /// Stores _Pnode in the first 8 bytes and ignores _Plist, so nothing records which container
    /// the position came from.
    /// </summary>
    internal static unsafe std.u* InitReactorListIterator(std.u* c, std.aa* _Pnode, std.ab* _Plist)
    {
        *(System.UInt64*)c = (System.UInt64)_Pnode;
        return c;
    }

    /// <summary>
    /// Returns the fixed limit 9223372036854775806 whatever c holds. AllocateWChars below rejects
    /// only counts above 9223372036854775807, one more than this limit.
    /// </summary>
    internal static unsafe ulong WStringMaxSize(std.z* c) => 9223372036854775806ul;
    internal static unsafe char* AllocateWChars(std.bb* c, ulong _Count)
    {
        // Doubling any count above 2^63-1 would overflow the 64-bit byte count, so such counts
        // call ark before the multiplication.
        if (_Count > 9223372036854775807ul)
        {
            ark();
        }

        ulong byteCount = _Count * 2ul;
        void* @_Ptr;
        // The 4096-byte boundary is inclusive: exactly 4096 bytes takes the arc path, and 4094
        // bytes does not.
        if (byteCount >= 4096ul)
        {
            @_Ptr = arc(byteCount);
        }
        else if (byteCount != 0ul)
        {
            @_Ptr = @new(byteCount);
        }
        else
        {
            // A zero count yields null, so callers must accept a null result paired with a zero
            // length.
            @_Ptr = null;
        }

        return (char*)@_Ptr;
    }

    /// <summary>
    /// Pass-through to GetObjectW with the same argument order.
    /// </summary>
    internal static unsafe int GetObject(void* h, int c, void* pv) => GetObjectW(h, c, pv);
    /// <summary>
    /// This and the next two methods are empty, so no teardown runs here for these objects.
    /// </summary>
    internal static unsafe void DestroyStringBuffer(std.ba._Bxty* c)
    {
    }

    internal static unsafe void DestroyStringValue(std.bc* c)
    {
    }

    internal static unsafe void DestroyTooltipTimer(AdApplicationButtonTooltipTimer* c)
    {
    }

    /// <summary>
    /// Pass-through to SendMessageW; the 64-bit wParam and lParam travel unchanged.
    /// </summary>
    internal static unsafe long SendMessage(HWND__* hWnd, uint Msg, ulong wParam, long lParam) => SendMessageW(hWnd, Msg, wParam, lParam);
    /// <summary>
    /// Same layout as the reactor list, except the value sits 32 bytes into the node. A node at
    /// 0x2000 yields 0x2020.
    /// </summary>
    internal static unsafe std.bp* WindowMapNodeValue(std.bn* c) => (std.bp*)(*(byte**)c + 32);
    /// <summary>
    /// Compares only the 8-byte node addresses stored at the start of each position.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool WindowMapIteratorNotEqual(std.bo* c, std.bo* _Right)
    {
        System.UInt64 leftNode = *(System.UInt64*)c;
        System.UInt64 rightNode = *(System.UInt64*)_Right;
        return !(leftNode == rightNode ? true : false);
    }

    /// <summary>
    /// The exact complement of WindowMapIteratorNotEqual, over the same 8 bytes.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool WindowMapIteratorEqual(std.bo* c, std.bo* _Right)
    {
        System.UInt64 leftNode = *(System.UInt64*)c;
        System.UInt64 rightNode = *(System.UInt64*)_Right;
        return leftNode == rightNode ? true : false;
    }

    /// <summary>
    /// Zeroes the node address, so the position refers to no node.
    /// </summary>
    internal static unsafe std.bk* InitWindowMapIterator(std.bk* c)
    {
        *(System.UInt64*)c = 0ul;
        return c;
    }

    /// <summary>
    /// ask is called with c and the key, and the node pointer it returns goes with c to byy, which
    /// fills e. e is returned so the caller can compare it against an end position.
    /// </summary>
    internal static unsafe std.bn* WindowMapFind(std.bq* c, std.bn* e, HWND__** _Keyval)
    {
        std.bs* mi = (std.bs*)c;
        byy(e, ask(c, _Keyval), mi);
        return e;
    }

    /// <summary>
    /// Reads c's first 8 bytes as the starting node pointer and hands it, with c, to byy to fill e.
    /// </summary>
    internal static unsafe std.bn* WindowMapBegin(std.bq* c, std.bn* e)
    {
        std.br* mh = *(std.br**)c;
        std.bs* mi = (std.bs*)c;
        byy(e, mh, mi);
        return e;
    }

    /// <summary>
    /// Passes c to asl twice under two pointer types; all the teardown happens in asl.
    /// </summary>
    internal static unsafe void DestroyWindowMap(std.bq* c) => asl((std.bs*)c, (std.bt*)c);
    /// <summary>
    /// Stores _Pnode and drops _Plist, as the reactor overload does.
    /// </summary>
    internal static unsafe std.bk* InitWindowMapIterator(std.bk* c, std.br* _Pnode, std.bs* _Plist)
    {
        *(System.UInt64*)c = (System.UInt64)_Pnode;
        return c;
    }

    internal static unsafe std.br* AllocateWindowMapNodes(std.bt* c, ulong _Count)
    {
        if (_Count > 384307168202282325ul)
        {
            ark();
        }

        ulong byteCount = _Count * 48ul;
        void* @_Ptr;
        if (byteCount >= 4096ul)
        {
            @_Ptr = arc(byteCount);
        }
        else if (byteCount != 0ul)
        {
            @_Ptr = @new(byteCount);
        }
        else
        {
            @_Ptr = null;
        }

        return (std.br*)@_Ptr;
    }

    /// <summary>
    /// Casts c and hands it to bza.
    /// </summary>
    internal static unsafe void ReleaseContainer(std.ca* c) => bza((std.cc*)c);
    /// <summary>
    /// Builds the frame host lazily and does nothing when ok is already set. Otherwise it fills an
    /// 8-byte outer block with the address of a 64-byte inner object built by auv from hParent,
    /// then stores the outer block in ok. Each allocation sits inside try/finally, so if
    /// construction throws, its block is freed and the exception continues to the caller.
    /// </summary>
    internal static unsafe void CreateApplicationFrameHost(HWND__* hParent)
    {
        if (ok == null)
        {
            // When @new returns null here, inner construction is skipped and ok is later set to
            // null, so the next call tries again.
            AdApplicationFrameHost* adApplicationFrameHost = (AdApplicationFrameHost*)@new((ulong)8ul);
            // Set only once construction has finished; the finally block reads it to free the
            // outer block when an exception left it unset.
            bool hostConstructed = false;
            try
            {
                if (adApplicationFrameHost != null)
                {
                    // The inner object is 64 bytes, and DestroyApplicationFrameHost frees it with
                    // the same size.
                    AdApplicationFrameHostImp* adApplicationFrameHostImp = (AdApplicationFrameHostImp*)@new((ulong)64ul);
                    bool impConstructed = false;
                    AdApplicationFrameHostImp* mh;
                    try
                    {
                        // A null inner allocation stores null in the outer block instead of
                        // constructing anything.
                        mh = adApplicationFrameHostImp != null ? auv(adApplicationFrameHostImp, hParent) : null;
                        impConstructed = true;
                    }
                    finally
                    {
                        // impConstructed is false here only when auv threw. In that case the raw
                        // 64 bytes are freed, and the exception moves on to the outer finally,
                        // which frees the outer block too.
                        if (!impConstructed)
                        {
                            delete((void*)adApplicationFrameHostImp, 64ul);
                        }
                    }

                    *(System.UInt64*)adApplicationFrameHost = (System.UInt64)mh;
                }

                // Reached whether or not the outer allocation was null.
                hostConstructed = true;
            }
            finally
            {
                if (!hostConstructed)
                {
                    delete((void*)adApplicationFrameHost, 8ul);
                }
            }

            // Assigned only after both objects are complete, so an exception leaves ok null.
            ok = adApplicationFrameHost;
        }
    }

    /// <summary>
    /// Returns ok as it stands: null before CreateApplicationFrameHost runs or after
    /// DestroyApplicationFrameHost.
    /// </summary>
    internal static unsafe AdApplicationFrameHost* GetApplicationFrameHost() => ok;
    /// <summary>
    /// Tears down the inner object through auy, frees its 64 bytes, zeroes the slot in c and clears
    /// ok. The 8 bytes at c are not freed here, and ok is cleared even when c is some other host.
    /// </summary>
    internal static unsafe void DestroyApplicationFrameHost(AdApplicationFrameHost* c)
    {
        AdApplicationFrameHostImp* @_Ptr = *(AdApplicationFrameHostImp**)c;
        if (@_Ptr != null)
        {
            // auy runs before delete so that it still works on a live object.
            auy(@_Ptr);
            delete((void*)@_Ptr, 64ul);
        }

        *(System.UInt64*)c = 0ul;
        ok = null;
    }

    internal static unsafe void ShowQuickAccessToolBar(AdApplicationFrameHost* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShow)
    {
        // Reads the inner pointer from the host's first 8 bytes and forwards to avg. The host must
        // still hold a live inner object.
        AdApplicationFrameHostImp* mh = *(AdApplicationFrameHostImp**)c;
        avg(mh, bShow);
    }

    /// <summary>
    /// Each wrapper from here down to HideClicUI reads the inner pointer from the first 8 bytes of
    /// c and forwards, so c must be a readable, non-null host.
    /// </summary>
    internal static unsafe HWND__* GetHostWindow(AdApplicationFrameHost* c) => aux(*(AdApplicationFrameHostImp**)c);
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HostSetInclude(AdApplicationFrameHost* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bInclude) => avh(*(AdApplicationFrameHostImp**)c, bInclude);
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HostGetSize(AdApplicationFrameHost* c, double* dWidth, double* dHeight) => avk(*(AdApplicationFrameHostImp**)c, dWidth, dHeight);
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HostSetWidth(AdApplicationFrameHost* c, int nWidth) => avi(*(AdApplicationFrameHostImp**)c, nWidth);
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HostSetPosition(AdApplicationFrameHost* c, tagPOINT* position, tagSIZE* size) => avj(*(AdApplicationFrameHostImp**)c, position, size);
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HostRefresh(AdApplicationFrameHost* c) => avl(*(AdApplicationFrameHostImp**)c);
    internal static unsafe void SetApplicationFrameService(AdApplicationFrameHost* c, IAdApplicationFrameService* pAppFrameService) => avm(*(AdApplicationFrameHostImp**)c, pAppFrameService);
    internal static unsafe IAdApplicationFrameService* GetApplicationFrameService(AdApplicationFrameHost* c) => avn(*(AdApplicationFrameHostImp**)c);
    internal static unsafe void SetOffsetTabs(AdApplicationFrameHost* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bOffset) => avo(*(AdApplicationFrameHostImp**)c, bOffset);
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetOffsetTabs(AdApplicationFrameHost* c) => avp(*(AdApplicationFrameHostImp**)c);
    internal static unsafe void SetHostVisible(AdApplicationFrameHost* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bIsVisible) => avq(*(AdApplicationFrameHostImp**)c, bIsVisible);
    /// <summary>
    /// ImpSetQuickAccessToolBarGradient and the other Imp targets defined below never read the
    /// inner pointer; they act on ComponentManager directly. So these wrappers only need c itself
    /// to be readable.
    /// </summary>
    internal static unsafe void SetQuickAccessToolBarGradient(AdApplicationFrameHost* c, uint topColor, uint bottomColor) => ImpSetQuickAccessToolBarGradient(*(AdApplicationFrameHostImp**)c, topColor, bottomColor);
    internal static unsafe void SetInfoCenterGradient(AdApplicationFrameHost* c, uint topColor, uint bottomColor) => ImpSetInfoCenterGradient(*(AdApplicationFrameHostImp**)c, topColor, bottomColor);
    internal static unsafe HWND__* GetInfoCenterWindow(AdApplicationFrameHost* c) => ImpGetInfoCenterWindow(*(AdApplicationFrameHostImp**)c);
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetInfoCenterSize(AdApplicationFrameHost* c, double* dWidth, double* dHeight) => avu(*(AdApplicationFrameHostImp**)c, dWidth, dHeight);
    internal static unsafe void SetTrackInfoCenter(AdApplicationFrameHost* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bTrack) => avv(*(AdApplicationFrameHostImp**)c, bTrack);
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetInfoCenterMaxWidth(AdApplicationFrameHost* c, double* width) => ImpGetInfoCenterMaxWidth(*(AdApplicationFrameHostImp**)c, width);
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetInfoCenterMinWidth(AdApplicationFrameHost* c, double* width) => ImpGetInfoCenterMinWidth(*(AdApplicationFrameHostImp**)c, width);
    internal static unsafe void ExpandInfoCenter(AdApplicationFrameHost* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bExpand) => avy(*(AdApplicationFrameHostImp**)c, bExpand);
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsInfoCenterExpanded(AdApplicationFrameHost* c, bool* bExpanded) => ImpIsInfoCenterExpanded(*(AdApplicationFrameHostImp**)c, bExpanded);
    internal static unsafe void SetApplicationButtonVisible(AdApplicationFrameHost* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bVisible) => ImpSetApplicationButtonVisible(*(AdApplicationFrameHostImp**)c, bVisible);
    internal static unsafe void SetApplicationButtonEnabled(AdApplicationFrameHost* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bEnabled) => ImpSetApplicationButtonEnabled(*(AdApplicationFrameHostImp**)c, bEnabled);
    internal static unsafe void SetApplicationFrameEnabled(AdApplicationFrameHost* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bEnabled) => ImpSetApplicationFrameEnabled(*(AdApplicationFrameHostImp**)c, bEnabled);
    internal static unsafe void SetVistaCompositionEnabled(AdApplicationFrameHost* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bEnabled) => ImpSetVistaCompositionEnabled(*(AdApplicationFrameHostImp**)c, bEnabled);
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HostQueryState(AdApplicationFrameHost* c) => awe(*(AdApplicationFrameHostImp**)c);
    internal static unsafe void SetHostElementVisible(AdApplicationFrameHost* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bVisible) => awf(*(AdApplicationFrameHostImp**)c, bVisible);
    internal static unsafe void SetApplicationActive(AdApplicationFrameHost* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bActive) => ImpSetApplicationActive(*(AdApplicationFrameHostImp**)c, bActive);
    internal static unsafe void SetNCActive(AdApplicationFrameHost* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bActive) => ImpSetNCActive(*(AdApplicationFrameHostImp**)c, bActive);
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ProcessHelp(AdApplicationFrameHost* c) => ImpProcessHelp(*(AdApplicationFrameHostImp**)c);
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsTextEntryInProgress(AdApplicationFrameHost* c) => ImpIsTextEntryInProgress(*(AdApplicationFrameHostImp**)c);
    internal static unsafe HWND__* GetInfoClicWindow(AdApplicationFrameHost* c, int width, int height) => ImpGetInfoClicWindow(*(AdApplicationFrameHostImp**)c, width, height);
    internal static unsafe void ShowClicUI(AdApplicationFrameHost* c) => ImpShowClicUI(*(AdApplicationFrameHostImp**)c);
    internal static unsafe void HideClicUI(AdApplicationFrameHost* c) => ImpHideClicUI(*(AdApplicationFrameHostImp**)c);
    /// <summary>
    /// Rebuilds the GCHandle from the 64-bit value at c, frees it and zeroes the slot. Converting a
    /// zero slot throws InvalidOperationException, so a second RootFree on the same slot fails at
    /// once instead of freeing twice.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(cd* c)
    {
        System.IntPtr h;
        // The slot holds the handle as a raw Int64, and the casts back through IntPtr restore the
        // GCHandle without allocating.
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// Returns the inner pointer from the host's first 8 bytes, which is null after
    /// DestroyApplicationFrameHost.
    /// </summary>
    internal static unsafe AdApplicationFrameHostImp* GetHostImp(AdApplicationFrameHost* pHost) => *(AdApplicationFrameHostImp**)pHost;
    /// <summary>
    /// Every collection change, whatever its action or contents, triggers auz.
    /// </summary>
    internal static void OnRibbonCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) => auz();
    /// <summary>
    /// Keeps item subscriptions in step with the collection: removed RibbonItems lose the
    /// OnItemPropertyChanged handler and added ones gain it. Entries that are not a RibbonItem are
    /// skipped. A Reset change carries no OldItems, so nothing is detached in that case.
    /// </summary>
    internal static void OnItemsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        if (e != null)
        {
            if (e.OldItems != null)
            {
                for (int oldIndex = 0; oldIndex < e.OldItems.Count; oldIndex = oldIndex + 1)
                {
                    Autodesk.Windows.RibbonItem ribbonItem = e.OldItems[oldIndex] as Autodesk.Windows.RibbonItem;
                    if (ribbonItem != null)
                    {
                        // Removing with a fresh delegate works because delegates to the same
                        // static method compare equal.
                        ribbonItem.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(OnItemPropertyChanged);
                    }
                }
            }

            if (e.NewItems != null)
            {
                for (int newIndex = 0; newIndex < e.NewItems.Count; newIndex = newIndex + 1)
                {
                    Autodesk.Windows.RibbonItem ribbonItem;
                    ribbonItem = e.NewItems[newIndex] as Autodesk.Windows.RibbonItem;
                    if (ribbonItem != null)
                    {
                        // An item that is added twice without being removed in between gets the
                        // handler twice, so each of its visibility changes runs auz twice.
                        ribbonItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnItemPropertyChanged);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only a change whose PropertyName is exactly IsVisible (an ordinal, case-sensitive match)
    /// triggers auz. Other names and null args are ignored.
    /// </summary>
    internal static void OnItemPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
    {
        if (args != null && args.PropertyName == "IsVisible")
        {
            auz();
        }
    }

    /// <summary>
    /// Does nothing until a frame host exists. A Ribbon change copies the host's offset-tabs
    /// setting onto the current ribbon. A QuickAccessToolBarLocation change shows the host's
    /// toolbar only when it is placed above the ribbon and its source is visible, then calls auz.
    /// args itself must be non-null.
    /// </summary>
    internal static unsafe void OnComponentManagerPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
    {
        AdApplicationFrameHost* adApplicationFrameHost = GetApplicationFrameHost();
        if (adApplicationFrameHost != null)
        {
            if (args.PropertyName == "Ribbon" && Autodesk.Windows.ComponentManager.Ribbon != null)
            {
                // GetOffsetTabs reads the setting through the host's inner object, so the host
                // must still be live.
                Autodesk.Windows.ComponentManager.Ribbon.OffsetTabs = GetOffsetTabs(adApplicationFrameHost);
            }
            else if (args.PropertyName == "QuickAccessToolBarLocation")
            {
                Autodesk.Windows.ToolBars.QuickAccessToolBarSource toolBarSource = Autodesk.Windows.ComponentManager.QuickAccessToolBar;
                if (toolBarSource != null)
                {
                    // Both conditions must hold; any other location, or an invisible source, hides
                    // the toolbar.
                    bool flag = (Autodesk.Windows.ComponentManager.QuickAccessToolBarLocation == Autodesk.Windows.ToolBars.QuickAccessToolBarLocation.AboveRibbon && ((Autodesk.Windows.ToolBars.ToolBarSource)toolBarSource).IsVisible) ? true : false;
                    ShowQuickAccessToolBar(adApplicationFrameHost, flag);
                    // auz runs only on this branch; the Ribbon branch does not call it.
                    auz();
                }
            }
        }
    }

    /// <summary>
    /// Unpacks each colour with red in the low byte, green in the next and blue in the third,
    /// ignoring the top byte and forcing alpha to 255. For 0x00336699 the result is R 0x99, G 0x66,
    /// B 0x33. c is not read.
    /// </summary>
    internal static unsafe void ImpSetQuickAccessToolBarGradient(AdApplicationFrameHostImp* c, uint topColor, uint bottomColor)
    {
        // Casting to ushort before the shift keeps only bits 8 to 15 for green, and the byte cast
        // on the last term drops everything above bit 23.
        System.Windows.Media.Color color = System.Windows.Media.Color.FromArgb((byte)255, (byte)topColor, (byte)((ushort)topColor >> 8), (byte)(topColor >> 16));
        System.Windows.Media.Color color1 = System.Windows.Media.Color.FromArgb((byte)255, (byte)bottomColor, (byte)((ushort)bottomColor >> 8), (byte)(bottomColor >> 16));
        Autodesk.Windows.ComponentManager.SetQuickAccessToolBarGradientBrush(color, color1);
    }

    /// <summary>
    /// Same unpacking as the quick access gradient, applied to the info center brush; c is not
    /// read.
    /// </summary>
    internal static unsafe void ImpSetInfoCenterGradient(AdApplicationFrameHostImp* c, uint topColor, uint bottomColor)
    {
        System.Windows.Media.Color color = System.Windows.Media.Color.FromArgb((byte)255, (byte)topColor, (byte)((ushort)topColor >> 8), (byte)(topColor >> 16));
        System.Windows.Media.Color color1 = System.Windows.Media.Color.FromArgb((byte)255, (byte)bottomColor, (byte)((ushort)bottomColor >> 8), (byte)(bottomColor >> 16));
        Autodesk.Windows.ComponentManager.SetInfoCenterGradientBrush(color, color1);
    }

    /// <summary>
    /// Returns null while ComponentManager has no InfoCenterToolBarHost; otherwise returns that
    /// host's native handle as a window pointer.
    /// </summary>
    internal static unsafe HWND__* ImpGetInfoCenterWindow(AdApplicationFrameHostImp* c)
    {
        if (Autodesk.Windows.ComponentManager.InfoCenterToolBarHost == null)
        {
            return null;
        }

        System.IntPtr handle = Autodesk.Windows.ComponentManager.InfoCenterToolBarHost.Handle;
        return (HWND__*)handle.ToPointer();
    }

    /// <summary>
    /// Writes 0 before looking, so the caller reads a defined value even when false comes back
    /// because no InfoCenterToolBar exists. On success it returns the control's MaxWidth, which is
    /// positive infinity if it was never set.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ImpGetInfoCenterMaxWidth(AdApplicationFrameHostImp* c, double* width)
    {
        *width = 0.0;
        Autodesk.Private.Windows.ToolBars.ToolBarControl toolBarControl = Autodesk.Windows.ComponentManager.InfoCenterToolBar;
        if (toolBarControl != null)
        {
            *width = ((System.Windows.FrameworkElement)toolBarControl).MaxWidth;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Same pattern as the maximum, but reads MinWidth, whose WPF default is 0.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ImpGetInfoCenterMinWidth(AdApplicationFrameHostImp* c, double* width)
    {
        *width = 0.0;
        Autodesk.Private.Windows.ToolBars.ToolBarControl toolBarControl = Autodesk.Windows.ComponentManager.InfoCenterToolBar;
        if (toolBarControl != null)
        {
            *width = ((System.Windows.FrameworkElement)toolBarControl).MinWidth;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Reports the IsEnabled state of the last item in the info center toolbar's source. It returns
    /// false and leaves *bExpanded untouched when there is no toolbar or no source. An empty Items
    /// collection makes the index -1, which Collection&lt;T&gt; rejects with
    /// ArgumentOutOfRangeException.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ImpIsInfoCenterExpanded(AdApplicationFrameHostImp* c, bool* bExpanded)
    {
        Autodesk.Windows.ToolBars.ToolBarSource source;
        source = Autodesk.Windows.ComponentManager.InfoCenterToolBar?.Source;
        if (source == null)
        {
            return false;
        }

        // The explicit cast needs Items to be a Collection<RibbonItem> or a type derived from it;
        // otherwise it throws InvalidCastException.
        System.Collections.ObjectModel.Collection<Autodesk.Windows.RibbonItem> items = (System.Collections.ObjectModel.Collection<Autodesk.Windows.RibbonItem>)source.Items;
        Autodesk.Windows.RibbonItem ribbonItem = items[items.Count - 1];
        *bExpanded = ribbonItem.IsEnabled;
        return true;
    }

    /// <summary>
    /// This setter and the five after it each write one static ComponentManager property and never
    /// read c.
    /// </summary>
    internal static unsafe void ImpSetApplicationButtonVisible(AdApplicationFrameHostImp* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bVisible) => Autodesk.Windows.ComponentManager.IsApplicationButtonVisible = bVisible;
    internal static unsafe void ImpSetApplicationButtonEnabled(AdApplicationFrameHostImp* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bEnabled) => Autodesk.Windows.ComponentManager.IsApplicationButtonEnabled = bEnabled;
    internal static unsafe void ImpSetApplicationFrameEnabled(AdApplicationFrameHostImp* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bEnabled) => Autodesk.Windows.ComponentManager.IsApplicationFrameEnabled = bEnabled;
    internal static unsafe void ImpSetVistaCompositionEnabled(AdApplicationFrameHostImp* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bEnabled) => Autodesk.Windows.ComponentManager.IsVistaCompositionEnabled = bEnabled;
    internal static unsafe void ImpSetApplicationActive(AdApplicationFrameHostImp* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bActive) => Autodesk.Windows.ComponentManager.IsApplicationActive = bActive;
    internal static unsafe void ImpSetNCActive(AdApplicationFrameHostImp* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bActive) => Autodesk.Windows.ComponentManager.IsNCActive = bActive;
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ImpProcessHelp(AdApplicationFrameHostImp* c) => Autodesk.Windows.ComponentManager.ProcessHelp();
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ImpIsTextEntryInProgress(AdApplicationFrameHostImp* c) => Autodesk.Windows.ComponentManager.Settings.KeyTipManager.IsTextEntryInProgress();
    /// <summary>
    /// Divides the requested width and height by a scale factor before asking ComponentManager for
    /// the window. The factor is GetDeviceCaps index 90 divided by 96: a value of 144 gives 1.5, so
    /// a 300 by 150 request becomes 200 by 100. The window's value at index -20 is then read and
    /// written back unchanged.
    /// </summary>
    internal static unsafe HWND__* ImpGetInfoClicWindow(AdApplicationFrameHostImp* c, int width, int height)
    {
        HWND__* uIntPtr;
        // GetDC with a null window returns the screen's device context, which is released right
        // after the one capability is read.
        HDC__* hdc = GetDC(null);
        float deviceCaps = GetDeviceCaps(hdc, 90) / 96f;
        ReleaseDC(null, hdc);
        // Each float size is widened to double before the division, so the division runs in double
        // precision.
        uIntPtr = (HWND__*)(void*)(System.IntPtr)Autodesk.Windows.ComponentManager.GetInfoClicHWnd((double)((float)width) / (double)deviceCaps, (double)((float)height) / (double)deviceCaps);
        System.Int64 mh = GetWindowLongPtrW(uIntPtr, -20);
        SetWindowLongPtrW(uIntPtr, -20, mh);
        return uIntPtr;
    }

    /// <summary>
    /// Show and hide both forward to ComponentManager and take nothing from c.
    /// </summary>
    internal static unsafe void ImpShowClicUI(AdApplicationFrameHostImp* c) => Autodesk.Windows.ComponentManager.ShowClicUI();
    internal static unsafe void ImpHideClicUI(AdApplicationFrameHostImp* c) => Autodesk.Windows.ComponentManager.HideClicUI();
    /// <summary>
    /// Each managed object reached from native memory is held by a GCHandle whose 64-bit value sits
    /// in the first 8 bytes of a slot. RootGet rebuilds the handle and casts its target. A null
    /// target returns null, and a target of another type throws InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Windows.Threading.DispatcherOperation RootGet(ce* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (System.Windows.Threading.DispatcherOperation)handle.Target;
    }

    /// <summary>
    /// Identical to RootGet for this slot type, step for step.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Windows.Threading.DispatcherOperation RootDeref(ce* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (System.Windows.Threading.DispatcherOperation)handle.Target;
    }

    /// <summary>
    /// Replaces the handle's target in place, without allocating or freeing a handle. The slot
    /// value stays the same, and the previous target can be collected unless something else
    /// references it.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ce* RootSet(ce* c, System.Windows.Threading.DispatcherOperation t)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot. After this, RootGet, RootSet and RootFree on the slot
    /// throw until RootInit runs again.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(ce* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// Allocates a normal handle with a null target and stores it, overwriting the slot without
    /// freeing what it held. The lifecycle for one slot is RootInit once, then RootSet and RootGet
    /// any number of times, then RootFree once.
    /// </summary>
    [System.Security.SecuritySafeCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ce* RootInit(ce* c)
    {
        *(System.Int64*)c = (System.Int64)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        return c;
    }

    /// <summary>
    /// The cf slot follows the same handle scheme with the target typed as InfoCenterEventHandler;
    /// any other stored type fails the cast.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe InfoCenterEventHandler RootGet(cf* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (InfoCenterEventHandler)handle.Target;
    }

    /// <summary>
    /// Same as RootGet for the cf slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe InfoCenterEventHandler RootDeref(cf* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (InfoCenterEventHandler)handle.Target;
    }

    /// <summary>
    /// Retargets the cf handle without touching the slot value.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe cf* RootSet(cf* c, InfoCenterEventHandler t)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// Frees the cf handle and zeroes the slot so later access fails instead of reaching a freed
    /// handle.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(cf* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// Starts a cf slot with a null-target handle; run it only on a slot that holds no live handle.
    /// </summary>
    [System.Security.SecuritySafeCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe cf* RootInit(cf* c)
    {
        *(System.Int64*)c = (System.Int64)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        return c;
    }

    /// <summary>
    /// The cg slot holds a QuickAccessToolBarTraySource; the cast throws if anything else was
    /// stored.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Windows.ToolBars.QuickAccessToolBarTraySource RootGet(cg* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Windows.ToolBars.QuickAccessToolBarTraySource)handle.Target;
    }

    /// <summary>
    /// Same as RootGet for the cg slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Windows.ToolBars.QuickAccessToolBarTraySource RootDeref(cg* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Windows.ToolBars.QuickAccessToolBarTraySource)handle.Target;
    }

    /// <summary>
    /// Retargets the cg handle in place.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe cg* RootSet(cg* c, Autodesk.Windows.ToolBars.QuickAccessToolBarTraySource t)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// Frees the cg handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(cg* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// Starts a cg slot with a null target, overwriting its previous value.
    /// </summary>
    [System.Security.SecuritySafeCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe cg* RootInit(cg* c)
    {
        *(System.Int64*)c = (System.Int64)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        return c;
    }

    /// <summary>
    /// The ch slot holds a QuickAccessToolBarSource under the same scheme.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Windows.ToolBars.QuickAccessToolBarSource RootGet(ch* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Windows.ToolBars.QuickAccessToolBarSource)handle.Target;
    }

    /// <summary>
    /// Same as RootGet for the ch slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Windows.ToolBars.QuickAccessToolBarSource RootDeref(ch* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Windows.ToolBars.QuickAccessToolBarSource)handle.Target;
    }

    /// <summary>
    /// Retargets the ch handle; passing null clears the target but keeps the handle allocated.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ch* RootSet(ch* c, Autodesk.Windows.ToolBars.QuickAccessToolBarSource t)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// Frees the ch handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(ch* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// Starts a ch slot with a null-target handle.
    /// </summary>
    [System.Security.SecuritySafeCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ch* RootInit(ch* c)
    {
        *(System.Int64*)c = (System.Int64)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        return c;
    }

    /// <summary>
    /// The ci slot holds a ToolBarHwndSource.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Private.Windows.ToolBars.ToolBarHwndSource RootGet(ci* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Private.Windows.ToolBars.ToolBarHwndSource)handle.Target;
    }

    /// <summary>
    /// Same as RootGet for the ci slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Private.Windows.ToolBars.ToolBarHwndSource RootDeref(ci* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Private.Windows.ToolBars.ToolBarHwndSource)handle.Target;
    }

    /// <summary>
    /// Retargets the ci handle in place.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ci* RootSet(ci* c, Autodesk.Private.Windows.ToolBars.ToolBarHwndSource t)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// Frees the ci handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(ci* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// Starts a ci slot with a null target.
    /// </summary>
    [System.Security.SecuritySafeCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ci* RootInit(ci* c)
    {
        *(System.Int64*)c = (System.Int64)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        return c;
    }

    /// <summary>
    /// The cj slot holds a ToolBarTrayControl.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Private.Windows.ToolBars.ToolBarTrayControl RootGet(cj* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Private.Windows.ToolBars.ToolBarTrayControl)handle.Target;
    }

    /// <summary>
    /// Same as RootGet for the cj slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Private.Windows.ToolBars.ToolBarTrayControl RootDeref(cj* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Private.Windows.ToolBars.ToolBarTrayControl)handle.Target;
    }

    /// <summary>
    /// Retargets the cj handle in place.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe cj* RootSet(cj* c, Autodesk.Private.Windows.ToolBars.ToolBarTrayControl t)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// Frees the cj handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(cj* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// Starts a cj slot with a null target.
    /// </summary>
    [System.Security.SecuritySafeCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe cj* RootInit(cj* c)
    {
        *(System.Int64*)c = (System.Int64)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        return c;
    }

    /// <summary>
    /// Builds the application menu once and returns it on every call. It is an 8-byte outer block
    /// whose first 8 bytes point at a 16-byte inner object made by ConstructApplicationMenuImp,
    /// with the same free-on-throw guards as the frame host. Once qa is set, later calls return it
    /// without allocating.
    /// </summary>
    internal static unsafe AdApplicationMenu* GetApplicationMenu()
    {
        if (qa == null)
        {
            AdApplicationMenu* adApplicationMenu = (AdApplicationMenu*)@new((ulong)8ul);
            bool menuConstructed = false;
            try
            {
                if (adApplicationMenu != null)
                {
                    // The inner object is 16 bytes, and DestroyApplicationMenu frees it with the
                    // same size.
                    AdApplicationMenuImp* adApplicationMenuImp = (AdApplicationMenuImp*)@new((ulong)16ul);
                    bool impConstructed = false;
                    AdApplicationMenuImp* mh;
                    try
                    {
                        // ConstructApplicationMenuImp subscribes to ComponentManager events. If it
                        // throws, impConstructed stays false and the 16 bytes are freed.
                        mh = adApplicationMenuImp != null ? ConstructApplicationMenuImp(adApplicationMenuImp) : null;
                        impConstructed = true;
                    }
                    finally
                    {
                        if (!impConstructed)
                        {
                            delete((void*)adApplicationMenuImp, 16ul);
                        }
                    }

                    *(System.UInt64*)adApplicationMenu = (System.UInt64)mh;
                }

                menuConstructed = true;
            }
            finally
            {
                if (!menuConstructed)
                {
                    delete((void*)adApplicationMenu, 8ul);
                }
            }

            // Assigned even when the outer allocation returned null, in which case the next call
            // tries again.
            qa = adApplicationMenu;
        }

        return qa;
    }

    /// <summary>
    /// Destroys the inner object, frees the outer 8 bytes and clears qa. When qa is already null it
    /// only clears qa, so repeated calls do no harm.
    /// </summary>
    internal static unsafe void ReleaseApplicationMenu()
    {
        AdApplicationMenu* adApplicationMenu = qa;
        if (qa != null)
        {
            DestroyApplicationMenu(qa);
            delete((void*)adApplicationMenu, 8ul);
        }

        qa = null;
    }

    /// <summary>
    /// If an inner object is present, tears it down and frees its 16 bytes, then zeroes the slot,
    /// so a second call finds null and does nothing. c itself is not freed.
    /// </summary>
    internal static unsafe void DestroyApplicationMenu(AdApplicationMenu* c)
    {
        AdApplicationMenuImp* @_Ptr = *(AdApplicationMenuImp**)c;
        if (@_Ptr != null)
        {
            DestroyApplicationMenuImp(@_Ptr);
            delete((void*)@_Ptr, 16ul);
        }

        *(System.UInt64*)c = 0ul;
    }

    /// <summary>
    /// This query and the next read the inner pointer from c first, although their Imp targets
    /// never use it.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsApplicationMenuButtonInRibbon(AdApplicationMenu* c) => ImpIsMenuButtonInRibbon(*(AdApplicationMenuImp**)c);
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsApplicationMenuOpen(AdApplicationMenu* c) => ImpIsMenuOpen(*(AdApplicationMenuImp**)c);
    internal static unsafe void ShowApplicationMenu(AdApplicationMenu* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShow) => ImpShowMenu(*(AdApplicationMenuImp**)c, bShow);
    /// <summary>
    /// Passes the position and size, together with the inner object, to aym.
    /// </summary>
    internal static unsafe void PlaceApplicationMenu(AdApplicationMenu* c, tagPOINT* pos, tagSIZE* size)
    {
        AdApplicationMenuImp* mh = *(AdApplicationMenuImp**)c;
        aym(mh, pos, size);
    }

    /// <summary>
    /// Zeroes the first 8 bytes, then subscribes aye to Opening, ayf to Closing and ayg to the key
    /// tip popup's Opened event. ComponentManager's ApplicationMenu and Settings must already
    /// exist. Otherwise a NullReferenceException reaches GetApplicationMenu, which then frees the
    /// block.
    /// </summary>
    internal static unsafe AdApplicationMenuImp* ConstructApplicationMenuImp(AdApplicationMenuImp* c)
    {
        AdApplicationMenuImp* mh = null;
        *(System.UInt64*)c = (System.UInt64)mh;
        Autodesk.Windows.ComponentManager.ApplicationMenu.Opening += new System.EventHandler<System.EventArgs>(aye);
        Autodesk.Windows.ComponentManager.ApplicationMenu.Closing += new System.EventHandler<System.EventArgs>(ayf);
        Autodesk.Windows.ComponentManager.Settings.ApplicationButtonKeyTipPopup.Opened += new System.EventHandler(ayg);
        return c;
    }

    /// <summary>
    /// Empty: no handler removal or other teardown happens here.
    /// </summary>
    internal static unsafe void DestroyApplicationMenuImp(AdApplicationMenuImp* c)
    {
    }

    /// <summary>
    /// Returns true only when ComponentManager has a ribbon and that ribbon reports
    /// DisplayAppMenuButtonInRibbonVisible. A missing ribbon gives false instead of throwing.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ImpIsMenuButtonInRibbon(AdApplicationMenuImp* c)
    {
        int num;
        if (Autodesk.Windows.ComponentManager.Ribbon != null && Autodesk.Windows.ComponentManager.Ribbon.DisplayAppMenuButtonInRibbonVisible)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }

        // num is 0 or 1, so the byte test gives the same truth value as the condition above.
        return (byte)num != 0;
    }

    /// <summary>
    /// Reads ComponentManager.ApplicationMenu.IsOpen. ImpShowMenu writes the same property, so
    /// opening and closing the menu both go through it.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ImpIsMenuOpen(AdApplicationMenuImp* c) => Autodesk.Windows.ComponentManager.ApplicationMenu.IsOpen;
    internal static unsafe void ImpShowMenu(AdApplicationMenuImp* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShow) => Autodesk.Windows.ComponentManager.ApplicationMenu.IsOpen = bShow;
    /// <summary>
    /// Returns the static ur, marshalled as a one-byte bool.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool GetGlobalFlag() => ur;
    /// <summary>
    /// Pass-through to DrawTextW with identical arguments.
    /// </summary>
    internal static unsafe int DrawText(HDC__* hdc, char* lpchText, int cchText, tagRECT* lprc, uint format) => DrawTextW(hdc, lpchText, cchText, lprc, format);
    /// <summary>
    /// This and the next method read the native pointer at the start of the wrapper and release it,
    /// dropping the Status. The wrapper's pointer is not cleared.
    /// </summary>
    internal static unsafe void DeletePen(Gdiplus.Pen* c) => GdipDeletePen(*(Gdiplus.GpPen**)c);
    internal static unsafe void DeletePath(Gdiplus.GraphicsPath* c) => GdipDeletePath(*(Gdiplus.GpPath**)c);
    /// <summary>
    /// The value sits 16 bytes into the node whose address is at the start of c, so a node at
    /// 0x3000 yields 0x3010, read as a pointer slot.
    /// </summary>
    internal static unsafe AdVisualElementBase** VisualListNodeValue(std.cz* c) => (AdVisualElementBase**)(*(byte**)c + 16);
    /// <summary>
    /// Compares only the 8-byte node addresses.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool VisualListIteratorNotEqual(std.da* c, std.da* _Right)
    {
        System.UInt64 leftNode = *(System.UInt64*)c;
        System.UInt64 rightNode = *(System.UInt64*)_Right;
        return !(leftNode == rightNode ? true : false);
    }

    /// <summary>
    /// The complement of the inequality above, over the same bytes.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool VisualListIteratorEqual(std.da* c, std.da* _Right)
    {
        System.UInt64 leftNode = *(System.UInt64*)c;
        System.UInt64 rightNode = *(System.UInt64*)_Right;
        return leftNode == rightNode ? true : false;
    }

    /// <summary>
    /// Zeroes the stored node so the position names no node.
    /// </summary>
    internal static unsafe std.db* InitVisualListIterator(std.db* c)
    {
        *(System.UInt64*)c = 0ul;
        return c;
    }

    /// <summary>
    /// AllocateIntListNodes sizes these nodes at 24 bytes, and the int occupies bytes 16 to 19 of
    /// the node.
    /// </summary>
    internal static unsafe int* IntListNodeValue(std.dc* c) => (int*)(*(byte**)c + 16);
    /// <summary>
    /// Compares the node addresses in the first 8 bytes.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IntListIteratorNotEqual(std.dd* c, std.dd* _Right)
    {
        System.UInt64 leftNode = *(System.UInt64*)c;
        System.UInt64 rightNode = *(System.UInt64*)_Right;
        return !(leftNode == rightNode ? true : false);
    }

    /// <summary>
    /// The head pointer from c's first 8 bytes and c itself go to bzg, which fills e.
    /// </summary>
    internal static unsafe std.cz* VisualListBegin(std.de* c, std.cz* e)
    {
        std.di* mh = (std.di*)c;
        bzg(e, *(std.dh**)c, mh);
        return e;
    }

    /// <summary>
    /// All the teardown happens in VisualListTidy.
    /// </summary>
    internal static unsafe void DestroyVisualList(std.de* c) => VisualListTidy(c);
    /// <summary>
    /// The head pointer from c's first 8 bytes is the position argument given to bcn, together with
    /// the value pointer.
    /// </summary>
    internal static unsafe void VisualListPushBack(std.de* c, AdVisualElementBase** _Val) => bcn(c, *(AdVisualElementBase***)c, _Val);
    /// <summary>
    /// For this position type the stored 8 bytes are the element's own address, with no node
    /// offset.
    /// </summary>
    internal static unsafe AdVisualElementBase** VisualVectorIteratorValue(std.cy* c) => *(AdVisualElementBase***)c;
    /// <summary>
    /// Compares the two stored element addresses.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool VisualVectorIteratorNotEqual(std.df* c, std.df* _Right)
    {
        System.UInt64 leftNode = *(System.UInt64*)c;
        System.UInt64 rightNode = *(System.UInt64*)_Right;
        return !(leftNode == rightNode ? true : false);
    }

    /// <summary>
    /// Zero address: the position points at no element.
    /// </summary>
    internal static unsafe std.df* InitVisualVectorIterator(std.df* c)
    {
        *(System.UInt64*)c = 0ul;
        return c;
    }

    /// <summary>
    /// Same pattern as VisualListPushBack, passing the head pointer to bco.
    /// </summary>
    internal static unsafe void ReactorListPushBack(std.v* c, AdApplicationFrameReactor** _Val) => bco(c, *(AdApplicationFrameReactor***)c, _Val);
    internal static unsafe void DestroyReactorList(std.v* c) => ReactorListTidy(c);
    /// <summary>
    /// Indexes from the base pointer stored at c, with no bounds check. _Pos 3 gives base plus 24
    /// bytes, since each element is an 8-byte pointer.
    /// </summary>
    internal static unsafe AdVisualElementBase** VisualVectorAt(std.w* c, ulong _Pos) => *(AdVisualElementBase***)c + _Pos;
    /// <summary>
    /// The base pointer and c go to bzh to fill e.
    /// </summary>
    internal static unsafe std.cy* VisualVectorBegin(std.w* c, std.cy* e)
    {
        std._Container_base0* mi = (std._Container_base0*)c;
        bzh(e, *(AdVisualElementBase***)c, mi);
        return e;
    }

    /// <summary>
    /// Appending is left entirely to bbs.
    /// </summary>
    internal static unsafe void VisualVectorPushBack(std.w* c, AdVisualElementBase** _Val) => bbs(c, _Val);
    internal static unsafe void DestroyVisualVector(std.w* c) => bcf(c);
    /// <summary>
    /// The head pointer and c go to bzi to fill e.
    /// </summary>
    internal static unsafe std.dc* IntListBegin(std.dg* c, std.dc* e)
    {
        std.dk* mh = (std.dk*)c;
        bzi(e, *(std.dj**)c, mh);
        return e;
    }

    /// <summary>
    /// Hands teardown to IntListTidy.
    /// </summary>
    internal static unsafe void DestroyIntList(std.dg* c) => IntListTidy(c);
    /// <summary>
    /// Stores _Pnode and ignores _Plist.
    /// </summary>
    internal static unsafe std.db* InitVisualListIterator(std.db* c, std.dh* _Pnode, std.di* _Plist)
    {
        *(System.UInt64*)c = (System.UInt64)_Pnode;
        return c;
    }

    /// <summary>
    /// Equal when the stored node addresses match.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IntListIteratorEqual(std.dd* c, std.dd* _Right)
    {
        System.UInt64 leftNode = *(System.UInt64*)c;
        System.UInt64 rightNode = *(System.UInt64*)_Right;
        return leftNode == rightNode ? true : false;
    }

    /// <summary>
    /// Stores _Pnode only; _Plist is not kept.
    /// </summary>
    internal static unsafe std.dl* InitIntListIterator(std.dl* c, std.dj* _Pnode, std.dk* _Plist)
    {
        *(System.UInt64*)c = (System.UInt64)_Pnode;
        return c;
    }

    /// <summary>
    /// bcr runs first, with the head pointer, while that 24-byte block is still allocated; only
    /// then is the head freed. The head pointer at c is not reset, so this must be the last use of
    /// the list.
    /// </summary>
    internal static unsafe void VisualListTidy(std.de* c)
    {
        std.dp* mi = (std.dp*)c;
        bcr(mi, *(std.dh**)c);
        ulong mh = (ulong)24ul;
        delete(*(void**)c, mh);
    }

    internal static unsafe std.df* InitVisualVectorIterator(std.df* c, AdVisualElementBase** _Parg, std._Container_base0* _Pvector)
    {
        *(System.UInt64*)c = (System.UInt64)_Parg;
        return c;
    }

    /// <summary>
    /// Same order as VisualListTidy: bcs runs with the head, then the 24-byte head is freed.
    /// </summary>
    internal static unsafe void ReactorListTidy(std.v* c)
    {
        std.ac* mi = (std.ac*)c;
        bcs(mi, *(std.aa**)c);
        ulong mh = 24ul;
        delete(*(void**)c, mh);
    }

    /// <summary>
    /// Same order again, with bct before the head block is freed.
    /// </summary>
    internal static unsafe void IntListTidy(std.dg* c)
    {
        std.dn* mi = (std.dn*)c;
        bct(mi, *(std.dj**)c);
        ulong mh = 24ul;
        delete(*(void**)c, mh);
    }

    internal static unsafe std.dh* AllocateVisualListNodes(std.dp* c, ulong _Count)
    {
        if (_Count > 768614336404564650ul)
        {
            ark();
        }

        ulong byteCount = _Count * 24ul;
        void* @_Ptr;
        if (byteCount >= 4096ul)
        {
            @_Ptr = arc(byteCount);
        }
        else if (byteCount != 0ul)
        {
            @_Ptr = @new(byteCount);
        }
        else
        {
            @_Ptr = null;
        }

        return (std.dh*)@_Ptr;
    }

    /// <summary>
    /// Same 24-byte sizing, limit and thresholds as the visual list nodes; c is not read.
    /// </summary>
    internal static unsafe std.aa* AllocateReactorListNodes(std.ac* c, ulong _Count)
    {
        if (_Count > 768614336404564650ul)
        {
            ark();
        }

        ulong byteCount = _Count * 24ul;
        void* @_Ptr;
        if (byteCount >= 4096ul)
        {
            @_Ptr = arc(byteCount);
        }
        else if (byteCount != 0ul)
        {
            @_Ptr = @new(byteCount);
        }
        else
        {
            @_Ptr = null;
        }

        return (std.aa*)@_Ptr;
    }

    /// <summary>
    /// Empty: nothing is done to the elements in the range.
    /// </summary>
    internal static unsafe void DestroyVisualRange(std.w* c, AdVisualElementBase** _First, AdVisualElementBase** _Last)
    {
    }

    /// <summary>
    /// This overload and the next each cast their argument and delegate, to bdg and bdh
    /// respectively.
    /// </summary>
    internal static unsafe void ReleaseContainer(std.dr* c) => bdg((std.dt*)c);
    internal static unsafe void ReleaseContainer(std.ds* c) => bdh((std.du*)c);
    internal static unsafe AdVisualElementBase** AllocateVisualPointers(std.ad* c, ulong _Count)
    {
        if (_Count > 2305843009213693951ul)
        {
            ark();
        }

        ulong byteCount = _Count * 8ul;
        void* @_Ptr;
        if (byteCount >= 4096ul)
        {
            @_Ptr = arc(byteCount);
        }
        else if (byteCount != 0ul)
        {
            @_Ptr = @new(byteCount);
        }
        else
        {
            @_Ptr = null;
        }

        return (AdVisualElementBase**)@_Ptr;
    }

    /// <summary>
    /// Same 24-byte sizing, limit and thresholds as the other list node allocators.
    /// </summary>
    internal static unsafe std.dj* AllocateIntListNodes(std.dn* c, ulong _Count)
    {
        if (_Count > 768614336404564650ul)
        {
            ark();
        }

        ulong byteCount = _Count * 24ul;
        void* @_Ptr;
        if (byteCount >= 4096ul)
        {
            @_Ptr = arc(byteCount);
        }
        else if (byteCount != 0ul)
        {
            @_Ptr = @new(byteCount);
        }
        else
        {
            @_Ptr = null;
        }

        return (std.dj*)@_Ptr;
    }

    /// <summary>
    /// new string(char*) copies up to the first null character; a null pointer gives an empty
    /// string instead of throwing.
    /// </summary>
    internal static unsafe string WcharToString(char* value) => new string(value);
    /// <summary>
    /// Zeroes the node address.
    /// </summary>
    internal static unsafe std.dl* InitIntListIterator(std.dl* c)
    {
        *(System.UInt64*)c = 0ul;
        return c;
    }

    /// <summary>
    /// The value sits 32 bytes into the node, as in the window and resource maps.
    /// AllocateUIntMapNodes sizes these nodes at 56 bytes.
    /// </summary>
    internal static unsafe std.ea* UIntMapNodeValue(std.dz* c) => (std.ea*)(*(byte**)c + 32);
    /// <summary>
    /// Compares only the node addresses.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool UIntMapIteratorNotEqual(std.eb* c, std.eb* _Right)
    {
        System.UInt64 leftNode = *(System.UInt64*)c;
        System.UInt64 rightNode = *(System.UInt64*)_Right;
        return !(leftNode == rightNode ? true : false);
    }

    /// <summary>
    /// The complement of UIntMapIteratorNotEqual.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool UIntMapIteratorEqual(std.eb* c, std.eb* _Right)
    {
        System.UInt64 leftNode = *(System.UInt64*)c;
        System.UInt64 rightNode = *(System.UInt64*)_Right;
        return leftNode == rightNode ? true : false;
    }

    /// <summary>
    /// The node pointer that beh returns for c and the key goes, with c, to bzj, which fills e.
    /// </summary>
    internal static unsafe std.dz* UIntMapFind(std.ed* c, std.dz* e, uint* _Keyval)
    {
        std.ef* mi = (std.ef*)c;
        bzj(e, beh(c, _Keyval), mi);
        return e;
    }

    /// <summary>
    /// The starting node pointer from c's first 8 bytes, together with c, goes to bzj.
    /// </summary>
    internal static unsafe std.dz* UIntMapBegin(std.ed* c, std.dz* e)
    {
        std.ee* mh = *(std.ee**)c;
        std.ef* mi = (std.ef*)c;
        bzj(e, mh, mi);
        return e;
    }

    /// <summary>
    /// The head pointer from c's first 8 bytes is the position argument passed to bej.
    /// </summary>
    internal static unsafe void IntListPushBack(std.dg* c, int* _Val) => bej(c, *(int**)c, _Val);
    /// <summary>
    /// Appends the character through bec and returns c so appends can be chained.
    /// </summary>
    internal static unsafe std.z* AppendChar(std.z* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char _Ch)
    {
        bec(c, _Ch);
        return c;
    }

    /// <summary>
    /// Stores _Pnode and ignores _Plist.
    /// </summary>
    internal static unsafe std.dx* InitUIntMapIterator(std.dx* c, std.ee* _Pnode, std.ef* _Plist)
    {
        *(System.UInt64*)c = (System.UInt64)_Pnode;
        return c;
    }

    /// <summary>
    /// Casts and delegates to bcw.
    /// </summary>
    internal static unsafe void ReleaseContainer(std.ej* c) => bcw((std.dq*)c);
    internal static unsafe std.ee* AllocateUIntMapNodes(std.eg* c, ulong _Count)
    {
        if (_Count > 329406144173384850ul)
        {
            ark();
        }

        ulong byteCount = _Count * 56ul;
        void* @_Ptr;
        if (byteCount >= 4096ul)
        {
            @_Ptr = arc(byteCount);
        }
        else if (byteCount != 0ul)
        {
            @_Ptr = @new(byteCount);
        }
        else
        {
            @_Ptr = null;
        }

        return (std.ee*)@_Ptr;
    }

    /// <summary>
    /// Casts and delegates to bzl.
    /// </summary>
    internal static unsafe void ReleaseContainer(std.en* c) => bzl((std.ep*)c);
    /// <summary>
    /// Forwards to cjk with the same string and character.
    /// </summary>
    internal static unsafe char* wcschr(char* _String, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char _C) => cjk(_String, _C);
    /// <summary>
    /// Returns an int flag rather than a bool: 1 for null or zero length, 0 otherwise. A string of
    /// only spaces counts as content.
    /// </summary>
    internal static int IsNullOrEmpty(string str)
    {
        return (str == null || str == "") ? 1 : 0;
    }

    /// <summary>
    /// This method and the next forward straight to bfg and bfh.
    /// </summary>
    internal static unsafe AdTaskDialogVerificationHandler* AdGetTaskDialogVerificationHandler() => bfg();
    internal static unsafe void AdSetTaskDialogVerificationHandler(AdTaskDialogVerificationHandler* pVerification) => bfh(pVerification);
    /// <summary>
    /// Builds the hideable dialog settings object once, then binds it to the managed dictionary.
    /// bpj does the construction, with free-on-throw guards, and the result goes into ze. ze's
    /// first 8 bytes are then read as the handle slot that RootSet points at
    /// TaskDialog.HideableDialogSettingsDictionary. Later calls return ze directly.
    /// </summary>
    internal static unsafe AdHideableDialogSettingsDictionary* GetHideableDialogSettings()
    {
        if (ze == null)
        {
            AdHideableDialogSettingsDictionary* dictionary;
            AdHideableDialogSettingsDictionary* adHideableDialogSettingsDictionary = (AdHideableDialogSettingsDictionary*)@new((ulong)8ul);
            bool constructed = false;
            try
            {
                dictionary = adHideableDialogSettingsDictionary != null ? bpj(adHideableDialogSettingsDictionary) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)adHideableDialogSettingsDictionary, 8ul);
                }
            }

            ze = dictionary;
            // The outer object's first 8 bytes hold the inner object, and the inner object's first
            // 8 bytes are the handle slot. The Hideable functions below follow this same chain.
            eu* mh = *(eu**)ze;
            Autodesk.Internal.Windows.HideableDialogSettingsDictionary hideableDialogSettingsDictionary = Autodesk.Windows.TaskDialog.HideableDialogSettingsDictionary;
            // RootSet only retargets a handle, so the slot at mh must already hold a live handle
            // when this runs.
            RootSet(mh, hideableDialogSettingsDictionary);
        }

        return ze;
    }

    /// <summary>
    /// A null pszTitle sets an empty title, because new string on null gives an empty string.
    /// Always returns 1.
    /// </summary>
    internal static unsafe int SetDefaultWindowTitle(char* pszTitle)
    {
        Autodesk.Windows.TaskDialog.DefaultWindowTitle = new string(pszTitle);
        return 1;
    }

    /// <summary>
    /// Icon.FromHandle wraps hIcon without taking ownership, so the native icon stays the caller's
    /// to release. Always returns 1.
    /// </summary>
    internal static unsafe int SetDefaultWindowIcon(HICON__* hIcon)
    {
        Autodesk.Windows.TaskDialog.DefaultWindowIcon = System.Drawing.Icon.FromHandle((System.IntPtr)(void*)hIcon);
        return 1;
    }

    /// <summary>
    /// Forwards to bhd. The three out-pointers default to null, and the shorter ShowTaskDialog
    /// overloads rely on those defaults.
    /// </summary>
    internal static unsafe int bhc(AdImpTaskDialog* c, HWND__* hParent, bool* bVerificationFlagChecked = null, int* nRadioButtonResult = null, bool* bExtraCheckBoxChecked = null) => bhd(c, hParent, bVerificationFlagChecked, nRadioButtonResult, bExtraCheckBoxChecked);
    /// <summary>
    /// Looks up pszId in the managed dictionary behind c and sets Title from pszValue. An unknown
    /// id returns false and changes nothing; a null pszValue sets an empty title.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SetHideableDialogTitle(AdImpHideableDialogSettingsDictionary* c, char* pszId, char* pszValue)
    {
        System.String str;
        Autodesk.Internal.Windows.HideableDialogSettings hideableDialogSettings = null;
        str = new string(pszId);
        // RootGet on c, read as an eu slot, returns the managed dictionary, which is cast to
        // Dictionary<string, HideableDialogSettings> for TryGetValue. Ids match under that
        // dictionary's comparer.
        if (!((System.Collections.Generic.Dictionary<string, Autodesk.Internal.Windows.HideableDialogSettings>)RootGet((eu*)c)).TryGetValue(str, out hideableDialogSettings))
        {
            return false;
        }

        System.String str1 = new string(pszValue);
        hideableDialogSettings.Title = str1;
        return true;
    }

    /// <summary>
    /// Same lookup as the title setter, but writes Category.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SetHideableDialogCategory(AdImpHideableDialogSettingsDictionary* c, char* pszId, char* pszValue)
    {
        System.String str;
        Autodesk.Internal.Windows.HideableDialogSettings hideableDialogSettings = null;
        str = new string(pszId);
        if (!((System.Collections.Generic.Dictionary<string, Autodesk.Internal.Windows.HideableDialogSettings>)RootGet((eu*)c)).TryGetValue(str, out hideableDialogSettings))
        {
            return false;
        }

        System.String str1 = new string(pszValue);
        hideableDialogSettings.Category = str1;
        return true;
    }

    /// <summary>
    /// Same lookup, writing Application.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SetHideableDialogApplication(AdImpHideableDialogSettingsDictionary* c, char* pszId, char* pszValue)
    {
        System.String str;
        Autodesk.Internal.Windows.HideableDialogSettings hideableDialogSettings = null;
        str = new string(pszId);
        if (!((System.Collections.Generic.Dictionary<string, Autodesk.Internal.Windows.HideableDialogSettings>)RootGet((eu*)c)).TryGetValue(str, out hideableDialogSettings))
        {
            return false;
        }

        System.String str1 = new string(pszValue);
        hideableDialogSettings.Application = str1;
        return true;
    }

    /// <summary>
    /// Same lookup, writing Preview.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SetHideableDialogPreview(AdImpHideableDialogSettingsDictionary* c, char* pszId, char* pszValue)
    {
        System.String str;
        Autodesk.Internal.Windows.HideableDialogSettings hideableDialogSettings = null;
        str = new string(pszId);
        if (!((System.Collections.Generic.Dictionary<string, Autodesk.Internal.Windows.HideableDialogSettings>)RootGet((eu*)c)).TryGetValue(str, out hideableDialogSettings))
        {
            return false;
        }

        System.String str1 = new string(pszValue);
        hideableDialogSettings.Preview = str1;
        return true;
    }

    /// <summary>
    /// Returns the stored Result, or 0 for an unknown id. A stored 0 looks the same, so only
    /// ContainsHideableDialog can tell the two apart.
    /// </summary>
    internal static unsafe int GetHideableDialogResult(AdImpHideableDialogSettingsDictionary* c, char* pszId)
    {
        System.String str;
        Autodesk.Internal.Windows.HideableDialogSettings hideableDialogSettings = null;
        str = new string(pszId);
        if (!((System.Collections.Generic.Dictionary<string, Autodesk.Internal.Windows.HideableDialogSettings>)RootGet((eu*)c)).TryGetValue(str, out hideableDialogSettings))
        {
            return 0;
        }

        return hideableDialogSettings.Result;
    }

    /// <summary>
    /// Stores nResult for a known id and returns true. For an unknown id it returns false and adds
    /// nothing.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SetHideableDialogResult(AdImpHideableDialogSettingsDictionary* c, char* pszId, int nResult)
    {
        System.String str;
        Autodesk.Internal.Windows.HideableDialogSettings hideableDialogSettings = null;
        str = new string(pszId);
        if (!((System.Collections.Generic.Dictionary<string, Autodesk.Internal.Windows.HideableDialogSettings>)RootGet((eu*)c)).TryGetValue(str, out hideableDialogSettings))
        {
            return false;
        }

        hideableDialogSettings.Result = nResult;
        return true;
    }

    /// <summary>
    /// Reports only whether the id is present; Result and the text fields are not read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ContainsHideableDialog(AdImpHideableDialogSettingsDictionary* c, char* pszId)
    {
        System.String key = new string(pszId);
        return ((System.Collections.Generic.Dictionary<string, Autodesk.Internal.Windows.HideableDialogSettings>)RootGet((eu*)c)).ContainsKey(key);
    }

    /// <summary>
    /// Adds a new settings entry keyed by pszId, and returns false at once for a null or empty id.
    /// Title, category, application and preview are copied only when they are non-null and
    /// non-empty, so empty inputs leave the new object's defaults. The managed Add decides what
    /// happens to a duplicate id.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AddHideableDialog(AdImpHideableDialogSettingsDictionary* c, char* pszId, char* pszTitle, char* pszCategory, char* pszAppName, char* pszPreview)
    {
        // Reading the first UTF-16 unit as a ushort tests for an empty string without building
        // one.
        if (pszId == null || *(ushort*)pszId == 0)
        {
            return false;
        }

        Autodesk.Internal.Windows.HideableDialogSettings hideableDialogSettings = new Autodesk.Internal.Windows.HideableDialogSettings();
        hideableDialogSettings.Id = new string(pszId);
        if (pszTitle != null && *(ushort*)pszTitle != 0)
        {
            hideableDialogSettings.Title = new string(pszTitle);
        }

        if (pszCategory != null && *(ushort*)pszCategory != 0)
        {
            hideableDialogSettings.Category = new string(pszCategory);
        }

        if (pszAppName != null && *(ushort*)pszAppName != 0)
        {
            hideableDialogSettings.Application = new string(pszAppName);
        }

        if (pszPreview != null && *(ushort*)pszPreview != 0)
        {
            hideableDialogSettings.Preview = new string(pszPreview);
        }

        RootGet((eu*)c).Add(hideableDialogSettings);
        return true;
    }

    /// <summary>
    /// obj must be a boxed long holding the native task dialog address; any other type throws
    /// InvalidCastException at the unboxing cast. A value of zero returns false without calling
    /// bgz.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TaskDialogCallbackXp(Autodesk.Windows.ActiveTaskDialog dlg, Autodesk.Windows.TaskDialogCallbackArgs args, object obj)
    {
        AdImpTaskDialog* adImpTaskDialog = (AdImpTaskDialog*)(long)obj;
        if (adImpTaskDialog == null)
        {
            return false;
        }

        return bgz(adImpTaskDialog, dlg, args);
    }

    /// <summary>
    /// A zero lpRefData is refused with -2147467261, which is 0x80004003 as a 32-bit pattern.
    /// Otherwise bgz's answer becomes 1 for true and 0 for false.
    /// </summary>
    internal static unsafe int TaskDialogCallbackVista(HWND__* hwnd, uint msg, ulong wParam, System.Int64 lParam, System.Int64 lpRefData)
    {
        if (lpRefData == 0L)
        {
            return -2147467261;
        }

        int num;
        if (!bgz((AdImpTaskDialog*)lpRefData, hwnd, msg, wParam, lParam))
        {
            num = 0;
        }
        else
        {
            num = 1;
        }

        return num;
    }

    /// <summary>
    /// The et slot holds an AdImpTaskDialogVerificationHandler, under the same GCHandle scheme as
    /// the other Root families.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe AdImpTaskDialogVerificationHandler RootGet(et* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (AdImpTaskDialogVerificationHandler)handle.Target;
    }

    /// <summary>
    /// Same as RootGet for the et slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe AdImpTaskDialogVerificationHandler RootDeref(et* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (AdImpTaskDialogVerificationHandler)handle.Target;
    }

    /// <summary>
    /// Retargets the et handle; the slot value does not change.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe et* RootSet(et* c, AdImpTaskDialogVerificationHandler t)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// Frees the et handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(et* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// Starts an et slot with a null target, overwriting what was there.
    /// </summary>
    [System.Security.SecuritySafeCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe et* RootInit(et* c)
    {
        *(System.Int64*)c = (System.Int64)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        return c;
    }

    /// <summary>
    /// The eu slot holds the hideable dialog dictionary. The Hideable functions above reach it
    /// through this RootGet, after casting their implementation pointer to eu*.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Internal.Windows.HideableDialogSettingsDictionary RootGet(eu* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Internal.Windows.HideableDialogSettingsDictionary)handle.Target;
    }

    /// <summary>
    /// Retargets the dictionary handle; GetHideableDialogSettings calls this right after building
    /// its object.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe eu* RootSet(eu* c, Autodesk.Internal.Windows.HideableDialogSettingsDictionary t)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// The ev slot holds an ActiveTaskDialog.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Windows.ActiveTaskDialog RootGet(ev* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Windows.ActiveTaskDialog)handle.Target;
    }

    /// <summary>
    /// Retargets the ev handle in place.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ev* RootSet(ev* c, Autodesk.Windows.ActiveTaskDialog t)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// Frees the ev handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(ev* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// Starts an ev slot with a null target.
    /// </summary>
    [System.Security.SecuritySafeCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ev* RootInit(ev* c)
    {
        *(System.Int64*)c = (System.Int64)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        return c;
    }

    /// <summary>
    /// Same as RootGet for the ev slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Windows.ActiveTaskDialog RootDeref(ev* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Windows.ActiveTaskDialog)handle.Target;
    }

    /// <summary>
    /// Copy returns c without reading other, and the assignment on the next line does the same.
    /// </summary>
    internal static unsafe AdToolTipContentProvider* CopyToolTipContentProvider(AdToolTipContentProvider* c, AdToolTipContentProvider* other) => c;
    internal static unsafe AdToolTipContentProvider* AssignToolTipContentProvider(AdToolTipContentProvider* c, AdToolTipContentProvider* other) => c;
    /// <summary>
    /// Passes c to blk twice under two pointer types.
    /// </summary>
    internal static unsafe void ReleaseContainer(std.fb* c) => blk((std.fj*)c, (std.fk*)c);
    /// <summary>
    /// The four accessors starting here read and write the statics aag and aaf with no validation.
    /// GetToolTipsFlag and its siblings further down forward here.
    /// </summary>
    internal static int GetStoredToolTipsFlag() => aag;
    internal static void StoreToolTipsFlag(int bToolTipsFlag) => aag = bToolTipsFlag;
    internal static uint GetStoredToolTipDelay() => aaf;
    internal static void StoreToolTipDelay(uint nDelay) => aaf = nDelay;
    /// <summary>
    /// Returns the target uncast, as object, so this slot can hold any managed type.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe object RootGet(fc* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return handle.Target;
    }

    /// <summary>
    /// Frees and zeroes the fc slot the same way every other RootFree does.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(fc* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// The fe slot holds a TimerMgr.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe TimerMgr RootGet(fe* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (TimerMgr)handle.Target;
    }

    /// <summary>
    /// Same as RootGet for the fe slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe TimerMgr RootDeref(fe* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (TimerMgr)handle.Target;
    }

    /// <summary>
    /// Retargets the fe handle in place.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe fe* RootSet(fe* c, TimerMgr t)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// Frees the fe handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(fe* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// Starts an fe slot with a null target.
    /// </summary>
    [System.Security.SecuritySafeCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe fe* RootInit(fe* c)
    {
        *(System.Int64*)c = (System.Int64)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        return c;
    }

    /// <summary>
    /// The ff slot holds a ToolTip.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Internal.Windows.ToolTip RootGet(ff* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Internal.Windows.ToolTip)handle.Target;
    }

    /// <summary>
    /// Same as RootGet for the ff slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Internal.Windows.ToolTip RootDeref(ff* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Internal.Windows.ToolTip)handle.Target;
    }

    /// <summary>
    /// Retargets the ff handle in place.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ff* RootSet(ff* c, Autodesk.Internal.Windows.ToolTip t)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// Frees the ff handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(ff* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// Starts an ff slot with a null target.
    /// </summary>
    [System.Security.SecuritySafeCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ff* RootInit(ff* c)
    {
        *(System.Int64*)c = (System.Int64)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        return c;
    }

    /// <summary>
    /// The fh slot holds any System.Enum, boxed.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Enum RootGet(fh* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (System.Enum)handle.Target;
    }

    /// <summary>
    /// Retargets the fh handle with another boxed enum value.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe fh* RootSet(fh* c, System.Enum t)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// Frees the fh handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(fh* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// Allocates an independent handle to the same target for c and leaves r's handle untouched, so
    /// both slots later need their own RootFree. Whatever c held before is overwritten without
    /// being freed.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe fh* RootCopy(fh* c, fh* r)
    {
        System.IntPtr h;
        System.IntPtr copyPointer;
        System.Int64 copyValue;
        h = new System.IntPtr(*(System.Int64*)r);
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)h;
        copyPointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        copyValue = (System.Int64)copyPointer;
        *(System.Int64*)c = copyValue;
        return c;
    }

    /// <summary>
    /// Starts an fh slot with a null target.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe fh* RootInit(fh* c)
    {
        *(System.Int64*)c = (System.Int64)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        return c;
    }

    internal static unsafe std.fi* AllocateToolTipNodes(std.fk* c, ulong _Count)
    {
        if (_Count > 177372539170284150ul)
        {
            ark();
        }

        ulong byteCount = _Count * 104ul;
        void* @_Ptr;
        if (byteCount >= 4096ul)
        {
            @_Ptr = arc(byteCount);
        }
        else if (byteCount != 0ul)
        {
            @_Ptr = @new(byteCount);
        }
        else
        {
            @_Ptr = null;
        }

        return (std.fi*)@_Ptr;
    }

    /// <summary>
    /// Casts and delegates to blt.
    /// </summary>
    internal static unsafe void ReleaseContainer(std.fp* c) => blt((std.fo*)c);
    /// <summary>
    /// Always returns -1 and never writes into pszText.
    /// </summary>
    internal static unsafe int GetMessageBoxText(AdMessageBoxImp* c, char* pszText, int len) => -1;
    /// <summary>
    /// Walks all 32 bits but switches on the whole value minus one, so only the single-bit values
    /// 1, 2, 4, 8, 16 and 32 reach a case. For btn 4, only bit 2 is set, the switch sees 3, and
    /// result becomes 4. For btn 3, bit 0 is set, the switch sees 2, hits default and returns 3 at
    /// once. btn 0 never enters the switch and returns 0.
    /// </summary>
    internal static int MapStandardButton(Autodesk.UICore.AdMessageBox.StandardButton btn)
    {
        int result = 0;
        for (int bit = 0; bit < 32; bit++)
        {
            if (((1 << bit) & (int)btn) == 0)
            {
                continue;
            }

            switch ((int)btn - 1)
            {
                case 0:
                    result |= 1;
                    break;
                case 1:
                    result |= 2;
                    break;
                case 3:
                    result |= 4;
                    break;
                case 7:
                    result |= 8;
                    break;
                case 15:
                    result |= 16;
                    break;
                case 31:
                    result |= 32;
                    break;
                default:
                    return (int)btn;
            }
        }

        return result;
    }

    /// <summary>
    /// Switches on each set bit's mask minus one, so bits 0 to 5 are copied across one at a time.
    /// For btn 5, the masks 1 and 4 hit cases 0 and 3, giving 5. For btn 65, bit 0 maps to 1, then
    /// mask 64 hits default and the whole input 65 is returned.
    /// </summary>
    internal static int MapStandardButton(int btn)
    {
        int result = 0;
        for (int bit = 0; bit < 32; bit++)
        {
            int mask = 1 << bit;
            if ((mask & btn) == 0)
            {
                continue;
            }

            switch (mask - 1)
            {
                case 0:
                    result |= 1;
                    break;
                case 1:
                    result |= 2;
                    break;
                case 3:
                    result |= 4;
                    break;
                case 7:
                    result |= 8;
                    break;
                case 15:
                    result |= 16;
                    break;
                case 31:
                    result |= 32;
                    break;
                default:
                    return btn;
            }
        }

        return result;
    }

    /// <summary>
    /// Builds a 32-byte message box through bmf, freeing the block if bmf throws, and returns it as
    /// IMessageBox*. c is not read, and a null allocation gives null.
    /// </summary>
    internal static unsafe IMessageBox* CreateMessageBox(MessageBoxProvider* c)
    {
        AdMessageBoxImp* adMessageBoxImp = (AdMessageBoxImp*)@new(32ul);
        bool constructed = false;
        AdMessageBoxImp* mh;
        try
        {
            mh = adMessageBoxImp != null ? bmf(adMessageBoxImp) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)adMessageBoxImp, 32ul);
            }
        }

        return (IMessageBox*)mh;
    }

    /// <summary>
    /// Ignores null. Otherwise bmg tears the object down and the 32 bytes are freed, so pMsgBox
    /// must have come from CreateMessageBox.
    /// </summary>
    internal static unsafe void DestroyMessageBox(MessageBoxProvider* c, IMessageBox* pMsgBox)
    {
        if (pMsgBox != null)
        {
            bmg((AdMessageBoxImp*)pMsgBox);
            delete((void*)pMsgBox, 32ul);
        }
    }

    /// <summary>
    /// The value sits 32 bytes into the node, as in the window map.
    /// </summary>
    internal static unsafe std.fy* ResourceMapNodeValue(std.fx* c) => (std.fy*)(*(byte**)c + 32);
    /// <summary>
    /// Compares only the node addresses.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ResourceMapIteratorNotEqual(std.fz* c, std.fz* _Right)
    {
        System.UInt64 leftNode = *(System.UInt64*)c;
        System.UInt64 rightNode = *(System.UInt64*)_Right;
        return !(leftNode == rightNode ? true : false);
    }

    /// <summary>
    /// The head pointer from c's first 8 bytes and c go to bzp, which fills e.
    /// </summary>
    internal static unsafe std.fx* ResourceMapBegin(std.ga* c, std.fx* e)
    {
        std.gc* mh = (std.gc*)c;
        bzp(e, *(std.gb**)c, mh);
        return e;
    }

    /// <summary>
    /// Stores _Pnode and ignores _Plist.
    /// </summary>
    internal static unsafe std.gd* InitResourceMapIterator(std.gd* c, std.gb* _Pnode, std.gc* _Plist)
    {
        *(System.UInt64*)c = (System.UInt64)_Pnode;
        return c;
    }

    /// <summary>
    /// Forwards; the dictionary is created on first use.
    /// </summary>
    internal static unsafe AdHideableDialogSettingsDictionary* GetHideableDialogSettingsDictionary() => GetHideableDialogSettings();
    /// <summary>
    /// Forwards; the result is always 1.
    /// </summary>
    internal static unsafe int SetTaskDialogDefaultTitle(char* pszTitle) => SetDefaultWindowTitle(pszTitle);
    /// <summary>
    /// Loads lpIconName with a null module, so only a predefined system icon resolves. Returns 0
    /// when loading fails, and 1 otherwise through SetDefaultWindowIcon.
    /// </summary>
    internal static unsafe int SetTaskDialogDefaultIcon(char* lpIconName)
    {
        HICON__* hIcon = LoadIconW(null, lpIconName);
        if (hIcon == null)
        {
            return 0;
        }

        int num = SetDefaultWindowIcon(hIcon);
        return num;
    }

    /// <summary>
    /// Same as the overload above, but looks the icon up in hInstance.
    /// </summary>
    internal static unsafe int SetTaskDialogDefaultIcon(char* lpIconName, HINSTANCE__* hInstance)
    {
        HICON__* hIcon = LoadIconW(hInstance, lpIconName);
        if (hIcon == null)
        {
            return 0;
        }

        int num = SetDefaultWindowIcon(hIcon);
        return num;
    }

    /// <summary>
    /// Skips loading and returns 1.
    /// </summary>
    internal static unsafe int SetTaskDialogDefaultIcon(HICON__* hIcon) => SetDefaultWindowIcon(hIcon);
    /// <summary>
    /// Allocates the 472-byte implementation, builds it with bfi with c as its owner, and stores
    /// its address in c's first 8 bytes. The stored value is null if the allocation returned null.
    /// If bfi throws, the block is freed and c is left unwritten.
    /// </summary>
    internal static unsafe AdTaskDialog* ConstructTaskDialog(AdTaskDialog* c)
    {
        AdImpTaskDialog* adImpTaskDialog = (AdImpTaskDialog*)@new((ulong)472ul);
        bool constructed = false;
        AdImpTaskDialog* mh;
        try
        {
            mh = adImpTaskDialog != null ? bfi(adImpTaskDialog, c) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)adImpTaskDialog, 472ul);
            }
        }

        *(System.UInt64*)c = (System.UInt64)mh;
        return c;
    }

    /// <summary>
    /// Skips a zero slot. Otherwise bfj tears the implementation down, the 472 bytes are freed and
    /// the slot is zeroed, so a second call does nothing.
    /// </summary>
    internal static unsafe void DestroyTaskDialog(AdTaskDialog* c)
    {
        AdImpTaskDialog* @_Ptr;
        System.UInt64 mh = *(System.UInt64*)c;
        if (mh != 0ul)
        {
            @_Ptr = (AdImpTaskDialog*)mh;
            bfj(@_Ptr);
            delete((void*)@_Ptr, 472ul);
            *(System.UInt64*)c = 0ul;
        }
    }

    /// <summary>
    /// This and every TaskDialog setter below read the implementation from c's first 8 bytes and
    /// forward. They need a dialog that has been through ConstructTaskDialog and not yet through
    /// DestroyTaskDialog, and their int result is whatever the forwarded call returns.
    /// </summary>
    internal static unsafe void TaskDialogSetIndex(AdTaskDialog* c, int index)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        bfk(mh, index);
    }

    /// <summary>
    /// Forwards the XAML file, the dictionary key and nKeyValues key/value pairs to bfm.
    /// </summary>
    internal static unsafe int TaskDialogLoadXaml(AdTaskDialog* c, char* pszXamlFile, char* pszDictKey, TASKDIALOG_KEYVALUE* pKeyValues, int nKeyValues)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bfm(mh, pszXamlFile, pszDictKey, pKeyValues, nKeyValues);
    }

    internal static unsafe int TaskDialogSetOption1(AdTaskDialog* c, int val)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bfp(mh, val);
    }

    internal static unsafe int TaskDialogSetText1(AdTaskDialog* c, char* pszVal)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bfq(mh, pszVal);
    }

    internal static unsafe int TaskDialogSetText2(AdTaskDialog* c, char* pszVal)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bfr(mh, pszVal);
    }

    internal static unsafe int TaskDialogSetText3(AdTaskDialog* c, char* pszVal)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bfs(mh, pszVal);
    }

    /// <summary>
    /// Loads the icon with a null module first and returns 0 without touching the dialog when that
    /// fails; otherwise bfx decides the result.
    /// </summary>
    internal static unsafe int TaskDialogSetIcon(AdTaskDialog* c, char* lpIconName)
    {
        HICON__* hIcon = LoadIconW(null, lpIconName);
        if (hIcon == null)
        {
            return 0;
        }

        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bfx(mh, hIcon);
    }

    /// <summary>
    /// Same as the overload above, but takes the icon from hInstance.
    /// </summary>
    internal static unsafe int TaskDialogSetIcon(AdTaskDialog* c, char* lpIconName, HINSTANCE__* hInstance)
    {
        HICON__* hIcon = LoadIconW(hInstance, lpIconName);
        if (hIcon == null)
        {
            return 0;
        }

        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bfx(mh, hIcon);
    }

    /// <summary>
    /// Works on the active dialog's 24-byte implementation rather than the 472-byte one.
    /// </summary>
    internal static unsafe void EnableTaskDialogButton(AdActiveTaskDialog* c, int buttonId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool enable)
    {
        AdImpActiveTaskDialog* mh = *(AdImpActiveTaskDialog**)c;
        bhm(mh, buttonId, enable);
    }

    internal static unsafe int TaskDialogSetText4(AdTaskDialog* c, char* pszVal)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bgd(mh, pszVal);
    }

    internal static unsafe int TaskDialogSetText5(AdTaskDialog* c, char* pszVal)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bge(mh, pszVal);
    }

    internal static unsafe int TaskDialogSetText6(AdTaskDialog* c, char* pszVal)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bgh(mh, pszVal);
    }

    internal static unsafe int TaskDialogSetText7(AdTaskDialog* c, char* pszVal)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bgi(mh, pszVal);
    }

    /// <summary>
    /// pButtons must point at nButtons entries; the count is passed through unchecked.
    /// </summary>
    internal static unsafe int TaskDialogSetButtons1(AdTaskDialog* c, _TASKDIALOG_BUTTON* pButtons, int nButtons)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bgo(mh, pButtons, nButtons);
    }

    internal static unsafe int TaskDialogSetResource1(AdTaskDialog* c, char* val, HINSTANCE__* hInstance)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bgp(mh, val, hInstance);
    }

    internal static unsafe int TaskDialogSetResource2(AdTaskDialog* c, char* val, HINSTANCE__* hInstance)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bgr(mh, val, hInstance);
    }

    internal static unsafe int TaskDialogSetDefault1(AdTaskDialog* c, int nId)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bgu(mh, nId);
    }

    /// <summary>
    /// Passes the 64-bit value through to bhb.
    /// </summary>
    internal static unsafe int SetTaskDialogCallbackData(AdTaskDialog* c, System.Int64 pCallbackData)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bhb(mh, pCallbackData);
    }

    internal static unsafe int SetTaskDialogVerification(AdTaskDialog* c, int bVerification)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bft(mh, bVerification);
    }

    internal static unsafe int TaskDialogSetText8(AdTaskDialog* c, char* pszVal)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bfw(mh, pszVal);
    }

    /// <summary>
    /// Shorter overload: the extra check box pointer stays null through bhc's default.
    /// </summary>
    internal static unsafe int ShowTaskDialog(AdTaskDialog* c, HWND__* hParent, bool* bVerificationFlagChecked, int* nRadioButtonResult)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bhc(mh, hParent, bVerificationFlagChecked, nRadioButtonResult);
    }

    /// <summary>
    /// Full overload, passing all three out-pointers on.
    /// </summary>
    internal static unsafe int ShowTaskDialog(AdTaskDialog* c, HWND__* hParent, bool* bVerificationFlagChecked, int* nRadioButtonResult, bool* bExtraCheckBoxChecked)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bhc(mh, hParent, bVerificationFlagChecked, nRadioButtonResult, bExtraCheckBoxChecked);
    }

    internal static unsafe char* TaskDialogGetText(AdTaskDialog* c)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bhi(mh);
    }

    internal static unsafe int TaskDialogSetIcon(AdTaskDialog* c, HICON__* hIcon)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bfx(mh, hIcon);
    }

    internal static unsafe int TaskDialogSetText9(AdTaskDialog* c, char* pszVal)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bfz(mh, pszVal);
    }

    internal static unsafe int TaskDialogSetText10(AdTaskDialog* c, char* pszVal)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bgb(mh, pszVal);
    }

    internal static unsafe int TaskDialogSetText11(AdTaskDialog* c, char* pszVal)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bgf(mh, pszVal);
    }

    internal static unsafe int TaskDialogSetText12(AdTaskDialog* c, char* pszVal)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bfu(mh, pszVal);
    }

    internal static unsafe int TaskDialogSetOption2(AdTaskDialog* c, int val)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bgk(mh, val);
    }

    internal static unsafe int TaskDialogSetButtons2(AdTaskDialog* c, _TASKDIALOG_BUTTON* pButtons, int nButtons)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bgn(mh, pButtons, nButtons);
    }

    internal static unsafe int TaskDialogSetResource1(AdTaskDialog* c, char* val)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bgp(mh, val);
    }

    internal static unsafe int TaskDialogSetResource2(AdTaskDialog* c, char* val)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bgr(mh, val);
    }

    internal static unsafe int TaskDialogSetDefault2(AdTaskDialog* c, int nId)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bgt(mh, nId);
    }

    internal static unsafe int TaskDialogSetOption3(AdTaskDialog* c, uint nVal)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bgy(mh, nVal);
    }

    /// <summary>
    /// Shortest overload: all three out-pointers keep their null defaults.
    /// </summary>
    internal static unsafe int ShowTaskDialog(AdTaskDialog* c, HWND__* hParent)
    {
        AdImpTaskDialog* mh = *(AdImpTaskDialog**)c;
        return bhc(mh, hParent);
    }

    /// <summary>
    /// Builds the 24-byte active dialog implementation with bhj, with c as its owner, frees the
    /// block if bhj throws, and stores the address in c's first 8 bytes.
    /// </summary>
    internal static unsafe AdActiveTaskDialog* ConstructActiveTaskDialog(AdActiveTaskDialog* c)
    {
        AdImpActiveTaskDialog* adImpActiveTaskDialog = (AdImpActiveTaskDialog*)@new((ulong)24ul);
        bool constructed = false;
        AdImpActiveTaskDialog* mh;
        try
        {
            mh = adImpActiveTaskDialog != null ? bhj(adImpActiveTaskDialog, c) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)adImpActiveTaskDialog, 24ul);
            }
        }

        *(System.UInt64*)c = (System.UInt64)mh;
        return c;
    }

    /// <summary>
    /// Forwards through the active dialog implementation stored at c.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SetActiveTaskDialogContent(AdActiveTaskDialog* c, char* content)
    {
        AdImpActiveTaskDialog* mh = *(AdImpActiveTaskDialog**)c;
        return bhk(mh, content);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SetActiveTaskDialogMainInstruction(AdActiveTaskDialog* c, char* mainInstruction)
    {
        AdImpActiveTaskDialog* mh = *(AdImpActiveTaskDialog**)c;
        return bhl(mh, mainInstruction);
    }

    /// <summary>
    /// Both flags are forwarded as one-byte bools.
    /// </summary>
    internal static unsafe void SetActiveTaskDialogVerificationChecked(AdActiveTaskDialog* c, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool checkedState, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool setKeyboardFocusToCheckBox)
    {
        AdImpActiveTaskDialog* mh = *(AdImpActiveTaskDialog**)c;
        bhn(mh, checkedState, setKeyboardFocusToCheckBox);
    }

    /// <summary>
    /// The outer dictionary object's first 8 bytes point at the implementation, which this
    /// forwarder and the ones after it pass to the Hideable functions above.
    /// </summary>
    internal static unsafe int GetDialogResult(AdHideableDialogSettingsDictionary* c, char* pszId)
    {
        AdImpHideableDialogSettingsDictionary* mh = *(AdImpHideableDialogSettingsDictionary**)c;
        return GetHideableDialogResult(mh, pszId);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SetDialogResult(AdHideableDialogSettingsDictionary* c, char* pszId, int nResult)
    {
        AdImpHideableDialogSettingsDictionary* mh = *(AdImpHideableDialogSettingsDictionary**)c;
        return SetHideableDialogResult(mh, pszId, nResult);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SetDialogTitle(AdHideableDialogSettingsDictionary* c, char* pszId, char* pszValue)
    {
        AdImpHideableDialogSettingsDictionary* mh = *(AdImpHideableDialogSettingsDictionary**)c;
        return SetHideableDialogTitle(mh, pszId, pszValue);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SetDialogCategory(AdHideableDialogSettingsDictionary* c, char* pszId, char* pszValue)
    {
        AdImpHideableDialogSettingsDictionary* mh = *(AdImpHideableDialogSettingsDictionary**)c;
        return SetHideableDialogCategory(mh, pszId, pszValue);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SetDialogApplication(AdHideableDialogSettingsDictionary* c, char* pszId, char* pszValue)
    {
        AdImpHideableDialogSettingsDictionary* mh = *(AdImpHideableDialogSettingsDictionary**)c;
        return SetHideableDialogApplication(mh, pszId, pszValue);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SetDialogPreview(AdHideableDialogSettingsDictionary* c, char* pszId, char* pszValue)
    {
        AdImpHideableDialogSettingsDictionary* mh = *(AdImpHideableDialogSettingsDictionary**)c;
        return SetHideableDialogPreview(mh, pszId, pszValue);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ContainsDialog(AdHideableDialogSettingsDictionary* c, char* pszId)
    {
        AdImpHideableDialogSettingsDictionary* mh = *(AdImpHideableDialogSettingsDictionary**)c;
        return ContainsHideableDialog(mh, pszId);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AddDialog(AdHideableDialogSettingsDictionary* c, char* pszId, char* pszTitle, char* pszCategory, char* pszAppName, char* pszPreview)
    {
        AdImpHideableDialogSettingsDictionary* mh = *(AdImpHideableDialogSettingsDictionary**)c;
        return AddHideableDialog(mh, pszId, pszTitle, pszCategory, pszAppName, pszPreview);
    }

    /// <summary>
    /// Allocates a null-target handle for the dictionary slot, overwriting whatever the slot held.
    /// </summary>
    [System.Security.SecuritySafeCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe eu* RootInit(eu* c)
    {
        *(System.Int64*)c = (System.Int64)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        return c;
    }

    /// <summary>
    /// Forwarders to the stored tooltip statics.
    /// </summary>
    internal static int GetToolTipsFlag() => GetStoredToolTipsFlag();
    internal static void SetToolTipsFlag(int bToolTipsFlag) => StoreToolTipsFlag(bToolTipsFlag);
    internal static uint GetToolTipDelay() => GetStoredToolTipDelay();
    internal static void SetToolTipDelay(uint nDelay) => StoreToolTipDelay(nDelay);
    /// <summary>
    /// Default colour: -16777216 is 0xFF000000, which is full alpha with zero red, green and blue.
    /// </summary>
    internal static unsafe Gdiplus.Color* InitColor(Gdiplus.Color* c)
    {
        int mh = -16777216;
        *(int*)c = mh;

        return c;
    }

    /// <summary>
    /// Each of these four reads the native pointer from the wrapper and releases it, ignoring the
    /// Status.
    /// </summary>
    internal static unsafe void DisposeImageAttributes(Gdiplus.ImageAttributes* c) => GdipDisposeImageAttributes(*(Gdiplus.GpImageAttributes**)c);
    internal static unsafe void DeleteStringFormat(Gdiplus.StringFormat* c) => GdipDeleteStringFormat(*(Gdiplus.GpStringFormat**)c);
    internal static unsafe void DeleteFontFamily(Gdiplus.FontFamily* c) => GdipDeleteFontFamily(*(Gdiplus.GpFontFamily**)c);
    internal static unsafe void DeleteFont(Gdiplus.Font* c) => GdipDeleteFont(*(Gdiplus.GpFont**)c);
    /// <summary>
    /// The gj slot holds a StackPanel.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Windows.Controls.StackPanel RootGet(gj* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (System.Windows.Controls.StackPanel)handle.Target;
    }

    /// <summary>
    /// Same as RootGet for the gj slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Windows.Controls.StackPanel RootDeref(gj* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (System.Windows.Controls.StackPanel)handle.Target;
    }

    /// <summary>
    /// Retargets the gj handle in place.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe gj* RootSet(gj* c, System.Windows.Controls.StackPanel t)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// Frees the gj handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(gj* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// The gk slot holds a TextBlock.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Windows.Controls.TextBlock RootGet(gk* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (System.Windows.Controls.TextBlock)handle.Target;
    }

    /// <summary>
    /// Same as RootGet for the gk slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Windows.Controls.TextBlock RootDeref(gk* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (System.Windows.Controls.TextBlock)handle.Target;
    }

    /// <summary>
    /// Retargets the gk handle in place.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe gk* RootSet(gk* c, System.Windows.Controls.TextBlock t)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// Frees the gk handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(gk* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// The gl slot holds a ContentSource.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Private.Windows.ContentSource RootGet(gl* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Private.Windows.ContentSource)handle.Target;
    }

    /// <summary>
    /// Same as RootGet for the gl slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Private.Windows.ContentSource RootDeref(gl* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Private.Windows.ContentSource)handle.Target;
    }

    /// <summary>
    /// Retargets the gl handle in place.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe gl* RootSet(gl* c, Autodesk.Private.Windows.ContentSource t)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// Frees the gl handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(gl* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// Runs btl, then the Login balloon with a zero extra argument, then bur, in that order.
    /// </summary>
    internal static unsafe void WebServicesOnLogin(WebServicesWrapper* c)
    {
        btl(c);
        btr(c, WebServicesWrapper.BalloonType.Login, 0L);
        bur(c);
    }

    /// <summary>
    /// Logout inserts bto between btl and the balloon; bur still runs last.
    /// </summary>
    internal static unsafe void WebServicesOnLogout(WebServicesWrapper* c)
    {
        btl(c);
        bto(c);
        btr(c, WebServicesWrapper.BalloonType.Logout, 0L);
        bur(c);
    }

    /// <summary>
    /// Runs btm, then bus.
    /// </summary>
    internal static unsafe void WebServicesOnRefresh(WebServicesWrapper* c)
    {
        btm(c);
        bus(c);
    }

    /// <summary>
    /// Only but runs.
    /// </summary>
    internal static unsafe void WebServicesOnHide(WebServicesWrapper* c)
    {
        but(c);
    }

    /// <summary>
    /// Empty: idle notifications do nothing.
    /// </summary>
    internal static unsafe void WebServicesOnIdle(WebServicesWrapper* c)
    {
    }

    /// <summary>
    /// Always true, whatever c is.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool WebServicesIsAvailable(WebServicesWrapper* c) => true;
    /// <summary>
    /// Does nothing while amz is null. Otherwise it queries bzs, and when that returns null it runs
    /// bzq and then bub on amz. bto runs on amz in both cases.
    /// </summary>
    internal static unsafe void OnWebServicesRuntimeChanged(object sender, System.EventArgs args)
    {
        Autodesk.WebServicesUI.IWebServicesRuntime* webServicesRuntime;
        if (amz != null)
        {
            webServicesRuntime = bzs();
            if (amz != null && webServicesRuntime == null)
            {
                bzq(amz);
                bub(amz);
            }

            bto(amz);
        }
    }

    /// <summary>
    /// When buj returns true, the SessionExpired balloon is shown and bus runs; otherwise only but
    /// runs.
    /// </summary>
    internal static unsafe void WebServicesCheckSession(WebServicesWrapper* c)
    {
        if (buj(c))
        {
            btr(c, WebServicesWrapper.BalloonType.SessionExpired, 0L);
            bus(c);
        }
        else
        {
            but(c);
        }
    }

    /// <summary>
    /// Passes the shared amz straight through, so amz must be set whenever this timer can fire.
    /// </summary>
    internal static unsafe void OnSessionTimerTick(object sender, System.EventArgs e)
    {
        WebServicesCheckSession(amz);
    }

    /// <summary>
    /// The hc slot holds a RibbonCommandItem.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Windows.RibbonCommandItem RootGet(hc* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Windows.RibbonCommandItem)handle.Target;
    }

    /// <summary>
    /// Same as RootGet for the hc slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Windows.RibbonCommandItem RootDeref(hc* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Windows.RibbonCommandItem)handle.Target;
    }

    /// <summary>
    /// Frees the hc handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(hc* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// The hd slot holds a RibbonMenuItem.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Windows.RibbonMenuItem RootGet(hd* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Windows.RibbonMenuItem)handle.Target;
    }

    /// <summary>
    /// Same as RootGet for the hd slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Windows.RibbonMenuItem RootDeref(hd* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Windows.RibbonMenuItem)handle.Target;
    }

    /// <summary>
    /// Frees the hd handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(hd* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// The he slot holds a RibbonSeparator.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Windows.RibbonSeparator RootGet(he* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Windows.RibbonSeparator)handle.Target;
    }

    /// <summary>
    /// Same as RootGet for the he slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Windows.RibbonSeparator RootDeref(he* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Windows.RibbonSeparator)handle.Target;
    }

    /// <summary>
    /// Frees the he handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(he* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// The hb slot holds a RibbonItem; a subclass instance passes the cast.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Windows.RibbonItem RootGet(hb* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Windows.RibbonItem)handle.Target;
    }

    /// <summary>
    /// Same as RootGet for the hb slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Windows.RibbonItem RootDeref(hb* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Windows.RibbonItem)handle.Target;
    }

    /// <summary>
    /// Frees the hb handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(hb* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// Starts an hb slot with a null target.
    /// </summary>
    [System.Security.SecuritySafeCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe hb* RootInit(hb* c)
    {
        *(System.Int64*)c = (System.Int64)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        return c;
    }

    /// <summary>
    /// The ha slot holds a RibbonItemCollection.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Windows.RibbonItemCollection RootGet(ha* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Windows.RibbonItemCollection)handle.Target;
    }

    /// <summary>
    /// Same as RootGet for the ha slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Windows.RibbonItemCollection RootDeref(ha* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Windows.RibbonItemCollection)handle.Target;
    }

    /// <summary>
    /// Frees the ha handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(ha* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// Gives c a new handle to r's collection, so the two slots share one collection but need
    /// separate RootFree calls. Whatever c held before is overwritten without being freed.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ha* RootCopy(ha* c, ha* r)
    {
        System.IntPtr h;
        System.IntPtr copyPointer;
        System.Int64 copyValue;
        h = new System.IntPtr(*(System.Int64*)r);
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)h;
        copyPointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        copyValue = (System.Int64)copyPointer;
        *(System.Int64*)c = copyValue;
        return c;
    }

    /// <summary>
    /// The hf slot holds an InfoToolbar.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Internal.InfoCenter.InfoToolbar RootGet(hf* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Internal.InfoCenter.InfoToolbar)handle.Target;
    }

    /// <summary>
    /// Same as RootGet for the hf slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Internal.InfoCenter.InfoToolbar RootDeref(hf* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Internal.InfoCenter.InfoToolbar)handle.Target;
    }

    /// <summary>
    /// Frees the hf handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(hf* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// The hg slot holds a DispatcherTimer.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Windows.Threading.DispatcherTimer RootGet(hg* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (System.Windows.Threading.DispatcherTimer)handle.Target;
    }

    /// <summary>
    /// Same as RootGet for the hg slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Windows.Threading.DispatcherTimer RootDeref(hg* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (System.Windows.Threading.DispatcherTimer)handle.Target;
    }

    /// <summary>
    /// Retargets the hg handle; the previous timer is not stopped here.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe hg* RootSet(hg* c, System.Windows.Threading.DispatcherTimer t)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// Frees the hg handle and zeroes the slot; the timer itself is not stopped here.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(hg* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// Starts an hg slot with a null target.
    /// </summary>
    [System.Security.SecuritySafeCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe hg* RootInit(hg* c)
    {
        *(System.Int64*)c = (System.Int64)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        return c;
    }

    /// <summary>
    /// The hh slot holds a boxed value type. RootGet returns that box, and a copy unboxed from it
    /// is independent of the stored value.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.ValueType RootGet(hh* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (System.ValueType)handle.Target;
    }

    /// <summary>
    /// Same as RootGet for the hh slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.ValueType RootDeref(hh* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (System.ValueType)handle.Target;
    }

    /// <summary>
    /// Replaces the stored box with t.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe hh* RootSet(hh* c, System.ValueType t)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// Frees the hh handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(hh* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// The hi slot holds a Watcher.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Watcher RootGet(hi* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Watcher)handle.Target;
    }

    /// <summary>
    /// Same as RootGet for the hi slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Watcher RootDeref(hi* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Watcher)handle.Target;
    }

    /// <summary>
    /// Retargets the hi handle in place.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe hi* RootSet(hi* c, Watcher t)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// Frees the hi handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(hi* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// Starts an hi slot with a null target.
    /// </summary>
    [System.Security.SecuritySafeCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe hi* RootInit(hi* c)
    {
        *(System.Int64*)c = (System.Int64)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        return c;
    }

    /// <summary>
    /// The hj slot holds a WebServicesLoginButton.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Internal.InfoCenter.WebServicesLoginButton RootGet(hj* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Internal.InfoCenter.WebServicesLoginButton)handle.Target;
    }

    /// <summary>
    /// Same as RootGet for the hj slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Autodesk.Internal.InfoCenter.WebServicesLoginButton RootDeref(hj* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        return (Autodesk.Internal.InfoCenter.WebServicesLoginButton)handle.Target;
    }

    /// <summary>
    /// Retargets the hj handle in place.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe hj* RootSet(hj* c, Autodesk.Internal.InfoCenter.WebServicesLoginButton t)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// Frees the hj handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RootFree(hj* c)
    {
        System.IntPtr h;
        h = new System.IntPtr(*(System.Int64*)c);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)h;
        handle.Free();
        *(System.Int64*)c = 0L;
    }

    /// <summary>
    /// Starts an hj slot with a null target.
    /// </summary>
    [System.Security.SecuritySafeCritical, System.Diagnostics.DebuggerStepThrough]
    internal static unsafe hj* RootInit(hj* c)
    {
        *(System.Int64*)c = (System.Int64)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        return c;
    }

    /// <summary>
    /// Forwards both operands to bmc and returns its one-byte bool.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool StringEquals(std.z* _Left, char* _Right) => bmc(_Left, _Right);
}
