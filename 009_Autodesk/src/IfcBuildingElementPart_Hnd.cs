/*
 * Public sequential struct of declared Size 4 wrapping an IfcBuildingElementPart.Hnd; the
 * constructor copies the handle from another instance.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IfcBuildingElementPart_Hnd
{
	public IfcBuildingElementPart_Hnd(IfcBuildingElementPart_Hnd rBuildingElementPart) { m_hndUnderlying = rBuildingElementPart.m_hndUnderlying; }

	public IfcBuildingElementPart.Hnd m_hndUnderlying;
}
