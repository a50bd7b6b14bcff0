/*
 * Internal, sequentially laid out struct of Size 4 around an IfcColumnType.Hnd; the constructor
 * copies another instance's handle.
 */
using System.Runtime.InteropServices;
using Autodesk.Express;

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct IfcColumnType_Hnd
{
	public IfcColumnType_Hnd(IfcColumnType_Hnd rColumnType) { m_hndUnderlying = rColumnType.m_hndUnderlying; }

	public IfcColumnType.Hnd m_hndUnderlying;
}
