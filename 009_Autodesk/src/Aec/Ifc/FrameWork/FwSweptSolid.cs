using System;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
  // SweptSolid
  //-----------------------------------------------------
  // SYNOPSIS:
  // BASE CLASS: Solid
  // REMARKS: Abstract class.
  /// <summary>Swept solid geometry abstract class.</summary>
  /// <remarks>This class is an abstract class.</remarks>
  //-----------------------------------------------------
  public abstract class FwSweptSolid : FwSolid
  {
    // Generate
    //-----------------------------------------------------
    // SYNOPSIS:
    //-----------------------------------------------------
    public override void Generate()
    {
      // Only objects bound to a model handle are generated; objects built in memory return at
      // once.
      if(this.HasOdHandle())
      {
        // The warning count is taken before generation so that any warnings raised inside can be
        // reported under this class's name afterwards.
        int messageStackWarningCount = AppLogger.GetMessageStackWarningCount();
        try
        {
          base.Generate();
        }
        catch(FwException ex)
        {
          AppLogger.LogException((Exception) ex);
          // The framework error is logged, then rethrown as a general object error with code 2002.
          throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] {  nameof(FwSweptSolid) });
        }
        finally
        {
          if (messageStackWarningCount != AppLogger.GetMessageStackWarningCount())
            AppLogger.LogWarning(Utils.GetMessageFromCode(IfcMessageCodes.MsgEmptyItemWarning, new object[] { nameof(FwSweptSolid) }));
        }
        GC.KeepAlive(this);
      }
    }

    //-----------------------------------------------------
    //  Copy Constructor (Deep Copy)
    //-----------------------------------------------------
    //  Note: 1. If a class contains a pointer,it should
    //  always  implement a copy constructor.
    //  2. The base class portion of an object (inherited
    //  data) has to be copied also.
    //-----------------------------------------------------
    public FwSweptSolid(FwSweptSolid obj) : base(obj)
    {
      m_alreadyDisposed = false;
      bool constructed = false;
      try
      {
        this.m_profile = (FwProfile) null;
        this.m_position = (FwCoordinate) null;

        // Both parts are cloned; position is optional, so a null position in the source stays
        // null here, as does the profile of a solid loaded from a handle.
        if (obj.m_profile != null)
          this.m_profile = (FwProfile) obj.m_profile.Clone();
        this.m_position = obj.m_position == null ? (FwCoordinate) null : (FwCoordinate) obj.m_position.Clone();

        GC.KeepAlive(this);
        constructed = true;
      }
      finally
      {
        if(!constructed)
          base.Dispose(true);
      }
    }


    unsafe public FwSweptSolid(OdDAIObjectId* hOdItem) : base(hOdItem)
    {
      bool constructed = false;
      try
      {
        this.m_profile = (FwProfile) null;
        this.m_position = (FwCoordinate) null;
        constructed = true;
      }
      finally
      {
        if(!constructed)
          base.Dispose(true);
      }
    }

    //-----------------------------------------------------
    // Constructor
    //-----------------------------------------------------
    // SYNOPSIS:
    // REMARKS: Creates a SweptSolid geometry from the parameters passed
    //          in. The memory passed in profile is deleted by the destructor.
    //-----------------------------------------------------
    public FwSweptSolid(FwCoordinate position, FwProfile profile)
    {
      // Takes ownership of position and profile as passed; neither is copied.
      m_alreadyDisposed = false;
      bool constructed = false;
      try
      {
        this.m_profile = profile;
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

    public FwProfile Profile
    {
      get
      {
        return this.m_profile;
      }
    }

    public FwCoordinate Position
    {
      get
      {
        return this.m_position;
      }
      // Position may only be replaced on objects built in memory; those bound to a model handle
      // throw.
      set
      {
        if (this.HasOdHandle())
        {
          throw new FwException("FwSweptSolid has a handle so Position cannot be set.");
        }
        // The old position is not released, so the caller keeps responsibility for it.
        this.m_position = value;
      }
    }

    // Initialize
    //-----------------------------------------------------
    // SYNOPSIS:
    // REMARKS: Sets data elements to NULL or their initial values.
    //-----------------------------------------------------
    void Initialize()
    {
      this.m_profile = (FwProfile) null;
      this.m_position = (FwCoordinate) null;  // position is optional hence initializing to NULL.
    }

    // Destroy
    //-----------------------------------------------------
    // SYNOPSIS:
    // REMARKS: Releases allocated memory for data elements.
    //-----------------------------------------------------
    void Destroy()
    {
      // Profile is released before position; each field is nulled so a second Destroy is harmless.
      FwCoordinate position = this.m_position;
      FwProfile profile = this.m_profile;
      if (profile != null)
      {
        profile.Dispose();
        this.m_profile = (FwProfile) null;
      }
      if (position != null)
      {
        position.Dispose();
        this.m_position = (FwCoordinate) null;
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

    protected FwProfile m_profile;

    protected FwCoordinate m_position;

    private bool m_alreadyDisposed;


  } // End of FwSweptSolid class
}
