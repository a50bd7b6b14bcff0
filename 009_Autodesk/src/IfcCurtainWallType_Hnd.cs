/*
 * Wraps one IfcCurtainWallType.Hnd in a public sequential struct of Size 4; constructing from
 * another instance copies its handle.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IfcCurtainWallType_Hnd
{
	public IfcCurtainWallType_Hnd(IfcCurtainWallType_Hnd rCurtainWallType) { m_hndUnderlying = rCurtainWallType.m_hndUnderlying; }

	public IfcCurtainWallType.Hnd m_hndUnderlying;
}
