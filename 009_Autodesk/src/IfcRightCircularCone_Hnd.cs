/*
 * Public sequential struct of Size 4 holding an IfcRightCircularCone.Hnd; the constructor copies
 * it from rCone.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IfcRightCircularCone_Hnd
{
	public IfcRightCircularCone_Hnd(IfcRightCircularCone_Hnd rCone) { m_hndUnderlying = rCone.m_hndUnderlying; }

	public IfcRightCircularCone.Hnd m_hndUnderlying;
}
