using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.ColumnGridEx
{
	public partial class AecColumnGridExUtilities
	{
		/// <summary>
		/// A distance as the drawing shows it: unitType is the linear unit format (LUNITS values) and
		/// precision the number of places; -1 takes the drawing's current setting.
		/// </summary>
		public static string GetStringFromDistance(double value, int unitType, int precision)
		{
			DistanceUnitFormat format = unitType < 0 ? DistanceUnitFormat.Current : (DistanceUnitFormat)unitType;
			return Converter.DistanceToString(value, format, precision);
		}

		/// <summary>
		/// An angle (radians) as the drawing shows it: unitType is the angular unit format (AUNITS
		/// values) and precision the number of places; -1 takes the drawing's current setting.
		/// </summary>
		public static string GetStringFromAngle(double value, int unitType, int precision)
		{
			AngularUnitFormat format = unitType < 0 ? AngularUnitFormat.Current : (AngularUnitFormat)unitType;
			return Converter.AngleToString(value, format, precision);
		}
	}
}
