/*
 * Public sequential struct of Size 4 wrapping an IfcCurtainWall.Hnd, which the constructor copies
 * from its argument.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IfcCurtainWall_Hnd
{
	public IfcCurtainWall_Hnd(IfcCurtainWall_Hnd rCurtailWall) { m_hndUnderlying = rCurtailWall.m_hndUnderlying; }

	public IfcCurtainWall.Hnd m_hndUnderlying;
}
