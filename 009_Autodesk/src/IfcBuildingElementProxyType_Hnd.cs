/*
 * Public struct laid out sequentially with Size 4, holding an IfcBuildingElementProxyType.Hnd that
 * its constructor copies from another instance.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IfcBuildingElementProxyType_Hnd
{
	public IfcBuildingElementProxyType_Hnd(IfcBuildingElementProxyType_Hnd rProxyType) { m_hndUnderlying = rProxyType.m_hndUnderlying; }

	public IfcBuildingElementProxyType.Hnd m_hndUnderlying;
}
