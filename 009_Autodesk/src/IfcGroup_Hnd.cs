/*
 * Wraps an IfcGroup.Hnd in a sequential Size 4 struct; the constructor copies another instance's
 * handle.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IfcGroup_Hnd
{
	public IfcGroup_Hnd(IfcGroup_Hnd group) { m_hndUnderlying = group.m_hndUnderlying; }

	public IfcGroup.Hnd m_hndUnderlying;
}
