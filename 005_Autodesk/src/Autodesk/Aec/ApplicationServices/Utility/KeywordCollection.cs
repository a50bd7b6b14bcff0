/*
 * Exposes a native keyword array as a non-generic ICollection, so keywords can be counted, copied
 * and enumerated with foreach. Count and GetAt go to the native array on every call, and
 * KeywordCollectionEnumerator walks positions through them rather than holding its own copy, so
 * changes made through DeleteAll show up at once. Each element comes back as a fresh KeywordInfo
 * wrapper created with autoDelete false. The range setters and SetAsDefault change keyword flags
 * in place on the native array.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using System.ComponentModel;
using System.Collections;

namespace Autodesk.Aec.ApplicationServices.Utility
{
  [Wrapper("AecKeywordArray")]
  public class KeywordCollection : DisposableWrapper, ICollection
  {
    internal unsafe AecKeywordArray* GetImpObj()
    {
      IntPtr unman = this.UnmanagedObject;
      void* ptr = unman.ToPointer();
      GC.KeepAlive (this);
      return ((AecKeywordArray*)(ptr));
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    internal static Autodesk.Aec.ApplicationServices.Utility.KeywordCollection Create (IntPtr unmanagedPointer, bool autoDelete)
    {
      return new Autodesk.Aec.ApplicationServices.Utility.KeywordCollection (unmanagedPointer, autoDelete);
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    protected internal KeywordCollection (IntPtr unmanagedPointer, bool autoDelete) : 
            base(unmanagedPointer, autoDelete)
    {
    }
    
    #region Collections
    /// <summary>
    /// All checks run before any write, so a rejected call leaves the array untouched. Example:
    /// Count 3, array length 5, index 2 gives 3 + 2 = 5, which passes and fills slots 2 to 4; index
    /// 3 gives 6 &gt; 5 and throws. An index equal to the array length throws even when Count is 0,
    /// so an empty collection cannot copy into an empty array.
    /// </summary>
    protected internal virtual void CopyTo(Array array, int index)
    {
      if (null == array)
      {
        throw new ArgumentNullException ("array");
      }
      
      if (1 != array.Rank)
      {
        throw new ArgumentException ("array->Rank != 1");
      }
      
      if (index < 0)
      {
        throw new ArgumentOutOfRangeException ("index");
      }
      
      if (index >= array.Length)
      {
        throw new ArgumentOutOfRangeException ("index");
      }
      
      if (((Count + index)
                  > array.Length))
      {
        throw new ArgumentOutOfRangeException ("index");
      }
      
      int i = 0;
      // Count is read from the native array again on each loop test, not cached.
      if ((0 < Count))
      {
        do
        {
          array.SetValue (GetAt(i), (i + index));
          i = (i + 1);
        }
        while ((i < Count));
      }
      GC.KeepAlive (this);
    }
    
    void ICollection.CopyTo (Array array, int index)
    {
      CopyTo(array, index);
    }
    
    /// <summary>
    /// A null SyncRoot and a false IsSynchronized give callers no lock object; any locking has to
    /// be arranged outside this class.
    /// </summary>
    protected internal object get_SyncRoot ()
    {
      return null;
    }
    
    protected internal bool get_IsSynchronized ()
    {
      return false;
    }
    
    object ICollection.SyncRoot
    {
      get
      {
        return get_SyncRoot();
      }
    }
    
    bool ICollection.IsSynchronized
    {
      get
      {
        return get_IsSynchronized();
      }
    }
    
    protected internal virtual IEnumerator GetEnumerator()
    {
      return new KeywordCollectionEnumerator (this);
    }
    
    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
    #endregion
    
    [Category("Miscellaneous")]
    public virtual unsafe int Count
    {
      get
      {
        int __ret = ModuleMethods.getCount (this.GetImpObj());
        GC.KeepAlive (this);
        return __ret;
      }
    }
    
    public unsafe void DeleteAll()
    {
      ModuleMethods.deleteAll (this.GetImpObj());
      GC.KeepAlive (this);
    }
    
    public unsafe Autodesk.Aec.ApplicationServices.Utility.KeywordInfo GetAt(int index)
    {
      // autoDelete is false, so the returned KeywordInfo is only a view onto the element held by
      // this array; the index is passed to native code unchanged.
      Autodesk.Aec.ApplicationServices.Utility.KeywordInfo __ret = Autodesk.Aec.ApplicationServices.Utility.KeywordInfo.Create (((IntPtr)(ModuleMethods.getAtPos (this.GetImpObj(), index))), false);
      GC.KeepAlive (this);
      return __ret;
    }
    
    public unsafe void SetVisible(bool isVisible, int startIndex, int endIndex)
    {
      ModuleMethods.setIsVisibleKeywords (this.GetImpObj(), isVisible, startIndex, endIndex);
      GC.KeepAlive (this);
    }
    
    public unsafe void SetEnabled(bool isEnabled, int startIndex, int endIndex)
    {
      ModuleMethods.setIsEnabledKeyword (this.GetImpObj(), isEnabled, startIndex, endIndex);
      GC.KeepAlive (this);
    }
    
    public unsafe void SetAsDefault(int index)
    {
      ModuleMethods.setIsDefaultKeyword (this.GetImpObj(), index);
      GC.KeepAlive (this);
    }
  }
}

/// <summary>
/// Holds only the collection and a position; m_i starts at -1, before the first element, so the
/// first MoveNext lands on index 0.
/// </summary>
internal class KeywordCollectionEnumerator : System.Collections.IEnumerator
{
  
  private Autodesk.Aec.ApplicationServices.Utility.KeywordCollection m_col;
  
  private int m_i;
  
  object System.Collections.IEnumerator.Current
  {
    get
    {
      return (Current as object);
    }
  }
  
  public KeywordCollectionEnumerator (Autodesk.Aec.ApplicationServices.Utility.KeywordCollection col)
  {
    this.m_col = col;
    this.m_i = -1;
  }
  
  [System.ComponentModel.Category("Miscellaneous")]
  public virtual Autodesk.Aec.ApplicationServices.Utility.KeywordInfo Current
  {
    get
    {
      Autodesk.Aec.ApplicationServices.Utility.KeywordInfo __ret = this.m_col.GetAt(this.m_i);
      System.GC.KeepAlive (this);
      return __ret;
    }
  }
  
  public virtual bool MoveNext()
  {
    this.m_i = (this.m_i + 1);
    // Compares against the live Count: with two keywords, MoveNext returns true at 0 and 1 and
    // false at 2, after which Current should not be read.
    bool __ret = (this.m_i < this.m_col.Count);
    System.GC.KeepAlive (this);
    return __ret;
  }
  
  public virtual void Reset()
  {
    this.m_i = -1;
  }
}
