/*
 * Holds an IfcStair.Hnd in a public sequential Size 4 struct; the constructor copies another
 * instance's handle.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IfcStair_Hnd
{
	public IfcStair_Hnd(IfcStair_Hnd rStair) { m_hndUnderlying = rStair.m_hndUnderlying; }

	public IfcStair.Hnd m_hndUnderlying;
}
