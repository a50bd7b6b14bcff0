/*
 * Sequential struct of Size 4 holding an IfcSpatialStructureElement.Hnd; the copy constructor
 * takes its handle from another instance.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IfcSpatialStructureElement_Hnd
{
	public IfcSpatialStructureElement_Hnd(IfcSpatialStructureElement_Hnd rSpatialStructure) { m_hndUnderlying = rSpatialStructure.m_hndUnderlying; }

	public IfcSpatialStructureElement.Hnd m_hndUnderlying;
}
