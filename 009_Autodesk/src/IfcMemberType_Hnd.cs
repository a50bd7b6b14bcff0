/*
 * Internal sequential struct of Size 4 holding an IfcMemberType.Hnd; the constructor copies it
 * from another instance.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct IfcMemberType_Hnd
{
	public IfcMemberType_Hnd(IfcMemberType_Hnd rMemberType) { m_hndUnderlying = rMemberType.m_hndUnderlying; }

	public IfcMemberType.Hnd m_hndUnderlying;
}
