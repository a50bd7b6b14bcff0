/*
 * Public sequential struct of Size 4 around an IfcZone.Hnd; the constructor copies the handle of
 * rZone.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IfcZone_Hnd
{
	public IfcZone_Hnd(IfcZone_Hnd rZone) { m_hndUnderlying = rZone.m_hndUnderlying; }

	public IfcZone.Hnd m_hndUnderlying;
}
