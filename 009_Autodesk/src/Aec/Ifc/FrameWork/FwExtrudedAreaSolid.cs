using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
  // ExtrudedAreaSolid
  //-----------------------------------------------------
  // SYNOPSIS:
  // BASE CLASS: SweptSolid
  // REMARKS:
  // The Extruded_Area_Solid consists of a 3D geometric representation
  // constructed by sweeping a 2D cross-sectional area along
  // a linear path by a Depth value (attribute) with a Directrix.
  /// <summary>Extruded Area Solid geometry class.</summary>
  //-----------------------------------------------------
  public class FwExtrudedAreaSolid : FwSweptSolid
  {
    //-----------------------------------------------------
    //  Copy Constructor (Deep Copy)
    //-----------------------------------------------------
    //  Note: 1. If a class contains a pointer,it should
    //  always  implement a copy constructor.
    //  2. The base class portion of an object (inherited
    //  data) has to be copied also.
    //-----------------------------------------------------
    public FwExtrudedAreaSolid(FwExtrudedAreaSolid obj) : base(obj)
    {
      m_alreadyDisposed = false;
      bool constructed = false;
      try
      {
        this.Initialize();
        this.GeometryType = enumGeoType.kExtrudedAreaSolid;
        this.m_extrusion = (FwVector) null;
        // The extrusion is cloned so each copy releases its own vector.
        if (obj.m_extrusion != null)
          this.m_extrusion = (FwVector) obj.m_extrusion.Clone();

        GC.KeepAlive(this);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          base.Dispose(true);
      }
    }

    unsafe public FwExtrudedAreaSolid(OdDAIObjectId* hOdItem) : base(hOdItem)
    {
      bool constructed = false;
      try
      {
        this.Initialize();
        this.GeometryType = enumGeoType.kExtrudedAreaSolid;
        this.m_extrusion = (FwVector) null;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          base.Dispose(true);
      }
    }

    // Constructor
    //-----------------------------------------------------
    // SYNOPSIS:
    // ARGUMENTS: extrusion (I):
    //            position (I):
    //            profile(I):
    // REMARKS: Creates an Extruded Area Solid geometry from
    // the parameters passed in. The memory passed in position
    // extrusion, and profile is deleted by the destructor.
    //-----------------------------------------------------
    public FwExtrudedAreaSolid(FwVector extrusion, FwCoordinate position, FwProfile profile)
      : base(position, profile)
    {
      m_alreadyDisposed = false;
      bool constructed = false;
      try
      {
        this.Initialize();
        this.GeometryType = enumGeoType.kExtrudedAreaSolid;

        // Takes ownership of extrusion and marks it as a direction vector.
        m_extrusion = extrusion;
        extrusion.VectorType = enumVectorType.kDirection;

        GC.KeepAlive(this);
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

    // Clone
    //-----------------------------------------------------
    // SYNOPSIS:
    // Returns a copy of the geometry.
    /// <summary>Make a clone of this geometry.</summary>
    /// <returns>The cloned geometry.</returns>
    //-----------------------------------------------------
    public override FwGeometry Clone()
    {
      return new FwExtrudedAreaSolid(this);
    }

    /// <summary>Extruded vector.</summary>
    public FwVector Extrusion
    {
      get
      {
        return this.m_extrusion;
      }
    }

    /// <summary>
    /// The depth is the vector's length, e.g. an extrusion of (0, 0, 2.5) gives a depth of 2.5.
    /// </summary>
    public double GetExtrusionDepth()
    {
      double len = this.m_extrusion.GetLength();
      GC.KeepAlive(this);
      return (double) len;
    }

    // Initialize
    //-----------------------------------------------------
    // SYNOPSIS:
    // REMARKS: Sets data elements to NULL or their initial values.
    //-----------------------------------------------------
    void Initialize()
    {
      this.GeometryType = enumGeoType.kExtrudedAreaSolid; // Put the correct base type.

      this.m_extrusion = (FwVector) null;
    }

    void Destroy()
    {
      FwVector extrusion = this.m_extrusion;
      if (extrusion != null)
      {
        extrusion.Dispose();
        this.m_extrusion = (FwVector) null;
      }
    }

    void ValidateData()
    {
      object[] messageArguments;
      // Position is optional; when present it must be a 3D coordinate.
      FwCoordinate position = this.m_position;
      if(position != null)
      {
        if(position.CoordinateType != enumCoordinateType.kCoordinate_3D)
        {
          messageArguments = new object[2] { nameof(FwExtrudedAreaSolid), "Position" };
          throw new FwGeometryException(1007, messageArguments);
        }
      }
      FwVector extrusion = this.m_extrusion;
      // The absolute dot product with local z is the extrusion's z component, e.g. (1, 0, 0) gives
      // 0 and is rejected; the 1E-08 tolerance also rejects near-perpendicular vectors.
      double zComponent = Math.Abs(extrusion.DotProduct(new FwVector(0.0, 0.0, 1.0)));
      if (zComponent < 1E-08)
      {
        messageArguments = new object[2]
        {
          nameof(FwExtrudedAreaSolid),
          "The ExtrudedDirection shall not be perpendicular to the local z-axis"
        };
        throw new FwGeometryException(1001, messageArguments);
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

    private FwVector m_extrusion;
    private bool m_alreadyDisposed;
  }
}
