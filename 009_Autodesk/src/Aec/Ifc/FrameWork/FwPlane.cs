using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
  // Plane
  //-----------------------------------------------------
  // SYNOPSIS:
  // BASE CLASS: Surface
  // REMARKS: A Plane represented by a coordinate, that
  // has a normal parallel to the ZDir direction of the coordinate.
  /// <summary>Plane geometry class.</summary>
  //-----------------------------------------------------
  public class FwPlane : FwSurface
  {
    //-----------------------------------------------------
    // Constructor
    //-----------------------------------------------------
    public FwPlane(FwPlane obj) : base(obj)
    {
      m_alreadyDisposed = false;
      bool constructed = false;
      try
      {
        this.Initialize();
        // The coordinate is cloned so each plane releases its own; a source without one gives a
        // copy without one.
        this.m_coordinate = (FwCoordinate) obj.m_coordinate?.Clone();

        GC.KeepAlive(this);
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
    // ARGUMENTS: position (I):
    //            xdir (I):
    //            ydir (I):
    //            zdir (I):
    // REMARKS: Creates a Plane geometry from the position
    //          and directional cosines passed in.
    //-----------------------------------------------------
    public FwPlane(FwPoint position, FwVector xdir, FwVector ydir, FwVector zdir)
    {
      m_alreadyDisposed = false;
      bool constructed = false;
      try
      {
        this.Initialize();
        // A new coordinate is built from the four arguments; whether they are copied depends on
        // that constructor.
        this.m_coordinate = new FwCoordinate(position, xdir, ydir, zdir);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// Bound to a model handle; the coordinate stays null, so the getters below throw until it is
    /// filled.
    /// </summary>
    unsafe public FwPlane(OdDAIObjectId* hOdPlane) : base(hOdPlane)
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
      return new FwPlane(this);
    }

    //-----------------------------------------------------
    // GetPosition
    //-----------------------------------------------------
    // SYNOPSIS:
    // Returns the position of the geometry. Position is a
    // Coordinate that position the geometry in space.
    /// <summary>Get <see cref="FwCoordinate"/> of the surface.</summary>
    /// <returns><see cref="FwCoordinate"/> of the surface.</returns>
    //-----------------------------------------------------
    public override FwCoordinate GetPosition()
    {
      // Returns the owned coordinate itself, not a copy; disposing it would leave this plane with
      // a released coordinate.
      return this.m_coordinate;
    }

    //-----------------------------------------------------
    // GetLocation
    //-----------------------------------------------------
    // SYNOPSIS:
    // Return the location of the plane, which is the origin.
    /// <summary>Get location of <see cref="FwCoordinate"/>of the surface.</summary>
    /// <returns>Location of <see cref="FwCoordinate"/>of the surface.</returns>
    //-----------------------------------------------------
    public override FwPoint GetLocation()
    {
      FwPoint location = this.m_coordinate.Location;
      GC.KeepAlive(this);
      return location;
    }

    //-----------------------------------------------------
    // GetNormal
    //-----------------------------------------------------
    // SYNOPSIS:
    // Return the normal of the plane, which is z direction.
    /// <summary>Get normal vector of the surface.</summary>
    /// <returns>Normal vector of the surface.</returns>
    //-----------------------------------------------------
    public override FwVector GetNormal()
    {
      // The normal is the coordinate's z direction, returned without normalisation.
      FwVector zdir = this.m_coordinate.ZDir;
      GC.KeepAlive(this);
      return zdir;
    }

    public FwPoint Location
    {
      get
      {
        FwPoint location = this.m_coordinate.Location;
        GC.KeepAlive(this);
        return location;
      }
    }

    public FwVector XDir
    {
      get
      {
        FwVector xdir = this.m_coordinate.XDir;
        GC.KeepAlive(this);
        return xdir;
      }
    }

    public FwVector YDir
    {
      get
      {
        FwVector ydir = this.m_coordinate.YDir;
        GC.KeepAlive(this);
        return ydir;
      }
    }

    public FwVector ZDir
    {
      get
      {
        FwVector zdir = this.m_coordinate.ZDir;
        GC.KeepAlive(this);
        return zdir;
      }
    }

    //-----------------------------------------------------
    // Private functions
    //-----------------------------------------------------

    //-----------------------------------------------------
    //  Initialize
    //-----------------------------------------------------
    //  SYNOPSIS:
    //  REMARKS: Sets data elements to NULL or their initial values.
    //-----------------------------------------------------
    void Initialize()
    {
      this.GeometryType = enumGeoType.kPlane; // Put the correct base type.
      this.m_coordinate = (FwCoordinate) null;
      // A plane is always marked as three-dimensional.
      this.Dim = 3;
    }

    //-----------------------------------------------------
    //  Destroy
    //-----------------------------------------------------
    //   SYNOPSIS:
    //      REMARKS: Releases allocated memory for data elements.
    //-----------------------------------------------------
    void Destroy()
    {
      // The field is nulled after release so a second Destroy is harmless.
      FwCoordinate coordinate = this.m_coordinate;
      if (coordinate != null)
      {
        coordinate.Dispose();
        this.m_coordinate = (FwCoordinate) null;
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

    FwCoordinate m_coordinate;
    bool m_alreadyDisposed;
  }
}
