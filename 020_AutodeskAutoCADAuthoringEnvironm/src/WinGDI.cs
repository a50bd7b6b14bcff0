/*
 * P/Invoke declarations for three gdi32 functions, with the standard raster-operation codes to
 * pass as BitBlt's dwRop.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
	internal sealed class WinGDI
	{
		public const int SRCCOPY      = 0x00CC0020;
		public const int SRCERASE     = 0x00440328;
		public const int SRCINVERT    = 0x00660046;
		public const int DSTINVERT    = 0x00550009;
		public const int SRCAND       = 0x008800C6;
		public const int SRCPAINT     = 0x00EE0086;

		/// <summary>
		/// Copies an nWidth by nHeight block from (nXSrc, nYSrc) in hdcSrc to (nXDest, nYDest) in
		/// hdcDest; it returns false on failure.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern bool BitBlt(
								IntPtr hdcDest,
								int    nXDest,
								int    nYDest,
								int    nWidth,
								int    nHeight,
								IntPtr hdcSrc,
								int    nXSrc,
								int    nYSrc,
								int    dwRop);
	
		[DllImport("gdi32.dll")]
		public static extern IntPtr CreateDC(
								string driverName,
								string deviceName,
								string output,
								IntPtr lpInitData);
	
		/// <summary>
		/// Releases a device context obtained from CreateDC.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern bool DeleteDC(IntPtr dc);
	}
}
