/*
 * Internal sequential Size 4 struct holding an IfcSpaceType.Hnd; the constructor copies another
 * instance's handle.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct IfcSpaceType_Hnd
{
	public IfcSpaceType_Hnd(IfcSpaceType_Hnd rSpaceType) { m_hndUnderlying = rSpaceType.m_hndUnderlying; }

	public IfcSpaceType.Hnd m_hndUnderlying;
}
