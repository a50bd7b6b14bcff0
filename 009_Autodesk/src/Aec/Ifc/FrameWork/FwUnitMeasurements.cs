namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>A set of length, angle, area and volume units (the source or target units of a FwUnitConverter).</summary>
	public class FwUnitMeasurements : IUnitMeasurements
	{
		public FwAngleMeasure AngleUnit { get; set; }
		public FwLengthMeasure LengthUnit { get; set; }
		public FwAreaMeasure AreaUnit { get; set; }
		public FwVolumeMeasure VolumeUnit { get; set; }
	}
}
