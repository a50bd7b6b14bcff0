using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// Container for IDisposable objects that implements IDisposable so that its added IDisposable libs can be automatically disposed
    /// </summary>
    public sealed class DisposableContainer : IDisposable
    {
        private IList<IDisposable> m_objectList = new List<IDisposable>();

        /// <summary>
        /// Adds an IDisposable object into the container
        /// </summary>
        /// <param name="disposable"></param>
        public void AddDisposableObject(IDisposable disposable)
        {
            if (disposable == null)
            {
                return;
            }

            // An object is kept once, so it is disposed once.
            if (!m_objectList.Contains(disposable))
            {
                m_objectList.Add(disposable);
            }
        }

        #region IDisposable members
        /// <summary>
        /// dispose all added IDisposable objects
        /// </summary>
        public void Dispose()
        {
            // If one Dispose throws, the later objects are not disposed and the list is not
            // cleared.
            foreach (IDisposable obj in m_objectList)
            {
                obj.Dispose();
            }

            m_objectList.Clear();
        }
        #endregion
    }
}
