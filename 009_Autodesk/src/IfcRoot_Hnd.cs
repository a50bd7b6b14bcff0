/*
 * Wraps an IfcRoot.Hnd in a sequential Size 4 struct; FwSample passes pointers to this type as its
 * handle.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IfcRoot_Hnd
{
	public IfcRoot_Hnd(IfcRoot_Hnd rRoot) { m_hndUnderlying = rRoot.m_hndUnderlying; }
	public IfcRoot.Hnd m_hndUnderlying;
}
