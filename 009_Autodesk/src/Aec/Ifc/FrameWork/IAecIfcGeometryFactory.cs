using Autodesk.Aec;

namespace Autodesk.Aec.Ifc.FrameWork
{
  /// <summary>
  /// Interface for creating Aecog profiles from internal curves
  /// </summary>
  public interface IAecIfcGeometryFactory
  {
    /// <summary>
    /// Converts one framework curve into a profile for the geometry library.
    /// </summary>
    Autodesk.Aec.Geometry.Profile  CreateAecProfilefromCurve(FwCurve curve);
  }
}
