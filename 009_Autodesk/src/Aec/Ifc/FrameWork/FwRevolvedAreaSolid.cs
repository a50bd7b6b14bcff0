using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
  /// <summary>
  /// Solid made by revolving the profile by Angle about Axis; it owns the axis.
  /// </summary>
  public class FwRevolvedAreaSolid : FwSweptSolid
  {

    //-----------------------------------------------------
    //  Copy Constructor (Deep Copy)
    //-----------------------------------------------------
    //  Note: 1. If a class contains a pointer,it should
    //  always  implement a copy constructor.
    //  2. The base class portion of an object (inherited
    //  data) has to be copied also.
    //-----------------------------------------------------
    public FwRevolvedAreaSolid(FwRevolvedAreaSolid obj) : base(obj)
    {
      m_alreadyDisposed = false;
      bool constructed = false;
      try
      {
        this.Initialize();
        this.GeometryType = enumGeoType.kRevolvedAreaSolid;

        this.m_axis = (FwCoordinate) null;
        // The axis is deep copied and the angle copied by value; a null axis stays null.
        if (obj.m_axis != null)
          this.m_axis = (FwCoordinate) obj.m_axis.Clone();
        this.m_angle = obj.m_angle;

        GC.KeepAlive(this);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          base.Dispose(true);
      }
    }

    unsafe public FwRevolvedAreaSolid(OdDAIObjectId* hOdItem) : base(hOdItem)
    {
      bool constructed = false;
      try
      {
        this.Initialize();
        this.GeometryType = enumGeoType.kRevolvedAreaSolid;
        this.m_axis = (FwCoordinate) null;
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
    // ARGUMENTS: axis (I):
    //            angle (I):
    //            position (I):
    //            profile(I):
    // REMARKS: Creates a Revolved Area Solid geometry from
    // the parameters passed in. The memory passed in axis,
    // position and profile is deleted by the destructor.
    //-----------------------------------------------------
    public FwRevolvedAreaSolid(FwCoordinate axis, double angle,
                                      FwCoordinate position, FwProfile profile)
      : base(position, profile)
    {
      m_alreadyDisposed = false;
      bool constructed = false;
      try
      {
        this.Initialize();
        this.GeometryType = enumGeoType.kRevolvedAreaSolid;

        // Takes ownership of axis; the angle is stored unchecked.
        m_axis = axis;
        m_angle = angle;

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
      return new FwRevolvedAreaSolid(this);
    }

    public FwCoordinate Axis
    {
      get
      {
        return m_axis;
      }
    }

    public double Angle
    {
      get
      {
        return m_angle;
      }
    }

    // Initialize
    //-----------------------------------------------------
    // SYNOPSIS:
    // REMARKS: Sets data elements to NULL or their initial values.
    //-----------------------------------------------------
    void Initialize()
    {
      this.GeometryType = enumGeoType.kRevolvedAreaSolid;

      this.m_axis = (FwCoordinate) null;
    }

    void Destroy()
    {
      FwCoordinate axis = m_axis;
      if (axis != null)
      {
        axis.Dispose();
        this.m_axis = (FwCoordinate) null;
      }
    }

    void ValidateData()
    {
      object[] messageArguments;

      // The axis must be a 1D coordinate, i.e. a location and a direction only.
      if(this.m_axis.CoordinateType != enumCoordinateType.kCoordinate_1D)
      {
        {
          messageArguments = new object[2] { nameof(FwRevolvedAreaSolid), "Axis" };
          throw new FwGeometryException((int)enumFWError.TypeMismatch, messageArguments);
        }
      }
      FwCoordinate position = m_position;
      if(position != null)
      {
        if(position.CoordinateType != enumCoordinateType.kCoordinate_3D)
        {
          messageArguments = new object[2] { nameof(FwRevolvedAreaSolid), "Position" };
          throw new FwGeometryException(1007, messageArguments);
        }
      }
      // The axis location must lie on the profile plane (local z exactly 0, no tolerance).
      if(this.m_axis.Location.Z != 0.0)
      {
        messageArguments = new object[2]
        {
          nameof(FwRevolvedAreaSolid),
          "The Axis should be on local X-Y plane"
        };
        throw new FwGeometryException(1001, messageArguments);
      }
      // The axis direction must also lie in that plane; a direction with any z component, however
      // small, is rejected.
      if(this.m_axis.ZDir.Z != 0.0)
      {
        messageArguments = new object[2]
        {
          nameof(FwRevolvedAreaSolid),
          "The Z direction of the Axis should be on local X-Y plane"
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

    FwCoordinate m_axis;

    double m_angle;

    bool m_alreadyDisposed;
  }
}
