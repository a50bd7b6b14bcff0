/*
 * Public sequential struct of Size 4 around an IfcSpace.Hnd; the constructor copies the argument's
 * handle.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IfcSpace_Hnd
{
	public IfcSpace_Hnd(IfcSpace_Hnd rSpatailStructure) { m_hndUnderlying = rSpatailStructure.m_hndUnderlying; }

	public IfcSpace.Hnd m_hndUnderlying;
}
