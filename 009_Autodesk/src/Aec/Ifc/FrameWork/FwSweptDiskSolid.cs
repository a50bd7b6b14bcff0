using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
  /// <summary>
  /// A solid made by sweeping a disk, optionally hollow, along a curve; it owns the curve.
  /// </summary>
  public class FwSweptDiskSolid : FwSolid
  {

    public FwSweptDiskSolid(FwSweptDiskSolid obj) : base(obj)
    {
      m_alreadyDisposed = false;
      bool constructed = false;
      try
      {
        this.Initialize();

        FwCurve extrusionCurve = obj.m_extrusionCurve;

        // The curve is cloned; a source with a null curve, such as a solid loaded from a handle,
        // gives a copy with none.
        if (extrusionCurve != null)
          this.m_extrusionCurve = (FwCurve) extrusionCurve.Clone();
        this.m_startParam = obj.m_startParam;
        this.m_endParam = obj.m_endParam;
        this.m_radius = obj.m_radius;
        this.m_innerRadius = obj.m_innerRadius;

        GC.KeepAlive(this);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// Bound to a model handle; unlike the other constructors Initialize is not called, so fields
    /// keep their default values.
    /// </summary>
    unsafe public FwSweptDiskSolid(OdDAIObjectId* hOdItem) : base(hOdItem)
    {
      bool constructed = false;
      try
      {
        this.GeometryType = enumGeoType.kSweptDiskSolid;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          base.Dispose(true);
      }
    }

    // Constructor with NO innerRadius
    /// <summary>
    /// Create an disk having extrusion curve and a radius value (mainly for circle).
    /// </summary>
    /// <param name="extrudeCurve">Reference curve is passed to extrude</param>
    /// <param name="startParam">start parameter of the curve</param>
    /// <param name="endParam">end parameter of the curve</param>
    /// <param name="radius">Outer radius of the curve</param>
    public FwSweptDiskSolid(FwCurve extrudeCurve, double startParam, double endParam, double radius)
    {
      m_alreadyDisposed = false;
      bool constructed = false;
      try
      {
        this.Initialize();
        this.m_extrusionCurve = extrudeCurve;
        this.m_startParam = startParam;
        this.m_endParam = endParam;
        // No inner radius: it stays 0 from Initialize, giving a full disk.
        this.m_radius = radius;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          base.Dispose(true);
      }
    }

    // Constructor with innerRadius
    /// <summary>
    /// Create an disk having extrusion curve, a radius and innerRadius value (mainly for circle).
    /// </summary>
    /// <param name="extrudeCurve">Reference curve is passed to extrude</param>
    /// <param name="startParam">start parameter of the curve</param>
    /// <param name="endParam">end parameter of the curve</param>
    /// <param name="radius">Outer radius of the curve</param>
    /// <param name="innerRadius">Inner radius of the curve</param>
    public FwSweptDiskSolid(FwCurve extrudeCurve, double startParam, double endParam, double radius, double innerRadius)
    {
      m_alreadyDisposed = false;
      bool constructed = false;
      try
      {
        this.Initialize();
        this.m_extrusionCurve = extrudeCurve;
        this.m_startParam = startParam;
        this.m_endParam = endParam;
        this.m_radius = radius;
        this.m_innerRadius = innerRadius;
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
      return new FwSweptDiskSolid(this);
    }

    public FwCurve ExtrusionCurve
    {
      get
      {
        return this.m_extrusionCurve;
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

    public double Radius
    {
      get
      {
        return this.m_radius;
      }
    }

    public double InnerRadius
    {
      get
      {
        return this.m_innerRadius;
      }
    }

    protected void ValidateData()
    {
      object[] messageArguments;

      // Radius must be strictly positive; 0 is rejected.
      if(this.m_radius <= 0.0)
      {
        {
          object[] radiusArguments = new object[2] { nameof(FwSweptDiskSolid), "Radius" };
          throw new FwGeometryException(1013, radiusArguments);
        }
      }
      // An inner radius of 0 is allowed and means a solid disk.
      if(this.m_innerRadius < 0.0)
      {
        {
          messageArguments = new object[1] { nameof(FwSweptDiskSolid) };
          throw new FwGeometryException(1014, messageArguments);
        }
      }
      if (this.m_extrusionCurve.Dim != 3)
      {
        messageArguments = new object[2]
        {
          nameof(FwSweptDiskSolid),
          "The ExtrudeCurve shall be a curve in three dimensional space"
        };
        throw new FwGeometryException(1001, messageArguments);
      }
      // Inner must be smaller than outer, e.g. radius 2 with inner 2 is rejected, inner 1.5
      // passes.
      if (this.m_innerRadius >= this.m_radius)
      {
        messageArguments = new object[2]
        {
          nameof(FwSweptDiskSolid),
          "Radius shall be greater than InnerRadius"
        };
        throw new FwGeometryException(1001, messageArguments);
      }
    }

    void Initialize()
    {
      this.m_extrusionCurve = (FwCurve) null;
      this.m_startParam = 0.0;
      this.m_endParam = 1.0; // by Default, the parameter range is between 0 and 1.
      this.m_radius = 0.0;
      this.m_innerRadius = 0.0;

      this.GeometryType = enumGeoType.kSweptDiskSolid;  // Put the correct base type.
    }

    void Destroy()
    {
      FwCurve extrusionCurve = this.m_extrusionCurve;
      if (extrusionCurve != null)
      {
        extrusionCurve.Dispose();
        this.m_extrusionCurve = (FwCurve) null;
      }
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

    protected FwCurve m_extrusionCurve;
    protected double m_startParam;
    protected double m_endParam;
    protected double m_radius;
    protected double m_innerRadius;
    private bool m_alreadyDisposed;
  }
}
