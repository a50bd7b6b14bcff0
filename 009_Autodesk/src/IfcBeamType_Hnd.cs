/*
 * Internal sequential struct of Size 4 wrapping one IfcBeamType.Hnd; its constructor copies
 * another instance's handle.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct IfcBeamType_Hnd
{
	public IfcBeamType_Hnd(IfcBeamType_Hnd rBeamType) { m_hndUnderlying = rBeamType.m_hndUnderlying; }

	public IfcBeamType.Hnd m_hndUnderlying;
}
