/*
 * Sequential Size 4 struct holding an IfcRightCircularCylinder.Hnd; its field is m_hndCylinder,
 * not m_hndUnderlying as in the other handle structs.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IfcRightCircularCylinder_Hnd
{
	public IfcRightCircularCylinder_Hnd(IfcRightCircularCylinder_Hnd rCylinder) { m_hndCylinder = rCylinder.m_hndCylinder; }

	public IfcRightCircularCylinder.Hnd m_hndCylinder;
}
