/*
 * Public sequential Size 4 struct wrapping an IfcWall.Hnd; the constructor copies the handle of
 * rWall.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IfcWall_Hnd
{
	public IfcWall_Hnd(IfcWall_Hnd rWall) { m_hndUnderlying = rWall.m_hndUnderlying; }

	public IfcWall.Hnd m_hndUnderlying;
}
