/*
 * Filters an untyped enumerator down to elements whose runtime type is exactly TYPE and yields
 * them typed. Nulls and instances of derived types are skipped, because the check compares types
 * for equality instead of testing assignability. Disposal, explicit or through the finalizer,
 * disposes the source enumerator when it implements IDisposable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Windows.Data
{
    internal class SubEnumerator<TYPE> : IEnumerator<TYPE>
    {
        private IEnumerator m_srcEnum;

        public virtual TYPE Current
        {
            get
            {
                // The cast cannot fail after MoveNext has returned true, because only elements of
                // exactly TYPE stop its loop.
                TYPE objCurrent = (TYPE)m_srcEnum.Current;
                GC.KeepAlive(this);
                return objCurrent;
            }
        }

        object IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }

        /// <summary>
        /// A null source throws NotSupportedException.
        /// </summary>
        public SubEnumerator(IEnumerator srcEnum)
        {
            this.m_srcEnum = srcEnum;
            if (m_srcEnum == null)
                throw new NotSupportedException();
        }

        /// <summary>
        /// Example: with TYPE a base class and source [null, derived, base], the first call skips
        /// null and the derived instance and stops on the base instance. The next call returns
        /// false.
        /// </summary>
        public virtual bool MoveNext()
        {
            bool bMoveNext = m_srcEnum.MoveNext();

            while (bMoveNext)
            {
                if ((m_srcEnum.Current != null) && (m_srcEnum.Current.GetType() == typeof(TYPE)))
                {
                    GC.KeepAlive(this);
                    return true;
                }
                bMoveNext = m_srcEnum.MoveNext();
            }

            GC.KeepAlive(this);
            return false;
        }

        #region IEnumerator Members

        public virtual void Reset()
        {
            m_srcEnum.Reset();
            GC.KeepAlive(this);
        }

        private void ClearEnumerator()
        {
            IDisposable disposable = m_srcEnum as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        #endregion
        #region IDisposable Members

        ~SubEnumerator()
        {
            this.WindDown();
        }

        private void WindDown()
        {
            this.ClearEnumerator();
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ClearEnumerator();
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
