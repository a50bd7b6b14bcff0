/*
 * Keeps LookupColumn objects in an ArrayList in the order they were added. It finds them by
 * position, by reference, or by formatted column name. The string indexer scans in order, returns
 * the first column whose ColumnName matches, and throws ArgumentException when none does.
 * Enumeration uses a private enumerator that reads the collection's list directly.
 */
using System;

namespace Autodesk.AutoCAD.AuthoringEnvironment {
using System;
using System.Collections;



    internal class LookupColumnCollection : ICollection
    {
        public LookupColumnCollection()
        {
	    mArray = new ArrayList();
        }
	    
        public int Count
        {
            get
            {
                return mArray.Count;
            }
        }

        public LookupColumn Last
        {
            get
            {
                // Indexes Count - 1, so on an empty collection this throws instead of returning
                // null.
                return ((LookupColumn)(mArray[((mArray.Count) - (1))]));
            }
        }

        public bool IsSynchronized
        {
            get
            {
                return mArray.IsSynchronized;
            }
        }
        
        public object SyncRoot
        {
            get
            {
                return mArray.SyncRoot;
            }
        }
        
        public bool Exists(LookupColumn lc)
        {
            foreach (object o in mArray)
            {
                // Compares references, so a different LookupColumn with the same column name is
                // not reported as present.
                if (o==lc)
                {
                    return true;
                }
            }
            return false;
        }

	    public void CopyTo(System.Array ary, int nIndex)
	    {
	        mArray.CopyTo(ary, nIndex);
	    }

        public void Clear() 
	{
            mArray.Clear();
	}

        public void Add(LookupColumn child)
	{
	    mArray.Add(child);
	}
        
	public void Remove(LookupColumn child)
	{
	    mArray.Remove(child);
	}
        
	public void RemoveAt(int nIndex)
	{
	    mArray.RemoveAt(nIndex);
	}

	protected void Reset()
	{
	    Clear();
	}

        public System.Collections.IEnumerator GetEnumerator()
        {
	        return new LookupColumnCollection.Enumerator(this);
        }

        private class Enumerator : System.Collections.IEnumerator
	{
            public Enumerator(LookupColumnCollection rcc)
	    {
		mCollection=rcc;
	    }

            public bool MoveNext()
	    {
	        // The position starts at -1; with three columns MoveNext returns true three times
	        // (positions 0, 1, 2) and then false. Count is read from the live list on each call.
	        if(mnPosition<mCollection.mArray.Count - 1) 
					{
		    mnPosition++;
		    return true;
		};
	        return false;
	    }
	    
            public void Reset()
	    {
	        mnPosition=-1;
	    }
	    
            public object Current
	    {
	        get
		{
		    // Reading Current before the first MoveNext indexes -1 and throws.
		    return mCollection.mArray[mnPosition];
		}    
	    }
	 
            LookupColumnCollection mCollection;
            int mnPosition = -1;
        }
        
        public LookupColumn this [int nIndex]  
	{
	    get
	    {
	        return (LookupColumn)this.mArray[nIndex];
	    }
	}
      
        public LookupColumn this [String sColName]  
	{
	    get
	    {
	        foreach (LookupColumn c in this.mArray)
		{
		    if(c.ColumnName==sColName)
		    {
		        return c;
		    }
		}
		throw new ArgumentException();
	    }
	}
    
        /// <summary>
        /// Member variables
        /// </summary>
        private System.Collections.ArrayList mArray;
    }
}
