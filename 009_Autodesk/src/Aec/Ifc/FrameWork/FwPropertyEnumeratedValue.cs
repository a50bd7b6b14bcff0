/*
 * Holds an enumerated property value as an owned FwValue plus an FwPropertyEnumeration reference,
 * on top of an FwSimpleProperty built from a native object id or from a name. Each constructor
 * runs Initialize to null both fields and, if that throws, disposes the base before the exception
 * leaves. Dispose(true) releases resources once through ReleaseResources and then disposes the
 * base even if releasing fails; Dispose(false) only forwards to the base.
 */
using System;
using System.Runtime.InteropServices;


using Autodesk.Aec.Ifc.FrameWork;

namespace Autodesk.Aec.Ifc.FrameWork
{
  /// <summary>
  /// EnumeratedValue subtype of SimpleProperty instances.
  /// </summary>
  public class FwPropertyEnumeratedValue : FwSimpleProperty
	{
    private FwValue m_enumerationValue;
    private FwPropertyEnumeration m_enumerationReference;
    /// <summary>
    /// Makes ReleaseResources run Destroy at most once, so repeated Dispose(true) calls do not
    /// dispose the value twice.
    /// </summary>
    private bool m_alreadyDisposed = false;

    public unsafe FwPropertyEnumeratedValue(OdDAIObjectId* Odhnd)
      : base(Odhnd)
    {
      bool suc = false;
      try
      {
        this.Initialize();
        suc = true;
      }
      finally
      {
        if (false == suc)
          base.Dispose(true);
      }
    }

    public FwPropertyEnumeratedValue(ref string name)
      : base(ref name)
    {
      bool suc = false;
      try
      {
        this.Initialize();
        suc = true;
      }
      finally
      {
        if (false == suc)
          base.Dispose(true);
      }
    }

    private void ReleaseResources()
    {
      if (!m_alreadyDisposed)
      {
        Destroy();
        m_alreadyDisposed = true;
      }
    }

    public FwValue EnumerationValue
    {
      get
      {
        return m_enumerationValue;
      }
      set
      {
        m_enumerationValue = value;
      }
    }

    public FwPropertyEnumeration EnumerationReference
    {
      get
      {
        return m_enumerationReference;
      }
      set
      {
        m_enumerationReference = value;
      }
    }
    //--> CALLED FROM CONSTRUCTOR
    private void Initialize()
    {
      m_enumerationValue = null;
      m_enumerationReference = null;
    }

    /// <summary>
    /// Disposes and drops only the enumeration value; the enumeration reference is left untouched,
    /// so its lifetime stays with whoever set it.
    /// </summary>
    private void Destroy()
    {
      if (m_enumerationValue != null)
      {
         IDisposable idisp = m_enumerationValue as IDisposable;
         if (idisp != null)
         {
            idisp.Dispose();
         }
         m_enumerationValue = null;
      }
    }

    #region IDisposable, Dispose() methods implementation

    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          ReleaseResources();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }

    #endregion
  }
}
