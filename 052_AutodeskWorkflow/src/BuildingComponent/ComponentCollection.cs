/*
 * Exposes a native component collection to managed code as a non-generic IEnumerable.
 * GetEnumerator hands the raw native pointer to ComponentCollectionEnumerator. On each MoveNext
 * the enumerator asks the native module for the current count. Each read of Current builds a new
 * Component wrapper for the item at the current index, passing false as its second argument.
 */
namespace Autodesk.Workflow.BuildingComponent
{
  using System.Collections;
  
  public class ComponentCollection : global::Autodesk.Workflow.Runtime.DisposableWrapper, global::System.Collections.IEnumerable
  {
    
    public virtual unsafe global::System.Collections.IEnumerator GetEnumerator()
    {
      // The enumerator keeps only the native pointer, not this wrapper, so it must not be used
      // once this collection's native object has been deleted.
      return new global::Autodesk.Workflow.BuildingComponent.ComponentCollectionEnumerator(this.GetImpObj());
    }
    
    /// <summary>
    /// Deletes the native object; DisposableWrapper calls this only while this wrapper owns it.
    /// </summary>
    protected override unsafe void DeleteUnmanagedObject()
    {
      global::NativeModule.ComponentCollection_Delete(GetImpObj());
    }

    internal unsafe global::Workflow.BuildingComponent.ComponentCollection* GetImpObj()
    {
      global::System.IntPtr unmanagedPointer = this.UnmanagedObject;
      // Reinterprets the stored IntPtr as the typed native collection pointer that the
      // NativeModule calls expect.
      return ((global::Workflow.BuildingComponent.ComponentCollection*)(unmanagedPointer.ToPointer()));
    }
  }
  
  internal class ComponentCollectionEnumerator : global::System.Collections.IEnumerator
  {
    
    /// <summary>
    /// Borrowed pointer; the enumerator never deletes it.
    /// </summary>
    private unsafe global::Workflow.BuildingComponent.ComponentCollection* _col;
    
    /// <summary>
    /// True until the first MoveNext after construction or Reset; while it is true, _index carries
    /// no meaning.
    /// </summary>
    private bool _first;
    private int _index;
    
    public unsafe ComponentCollectionEnumerator(global::Workflow.BuildingComponent.ComponentCollection* col)
    {
      this._col = col;
      this._first = true;
    }

    public unsafe object Current
    {
      // No bounds check is made here, so read Current only after MoveNext has returned true.
      get { return new global::Autodesk.Workflow.BuildingComponent.Component(global::NativeModule.ComponentCollection_Item(_col, _index), false); }
    }

    public unsafe bool MoveNext()
    {
      // The first move starts at the beginning, each later one steps to the next element.
      _index = _first ? 0 : _index + 1;
      _first = false;
      // Count is fetched again on every call. With a count of 2, the calls give index 0 (true),
      // then 1 (true), then 2 (false).
      return _index < global::NativeModule.ComponentCollection_Count(_col);
    }

    public void Reset()
    {
      // Only the flag is reset; the next MoveNext sets _index back to 0.
      _first = true;
    }
  }
}
