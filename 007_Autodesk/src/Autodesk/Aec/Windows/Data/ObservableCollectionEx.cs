/*
 * Keeps a set of items with a category number for each, held in three parallel structures: the
 * items in an ObservableCollection, their categories in a list at the same indexes, and a
 * dictionary from each item's hash code to its index. Items are unique by hash code, so adding an
 * item whose hash code is already present does nothing. Removal moves the last item into the freed
 * slot, which keeps all three in step without shifting but does not preserve order. Change events
 * of the inner collection are raised again with that inner collection as sender.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Autodesk.Aec.Windows.Data
{
    internal class ObservableCollectionEx : IEnumerable, INotifyCollectionChanged
    {
        /// <summary>
        /// Invariant: mCategoryList[i] is the category of mSrcCollection[i], and mIndexDict maps
        /// that item's hash code to i.
        /// </summary>
        List<int> mCategoryList;
        ObservableCollection<object> mSrcCollection;
        Dictionary<int, int> mIndexDict;

        public ObservableCollectionEx()
        {
            this.mCategoryList = new List<int>();
            this.mSrcCollection = new ObservableCollection<object>();
            this.mIndexDict = new Dictionary<int, int>();
            this.mSrcCollection.CollectionChanged += new NotifyCollectionChangedEventHandler(this.OnCollectionChanged);
            GC.KeepAlive(this);
        }

        public virtual IEnumerator GetEnumerator()
        {
            IEnumerator tmpRef = this.mSrcCollection.GetEnumerator();
            GC.KeepAlive(this);
            return tmpRef;
        }

        public virtual event NotifyCollectionChangedEventHandler CollectionChanged;

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_CollectionChanged(Object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyCollectionChangedEventHandler handler = CollectionChanged;
            if (null != handler) handler(sender, e);
        }

        public int Count
        {
            get
            {
                int returnValue = this.mSrcCollection.Count;
                GC.KeepAlive(this);
                return returnValue;
            }
        }

        /// <summary>
        /// Null is ignored. A new item's index is the count before it is added, so the dictionary
        /// entry points at the slot the item is about to fill.
        /// </summary>
        public void Add(object item, int category)
        {
            if (item == null)
            {
                return;
            }

            int hashCode = item.GetHashCode();
            int nIndex = 0;
            if (!this.mIndexDict.TryGetValue(hashCode, out nIndex))
            {
                this.mCategoryList.Add(category);
                this.mIndexDict.Add(hashCode, this.Count);
                this.mSrcCollection.Add(item);
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Walks from the end because RemoveAt moves the last item into the removed slot, and that
        /// item has already been checked. Example: categories [1, 2, 1] with Clear(1). Index 2 is
        /// the last and is simply removed. Index 1 (category 2) stays. Index 0 is removed and the
        /// item at index 1 moves into it, leaving [2].
        /// </summary>
        public void Clear(int category)
        {
            int nLast = this.Count - 1;
            while (nLast >= 0)
            {
                if (category == this.mCategoryList[nLast])
                {
                    this.RemoveAt(nLast);
                }
                --nLast;
            }
        }

        /// <summary>
        /// Empties all three structures together; the inner collection raises a Reset.
        /// </summary>
        public void Clear()
        {
            this.mCategoryList.Clear();
            this.mIndexDict.Clear();
            this.mSrcCollection.Clear();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Finds the slot by the item's hash code; an item whose hash code is not recorded is
        /// ignored.
        /// </summary>
        public void ClearItem(object item)
        {
            if (item == null)
            {
                return;
            }

            int hashCode = item.GetHashCode();
            int nIndex = 0;
            if (this.mIndexDict.TryGetValue(hashCode, out nIndex))
            {
                this.RemoveAt(nIndex);
            }
        }

        /// <summary>
        /// Indexes at or past the end are ignored. Example: items [a, b, c] with RemoveAt(0). The
        /// entry for a is dropped, the entry for c becomes 0, c is written into slot 0 and the last
        /// slot is removed, giving [c, b]. The inner collection raises Replace and then Remove for
        /// this.
        /// </summary>
        public void RemoveAt(int index)
        {
            if (index >= this.Count)
            {
                return;
            }

            int itemHashCode = this.mSrcCollection[index].GetHashCode();
            // Nothing changes unless the item's hash code is recorded.
            if (this.mIndexDict.Remove(itemHashCode))
            {
                //dictionary
                int last = this.Count - 1;
                if (index != last)
                {
                    int hashCode = this.mSrcCollection[last].GetHashCode();
                    this.mIndexDict[hashCode] = index;

                    //category
                    this.mCategoryList[index] = this.mCategoryList[last];

                    //item
                    this.mSrcCollection[index] = this.mSrcCollection[last];
                }

                //remove
                this.mCategoryList.RemoveAt(last);
                this.mSrcCollection.RemoveAt(last);
            }

            GC.KeepAlive(this);
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.raise_CollectionChanged(sender, e);
        }
    }
}
