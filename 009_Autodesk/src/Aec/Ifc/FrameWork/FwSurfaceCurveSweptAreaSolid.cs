using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
  /// <summary>
  /// Solid made by sweeping the profile along a curve lying on a reference surface, between two
  /// curve parameters; it owns the curve and the surface.
  /// </summary>
  public class FwSurfaceCurveSweptAreaSolid : FwSweptSolid
  {
    //-----------------------------------------------------
    //  Copy Constructor (Deep Copy)
    //-----------------------------------------------------
    //  Note: 1. If a class contains a pointer,it should
    //  always  implement a copy constructor.
    //  2. The base class portion of an object (inherited
    //  data) has to be copied also.
    //-----------------------------------------------------
    public FwSurfaceCurveSweptAreaSolid(FwSurfaceCurveSweptAreaSolid obj) : base(obj)
    {
      m_alreadyDisposed = false;
      bool constructed = false;
      try
      {
        this.Initialize();

        this.m_extrusionCurve = (FwCurve) null;
        this.m_referenceSurface = (FwSurface) null;
        // Curve and surface are cloned; a null one, as in a solid loaded from a handle, stays null.
        if (obj.m_extrusionCurve != null)
          this.m_extrusionCurve = (FwCurve) obj.m_extrusionCurve.Clone();
        if (obj.m_referenceSurface != null)
          this.m_referenceSurface = (FwSurface) obj.m_referenceSurface.Clone();
        this.m_startParam = obj.m_startParam;
        this.m_endParam = obj.m_endParam;

        GC.KeepAlive(this);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          base.Dispose(true);
      }
    }

    unsafe public FwSurfaceCurveSweptAreaSolid(OdDAIObjectId* hOdItem) : base(hOdItem)
    {
      bool constructed = false;
      try
      {
        this.Initialize();
        constructed = true;
      }
      finally
      {
        if (!constructed)
          base.Dispose(true);
      }
    }

    //-----------------------------------------------------
    // Constructor
    //-----------------------------------------------------
    // SYNOPSIS:
    // ARGUMENTS: extrusionCurve (I):
    //            referenceSurface (I):
    //            startParam (I):
    //            endParam (I):
    //            position (I):
    //            profile (I):
    // REMARKS: Creates a Surface Curve Swept Area Solid geometry from
    // the parameters passed in. The memory passed in referenceSurface
    // and extrusionCurve is deleted by the destructor.
    //-----------------------------------------------------
    public FwSurfaceCurveSweptAreaSolid(FwCurve extrusionCurve, FwSurface referenceSurface,
                               double startParam, double endParam,
                               FwCoordinate position, FwProfile profile)
      : base(position, profile)
    {
      m_alreadyDisposed = false;
      bool constructed = false;
      try
      {
        this.Initialize();

        this.m_extrusionCurve = extrusionCurve;
        this.m_referenceSurface = referenceSurface;
        this.m_startParam = startParam;
        this.m_endParam = endParam;
        // Repeats the assignment already made by the base constructor, so position stays owned
        // once.
        this.m_position = position;

        constructed = true;
      }
      finally
      {
        if (!constructed)
          base.Dispose(true);
      }
    }

    private void DisposeOnce()
    {
      if (!this.m_alreadyDisposed)
      {
        this.Destroy();
        this.m_alreadyDisposed = true;
      }
    }

    public override FwGeometry Clone()
    {
      return new FwSurfaceCurveSweptAreaSolid(this);
    }

    public FwCurve ExtrusionCurve
    {
      get
      {
        return this.m_extrusionCurve;
      }
    }

    public FwSurface ReferenceSurface
    {
      get
      {
        return this.m_referenceSurface;
      }
    }

    public double StartParam
    {
      get
      {
        return this.m_startParam;
      }
    }

    public double EndParam
    {
      get
      {
        return this.m_endParam;
      }
    }

    // Initialize
    //-----------------------------------------------------
    // SYNOPSIS:
    // REMARKS: Sets data elements to NULL or their initial values.
    //-----------------------------------------------------
    void Initialize()
    {
      this.m_extrusionCurve = (FwCurve) null;
      this.m_referenceSurface = (FwSurface) null;

      this.GeometryType = enumGeoType.kSurfaceCurveSweptAreaSolid;
      // Default parameter range is 0 to 1; a constructed object replaces both values, and neither
      // is checked for order.
      this.m_startParam = 0.0;
      this.m_endParam = 1.0; // by Default, the parameter range is between 0 and 1.
    }

    void Destroy()
    {
      FwSurface referenceSurface = this.m_referenceSurface;
      FwCurve extrusionCurve = this.m_extrusionCurve;
      if (extrusionCurve != null)
      {
        extrusionCurve.Dispose();
        this.m_extrusionCurve = (FwCurve) null;
      }
      if (referenceSurface != null)
      {
        referenceSurface.Dispose();
        this.m_referenceSurface = (FwSurface) null;
      }
    }

    void ValidateData()
    {
      FwCoordinate position = this.m_position;
      if(position != null)
      {
        // Only the dimension of the position is checked here, not the curve or the parameter
        // range.
        if(position.Dim != 3)
        {
          object[] messageArguments = new object[1] { "FwSurfaceCurveSweptAreaSolidPosition" };
          throw new FwGeometryException(1007, messageArguments);
        }
      }
      GC.KeepAlive(this);
    }

    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        try
        {
          DisposeOnce();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(disposing);
    }

    FwCurve m_extrusionCurve;
    FwSurface m_referenceSurface;
    double m_startParam;
    double m_endParam;
    bool m_alreadyDisposed;
  }
}
