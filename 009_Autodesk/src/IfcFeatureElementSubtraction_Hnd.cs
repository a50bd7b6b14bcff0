/*
 * Sequential struct of Size 4 wrapping an IfcFeatureElementSubtraction.Hnd; the copy constructor
 * takes the handle from another instance.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IfcFeatureElementSubtraction_Hnd
{
	public IfcFeatureElementSubtraction_Hnd(IfcFeatureElementSubtraction_Hnd rFeature) { m_hndUnderlying = rFeature.m_hndUnderlying; }

	public IfcFeatureElementSubtraction.Hnd m_hndUnderlying;
}
