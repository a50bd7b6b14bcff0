/*
 * Removes a composite enumerable's change handlers: from each sub-collection whose hash code it
 * recorded, and from its item collection. It then empties the recorded set.
 */
using System.Collections;
using System.Collections.Specialized;

namespace Autodesk.Aec.Windows.Data
{
    internal partial class CompositeEnumerable
    {
        /// <summary>
        /// Drops the subscriptions made while enumerating (the live sub-collections and the cache)
        /// and forgets what was cached.
        /// </summary>
        private void CleanUp()
        {
            if (this.mCompositingEnums != null)
            {
                foreach (IEnumerable curr in this.mCompositingEnums)
                {
                    INotifyCollectionChanged collectionChanged = curr as INotifyCollectionChanged;
                    // A sub-collection is unhooked only if its hash code is in the set, so a
                    // collection that was never subscribed is skipped.
                    if (collectionChanged != null && this.mCompositingEnumsSet.Contains(curr.GetHashCode()))
                    {
                        collectionChanged.CollectionChanged -= new NotifyCollectionChangedEventHandler(this.OnSubCollectionChanged);
                    }
                }
            }
            this.mCompositingEnumsSet.Clear();
            this.mItemCollection.CollectionChanged -= new NotifyCollectionChangedEventHandler(this.ItemCollectionChanged);
        }
    }
}
