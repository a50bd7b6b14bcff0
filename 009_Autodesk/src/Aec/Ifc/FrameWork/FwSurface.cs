using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
  // Surface
  //-----------------------------------------------------
  // SYNOPSIS:
  // BASE CLASS: Geometry
  // REMARKS: This class is an abstract class.
  // SEE ALSO: Plane, SurfaceCurveSweptAreaSolid, BoundedPlane,
  // HalfSpace
  /// <summary>Surface geometry abstract class.</summary>
  /// <remarks>This class is an abstract class.</remarks>
  //-----------------------------------------------------
  public abstract class FwSurface : FwGeometry
  {
    /// <summary>Get <see cref="FwCoordinate"/>of the surface.</summary>
    /// <returns><see cref="FwCoordinate"/> of the surface.</returns>
    public abstract FwCoordinate GetPosition();

    /// <summary>Get location of <see cref="FwCoordinate"/>of the surface.</summary>
    /// <returns>Location of <see cref="FwCoordinate"/>of the surface.</returns>
    public abstract FwPoint GetLocation();

    /// <summary>Get normal vector of the surface.</summary>
    /// <returns>Normal vector of the surface.</returns>
    public abstract FwVector GetNormal();

    //-----------------------------------------------------
    //  Generate
    //-----------------------------------------------------
    //  SYNOPSIS:
    /// <summary>Start Analytical Synthesis on the geometry,
    /// which will generate the child geometry objects that if defines.</summary>
    //-----------------------------------------------------
    public override void Generate()
    {
      if (HasOdHandle() == true)
      {
        // The warning count is taken before generation so new warnings can be reported under this
        // class's name afterwards.
        int warningCount = Autodesk.Aec.Ifc.Common.AppLogger.GetMessageStackWarningCount();
        try
        {
          base.Generate();
        }
        catch (FwException ex)
        {
          Autodesk.Aec.Ifc.Common.AppLogger.LogException(ex);
          throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { nameof(FwSurface) });
        }
        finally 
        { 
          if (warningCount != Autodesk.Aec.Ifc.Common.AppLogger.GetMessageStackWarningCount())
            Autodesk.Aec.Ifc.Common.AppLogger.LogWarning(
              Utils.GetMessageFromCode(IfcMessageCodes.MsgEmptyItemWarning, new object[] { nameof(FwSurface) }));
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>Check if this surface is <see cref="FwCurveBoundedPlane"/> or not.</summary>
    /// <returns>True, if this is the <see cref="FwCurveBoundedPlane"/>.</returns>
    public bool IsIfcCurveBoundedPlane()
    {
      // Tests the kBoundedPlane geometry type, which is how a curve-bounded plane is recognised.
      return this.GeometryType == enumGeoType.kBoundedPlane;
    }

    protected FwSurface(FwSurface obj) : base(obj)
    {
    }

    unsafe protected FwSurface(OdDAIObjectId* hODSurface) : base(hODSurface)
    {
    }

    protected FwSurface()
    {
    }

    void Initialize()
    {
    }

    void Destroy()
    {
    }

  }
}
