/*
 * Classification and geometry-option sets for structural and building elements. Members without
 * explicit values count up from 0, and each enum's default value is 0.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
  public enum enumBeamType
  {
    kBeam,
    kJoist,
    kLintel,
    kT_Beam,
    kUserDefined,
    kUndefined,
    kHollowCore,
    kSpandrel
  };
  public enum enumBlockType
  {
    kBlock,
    kBoundingBox
  };
  public enum enumBrepShellType
  {
    kFaceBased,
    kShellBased
  };
  public enum enumBuildingElementProxyType
  {
    kCOMPLEX,
    kELEMENT,
    kPARTIAL,
    kPROVISIONFORVOID,
    kUSERDEFINED,
    kNOTDEFINED
  };
  public enum enumCSGOperator
  {
    kDifference,
    kUnion,
    kIntersection
  };
  public enum enumColumnType
  {
    kColumn,
    kUserDefined,
    kUndefined,
    kPilaster
  };
  public enum enumCornerWindowMeasureType
  {
    /// <summary>
    /// Numbering starts at 1, so kCenter is 2 and kOuter is 3, and the default value 0 matches no
    /// member.
    /// </summary>
    kInner = 1,
    kCenter,
    kOuter
  };
  public enum enumCurtainWallType
  {
    kUserDefined,
    kUndefined
  };
  public enum enumCompositionType
  {
    kIfcCOMPLEX,
    kIfcELEMENT,
    kIfcPARTIAL,
    /// <summary>
    /// kIfcUninitialize is 3, while the default value 0 is kIfcCOMPLEX.
    /// </summary>
    kIfcUninitialize,
  };

}
