/*
 * Presents several enumerables as one sequence and caches what it reads. The first passes go
 * through CompositeEnumerator, which reports every source it enters to EnumerateEnumerable and
 * every item read through its Current to EnumerateItem. Those items land in an
 * ObservableCollectionEx, each tagged with its source's hash code. Once an enumerator runs past
 * the last source, Status becomes Enumerated, and later calls to GetEnumerator read the cache
 * instead of the sources. Sources that raise collection-change events are subscribed to, and their
 * changes are applied to the cache, whose own events are raised again with this object as sender.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Windows.Data
{
    internal partial class CompositeEnumerable : IEnumerable, INotifyCollectionChanged, ICompositeEnumeratorHost, IDisposable
    {
        /// <summary>
        /// Sources given to the constructor, each read as one sub-enumerable.
        /// </summary>
        IEnumerable<IEnumerable> mCompositingEnums;
        /// <summary>
        /// Cache of the items read so far. Each item is tagged with its source's hash code as its
        /// category.
        /// </summary>
        ObservableCollectionEx mItemCollection;
        /// <summary>
        /// NotStarted, then Enumerating while CompositeEnumerator records, then Enumerated once a
        /// full pass has ended.
        /// </summary>
        EnumeratingStatus mEnumeratingStatus;
        /// <summary>
        /// Hash codes of sources already entered, so each source is subscribed to only once, even
        /// across repeated passes.
        /// </summary>
        SortedSet<int> mCompositingEnumsSet;

        public CompositeEnumerable(params IEnumerable[] enumerables)
        {
            this.mCompositingEnums = enumerables;
            this.mItemCollection = new ObservableCollectionEx();
            this.mEnumeratingStatus = EnumeratingStatus.NotStarted;
            this.mCompositingEnumsSet = new SortedSet<int>();
            // Forwards cache changes to listeners of this object through ItemCollectionChanged.
            this.mItemCollection.CollectionChanged += new NotifyCollectionChangedEventHandler(this.ItemCollectionChanged);
            GC.KeepAlive(this);
        }

        public CompositeEnumerable(IEnumerable<IEnumerable> enumerables)
        {
            this.mCompositingEnums = enumerables;
            this.mItemCollection = new ObservableCollectionEx();
            this.mEnumeratingStatus = EnumeratingStatus.NotStarted;
            this.mCompositingEnumsSet = new SortedSet<int>();
            this.mItemCollection.CollectionChanged += new NotifyCollectionChangedEventHandler(this.ItemCollectionChanged);
            GC.KeepAlive(this);
        }

        #region INotifyCollectionChanged Members
        
        public virtual event NotifyCollectionChangedEventHandler CollectionChanged;

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_CollectionChanged(Object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyCollectionChangedEventHandler handler = CollectionChanged;
            if (null != handler) handler(sender, e);
        }
        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Until a full pass has completed, every call builds a new CompositeEnumerator over the
        /// sources. After that, the cache is enumerated directly and the sources are not read
        /// again. A second walk over the sources adds nothing twice, because the cache keys items
        /// by hash code.
        /// </summary>
        public virtual IEnumerator GetEnumerator()
        {
            IEnumerator returnValue;
            if (this.Status == EnumeratingStatus.Enumerated)
            {
                returnValue = ((IEnumerable)this.mItemCollection).GetEnumerator();
            }
            else
            {
                returnValue = new CompositeEnumerator(this);
            }

            return returnValue;
        }

        #endregion

        #region ICompositeEnumeratorHost Members

        /// <summary>
        /// Gives CompositeEnumerator its walk over the sources; the result is null when the
        /// constructor was passed null.
        /// </summary>
        public virtual IEnumerator GetCompositeEnumerator()
        {
            var enumerator = (null == this.mCompositingEnums) ? null : this.mCompositingEnums.GetEnumerator();

            GC.KeepAlive(this);

            return enumerator;
        }

        /// <summary>
        /// Null items and items rejected by ValidateItem are dropped. An item whose hash code is
        /// already cached is ignored by the cache, so it keeps its first category.
        /// </summary>
        public void EnumerateItem(object item, int enumCode)
        {
            if (item != null && this.ValidateItem(item))
            {
                this.mItemCollection.Add(item, enumCode);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Tags the item with its source's hash code, so a Reset from that source can later clear
        /// only its items. With a null source nothing is recorded.
        /// </summary>
        public virtual void EnumerateItem(object item, IEnumerable hostEnumerable)
        {
            if (hostEnumerable != null)
            {
                this.EnumerateItem(item, hostEnumerable.GetHashCode());
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Called for each source CompositeEnumerator steps into. A source whose hash code was seen
        /// before returns early, which keeps the change handler from being attached twice when the
        /// sources are walked again.
        /// </summary>
        public virtual void EnumerateEnumerable(IEnumerable enumerable)
        {
            if (enumerable != null)
            {
                int hashCode = enumerable.GetHashCode();
                if (this.mCompositingEnumsSet.Contains(hashCode))
                {
                    GC.KeepAlive(this);
                    return;
                }
                this.mCompositingEnumsSet.Add(hashCode);

                INotifyCollectionChanged collectionChanged = enumerable as INotifyCollectionChanged;
                if (null != collectionChanged)
                {
                    collectionChanged.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(this.OnSubCollectionChanged);
                }

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Written by CompositeEnumerator: NotStarted becomes Enumerating on first use, and
        /// Enumerating becomes Enumerated when the last source has been passed.
        /// </summary>
        public virtual EnumeratingStatus Status
        {
            get
            {
                return this.mEnumeratingStatus;
            }
            set
            {
                this.mEnumeratingStatus = value;
            }
        }

        /// <summary>
        /// Accepts everything. An override filters the items CompositeEnumerator yields and those
        /// that enter the cache, including items added later through change events.
        /// </summary>
        protected virtual bool ValidateItem(object item)
        {
            return true;
        }

        bool ICompositeEnumeratorHost.ValidateItem(object item)
        {
            return this.ValidateItem(item);
        }

        #endregion

        /// <summary>
        /// Re-raises cache changes with this object as sender, so listeners see this object rather
        /// than the inner collection.
        /// </summary>
        private void ItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.raise_CollectionChanged(this, e);
        }

        /// <summary>
        /// Mirrors a source's change into the cache. Add puts the new items under the sender's
        /// category, Remove drops old items by their own hash code, and Replace does both. Move
        /// changes no membership, so nothing is done. On Reset from a known source, only that
        /// source's category is cleared and its current contents are added back. If the sender is
        /// not an enumerable, the whole cache is rebuilt from every source.
        /// </summary>
        private void OnSubCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e != null)
            {
                IEnumerable senderEnum = sender as IEnumerable;
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        this.AddItems(e.NewItems, senderEnum);
                        break;
                    case NotifyCollectionChangedAction.Move:
                        break;
                    case NotifyCollectionChangedAction.Remove:
                        this.RemoveItems(e.OldItems);
                        break;
                    case NotifyCollectionChangedAction.Replace:
                        this.RemoveItems(e.OldItems);
                        this.AddItems(e.NewItems, senderEnum);
                        break;
                    case NotifyCollectionChangedAction.Reset:
                        if (senderEnum != null)
                        {
                            // Example: a list with hash code 7 resets. Clear(7) drops only the
                            // entries tagged 7, then the list's present items are added under 7
                            // again.
                            this.mItemCollection.Clear(senderEnum.GetHashCode());
                            this.AddItems(senderEnum, senderEnum);
                        }
                        else
                        {
                            this.mItemCollection.Clear();
                            foreach (IEnumerable curr in this.mCompositingEnums)
                            {
                                this.AddItems(curr, curr);
                            }
                        }
                        break;
                    default:
                        break;
                }

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The category is computed once from the source and applied to every item; a null list or
        /// a null source adds nothing.
        /// </summary>
        private void AddItems(IEnumerable items, IEnumerable hostEnumerable)
        {
            if (items != null && hostEnumerable != null)
            {
                int enumCode = hostEnumerable.GetHashCode();
                foreach (object item in items)
                {
                    this.EnumerateItem(item, enumCode);
                }
                GC.KeepAlive(this);
            }
        }

        private void RemoveItems(IEnumerable items)
        {
            if (items != null)
            {
                foreach (object item in items)
                {
                    this.ClearItem(item);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Removal goes by the item's hash code, whatever source it was recorded under.
        /// </summary>
        private void ClearItem(object item)
        {
            if (item != null)
            {
                this.mItemCollection.ClearItem(item);
                GC.KeepAlive(this);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// The finalizer and both Dispose paths end in CleanUp. Dispose() also suppresses
        /// finalization, so an explicit Dispose is not followed by a second CleanUp from the
        /// finalizer.
        /// </summary>
        ~CompositeEnumerable()
        {
            this.Close();
        }

        private void Close()
        {
            this.CleanUp();
        }
        /// <summary>
        /// Runs CleanUp whether or not disposing is set.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.CleanUp();
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion
    }
}
