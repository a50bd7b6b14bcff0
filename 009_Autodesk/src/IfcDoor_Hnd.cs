/*
 * Holds one IfcDoor.Hnd in a sequential struct of Size 4; the constructor copies it from another
 * instance.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IfcDoor_Hnd
{
	public IfcDoor_Hnd(IfcDoor_Hnd rDoor) { m_hndUnderlying = rDoor.m_hndUnderlying; }

	public IfcDoor.Hnd m_hndUnderlying;
}
