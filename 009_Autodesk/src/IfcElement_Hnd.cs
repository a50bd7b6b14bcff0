/*
 * Public sequential struct of Size 4 around an IfcElement.Hnd; its constructor copies the
 * argument's handle.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IfcElement_Hnd
{
	public IfcElement_Hnd(IfcElement_Hnd rElement) { m_hndUnderlying = rElement.m_hndUnderlying; }
	
	public IfcElement.Hnd m_hndUnderlying;
}
