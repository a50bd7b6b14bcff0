/*
 * Sequential Size 4 struct wrapping an IfcRamp.Hnd; constructing from another instance copies its
 * handle.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IfcRamp_Hnd
{
	public IfcRamp_Hnd(IfcRamp_Hnd rRamp) { m_hndUnderlying = rRamp.m_hndUnderlying; }

	public IfcRamp.Hnd m_hndUnderlying;
}
