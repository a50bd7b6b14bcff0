/*
 * Holds an IfcWindow.Hnd in a sequential struct of Size 4; the constructor copies it from rWindow.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct IfcWindow_Hnd
{
	public IfcWindow_Hnd(IfcWindow_Hnd rWindow) { m_hndUnderlying = rWindow.m_hndUnderlying; }

	public IfcWindow.Hnd m_hndUnderlying;
}
