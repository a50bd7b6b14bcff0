/*
 * A plain RGB holder whose Clone copies the three components into a new instance. Dispose does
 * nothing because only doubles are held.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>An RGB colour (IfcColourRgb), components 0..1.</summary>
	public class FwColourRgb : IDisposable
	{
		public FwColourRgb(double red, double green, double blue)
		{
			Red = red;
			Green = green;
			Blue = blue;
		}

		public double Red { get; set; }
		public double Green { get; set; }
		public double Blue { get; set; }

		public FwColourRgb Clone()
		{
			return new FwColourRgb(Red, Green, Blue);
		}

		public void Dispose()
		{
		}
	}
}
