/*
 * Walks a host's sources as one flat sequence. The outer enumerator from GetCompositeEnumerator
 * yields the sources, and each one is wrapped in EnumeratorEx so the source of every item is
 * known. Items that the host's ValidateItem rejects are skipped. While the host's Status is
 * Enumerating, each entered source and each item read through Current is reported back to the
 * host, and the status flips to Enumerated when the outer enumerator ends. After that, items are
 * only yielded, not reported.
 */
using System;
using System.Collections;

namespace Autodesk.Aec.Windows.Data
{
    internal class CompositeEnumerator : IEnumerator
    {
        /// <summary>
        /// Host that supplies the sources and receives the reports.
        /// </summary>
        ICompositeEnumeratorHost mHost;
        /// <summary>
        /// Walks the sources; it is never replaced, only reset.
        /// </summary>
        IEnumerator mHostEnum;
        /// <summary>
        /// Source currently being read; null before the first MoveNext and between sources.
        /// </summary>
        EnumeratorEx mActiveSubEnum;

        public CompositeEnumerator(ICompositeEnumeratorHost host)
        {
            this.mHost = host;
            this.mHostEnum = this.mHost.GetCompositeEnumerator();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns null instead of throwing when no source is active. Each read records the item in
        /// the host, tagged with its source, so a value that is never read through Current is never
        /// cached.
        /// </summary>
        public virtual object Current
        {
            get
            {
                if (this.mActiveSubEnum == null)
                {
                    return null;
                }
                object currItem = this.mActiveSubEnum.Current;

                if (this.AssertEnumeratingStarted())
                {
                    this.mHost.EnumerateItem(currItem, this.mActiveSubEnum.HostEnumerable);
                }

                GC.KeepAlive(this);
                return currItem;
            }
        }

        /// <summary>
        /// Keeps the current source while it still has an accepted item; otherwise it steps the
        /// outer enumerator to the next source. Example: with sources A = [1, 2] and an empty B,
        /// calls give 1 and 2. Then A ends, B is entered and ends at once, and the outer enumerator
        /// ends. Status turns Enumerated if it was Enumerating, and false is returned.
        /// </summary>
        public virtual bool MoveNext()
        {
            while (this.mActiveSubEnum == null || !this.MoveToSubEnumNext())
            {
                this.mActiveSubEnum = null;

                if (!this.mHostEnum.MoveNext())
                {
                    if (this.mHost.Status == EnumeratingStatus.Enumerating)
                    {
                        this.mHost.Status = EnumeratingStatus.Enumerated;
                    }

                    return false;
                }

                // An outer element that is not an enumerable leaves no active source, so the loop
                // moves on to the next one.
                IEnumerable subEnum = this.mHostEnum.Current as IEnumerable;
                if (null != subEnum)
                {
                    if (this.AssertEnumeratingStarted())
                    {
                        this.mHost.EnumerateEnumerable(subEnum);
                    }
                    this.mActiveSubEnum = new EnumeratorEx(subEnum);
                }
            }
            return true;
        }

        /// <summary>
        /// Restarts from the first source; the host's Status is left as it is.
        /// </summary>
        public virtual void Reset()
        {
            this.mActiveSubEnum = null;
            this.mHostEnum.Reset();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Starts the host's recording on first use. Returns true only while Status is Enumerating,
        /// so once a pass has completed nothing more is recorded.
        /// </summary>
        private bool AssertEnumeratingStarted()
        {
            if (EnumeratingStatus.NotStarted == this.mHost.Status)
            {
                this.mHost.Status = EnumeratingStatus.Enumerating;
            }
            bool bStarted = this.mHost.Status == EnumeratingStatus.Enumerating;

            GC.KeepAlive(this);
            return bStarted;
        }

        /// <summary>
        /// Advances the active source past items the host rejects. Returns false when that source
        /// ends or when no source is active.
        /// </summary>
        private bool MoveToSubEnumNext()
        {
            EnumeratorEx subEnum = this.mActiveSubEnum;
            if (null == subEnum)
            {
                return false;
            }
            bool bMoveNext = subEnum.MoveNext();

            while (bMoveNext)
            {
                this.AssertEnumeratingStarted();
                if (this.mHost.ValidateItem(this.mActiveSubEnum.Current))
                {
                    GC.KeepAlive(this);
                    return true;
                }
                bMoveNext = this.mActiveSubEnum.MoveNext();
            }

            GC.KeepAlive(this);
            return false;
        }
        /// <summary>
        /// Pairs an enumerator with the enumerable it came from, so Current can hand the host the
        /// source that becomes the item's category.
        /// </summary>
        private class EnumeratorEx : IEnumerator
        {
            IEnumerable mEnumerable;
            IEnumerator mEnumerator;

            public EnumeratorEx(IEnumerable enumerable)
            {
                this.mEnumerable = enumerable;
                this.mEnumerator = this.mEnumerable.GetEnumerator();
                GC.KeepAlive(this);
            }

            public virtual object Current
            {
                get
                {
                    object tempCurr = this.mEnumerator.Current;
                    GC.KeepAlive(this);
                    return tempCurr;
                }
            }

            public virtual bool MoveNext()
            {
                bool retMv = this.mEnumerator.MoveNext();
                GC.KeepAlive(this);
                return retMv;
            }

            public virtual void Reset()
            {
                this.mEnumerator.Reset();
                GC.KeepAlive(this);
            }

            public IEnumerable HostEnumerable
            {
                get
                {
                    return this.mEnumerable;
                }
            }
        }
    }
}
