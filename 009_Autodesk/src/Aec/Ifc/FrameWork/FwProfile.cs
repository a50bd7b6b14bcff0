/*
 * Wraps a native profile implementation held by raw pointer, alongside a managed type, name and
 * classification. Both constructors clear the disposed and retrieved flags and call Initialize
 * before copying or setting the type. Dispose(true) releases the native object at most once,
 * guarded by a disposed flag, and then suppresses finalization; Dispose(false) goes to
 * DisposeNative instead. Generate runs GenerateName before GenerateType.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
   public partial class FwProfile : IDisposable
   {
      protected enumProfileType m_type;
      protected string m_name;
      protected enumProfileClassificationType m_classtype;

      /// <summary>
      /// Raw pointer to the native implementation, which DeleteUnmanaged destroys and then frees.
      /// The pointer is not reset afterwards, so only the disposed flag keeps a repeated
      /// Dispose(true) from freeing it twice.
      /// </summary>
      unsafe FwProfile.OdProfileImp* m_pOdProfileImp;

      private bool m_alreadyDisposed;

      private bool m_bIsRetrieved;
      private UInt64 m_stepId;

      /// <summary>
      /// Copies the type, name and classification only; the copy keeps its own native pointer state
      /// and step id, and starts as not retrieved.
      /// </summary>
      protected FwProfile(FwProfile obj)
      {
         m_alreadyDisposed = false;
         m_bIsRetrieved = false;
         Initialize();
         m_type = obj.m_type;
         m_name = obj.m_name;
         m_classtype = obj.m_classtype;
         GC.KeepAlive(this);
      }

      protected FwProfile(enumProfileType type)
      {
         m_alreadyDisposed = false;
         m_bIsRetrieved = false;
         Initialize();
         m_type = type;
      }

      void DisposeManaged()
      {
         if (!m_alreadyDisposed)
         {
            DeleteUnmanaged();
            m_alreadyDisposed = true;
         }
      }


      /// <summary>
      /// Builds a plain FwProfile through the copy constructor, so a subclass that does not
      /// override Clone gets a base-type copy.
      /// </summary>
      public virtual FwProfile Clone()
      {
         return new FwProfile(this);
      }

      public virtual void Generate()
      {
         GenerateName();
         GenerateType();
      }

      [return: MarshalAs(UnmanagedType.U1)]
      public unsafe bool HasOdHandle()
      {
         var result = FwProfile.HasOdHandle(m_pOdProfileImp);
         GC.KeepAlive(this);
         return result;
      }

      public enumProfileType Type
      {
         get
         {
            return m_type;
         }
      }

      public enumProfileClassificationType ClassifcationType
      {
         get
         {
            return m_classtype;
         }
      }

      public string Name
      {
         get
         {
            return m_name;
         }
         set
         {
            m_name = value;
         }
      }

      public bool IsRetrieved
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            return m_bIsRetrieved;
         }
      }

      public UInt64 GetStepID()
      {
         return m_stepId;
      }

      [return: MarshalAs(UnmanagedType.U1)]
      public virtual bool IsCompositeProfile()
      {
         return false;
      }

      unsafe void DeleteUnmanaged()
      {
         FwProfile.OdProfileImp* p_this = m_pOdProfileImp;
         if (null != p_this)
         {
            FwProfile.destruct(p_this);
            FwProfile.delete(p_this);
         }
         GC.KeepAlive(this);
      }

      void Destroy()
      {
      }

      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing)
         {
            DisposeManaged();
         }
         else
         {
            DisposeNative();
         }
      }

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
      }
   }

}
