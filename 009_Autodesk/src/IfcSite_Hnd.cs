/*
 * Public sequential struct of Size 4 holding an IfcSite.Hnd, which the constructor copies from
 * another instance.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IfcSite_Hnd
{
	public IfcSite_Hnd(IfcSite_Hnd rSite) { m_hndUnderlying = rSite.m_hndUnderlying; }

	public IfcSite.Hnd m_hndUnderlying;
}
