/*
 * Holds an IfcRailing.Hnd in a sequential struct of Size 4; the constructor copies another
 * instance's handle.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IfcRailing_Hnd
{
	public IfcRailing_Hnd(IfcRailing_Hnd rRailing) { m_hndUnderlying = rRailing.m_hndUnderlying; }

	public IfcRailing.Hnd m_hndUnderlying;
}
