/*
 * Public sequential struct of Size 4 around an IfcObjectDefinition.Hnd, which the constructor
 * copies from obj.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IfcObjectDefinition_Hnd
{
	public IfcObjectDefinition_Hnd(IfcObjectDefinition_Hnd obj) { m_hndUnderlying = obj.m_hndUnderlying; }

	public IfcObjectDefinition.Hnd m_hndUnderlying;
}
