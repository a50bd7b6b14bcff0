namespace Autodesk.Aec.Ifc.FrameWork
{
  /// <summary>
  /// This enum represents the different types of entities 
  /// transveived as a input to the Ifc Framework.
  /// </summary>
  public enum NodeType
  {
    /// <summary>
    /// Undefined is 0, so a default NodeType value means the entity kind is not set.
    /// </summary>
    Undefined,
    IFile,
    IInstance,
    IAssembly,
    IPart,
    IGroup,
    IBrep,
    IMaterial,
    IConfig,
    ICurve,
    ILayer,
    IRenderStyle
  }
  public enum enumCoordinateType
  {
    /// <summary>
    /// Values are set explicitly so each member equals its dimension count, for example
    /// kCoordinate_3D casts to 3.
    /// </summary>
    kCoordinate_1D = 1,
    kCoordinate_2D = 2,
    kCoordinate_3D = 3
  };
  /// <summary>
  /// Holds the units in which angle, length, area and volume values are read.
  /// </summary>
  public interface IUnitMeasurements
  {
    FwAngleMeasure AngleUnit { get; set; }
    FwLengthMeasure LengthUnit { get; set; }
    FwAreaMeasure AreaUnit { get; set; }
    FwVolumeMeasure VolumeUnit { get; set; }
  }
}
