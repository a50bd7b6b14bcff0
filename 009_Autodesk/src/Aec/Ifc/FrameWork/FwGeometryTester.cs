/*
 * A disposable class holding no state: Dispose() runs Dispose(true), which calls the empty
 * Destroy, and then calls GC.SuppressFinalize.
 */
using System;
using Autodesk.Aec.Ifc.Common;
using Autodesk.Aec.Ifc.Common.Interface;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwGeometryTester : IDisposable
    {
        public FwGeometryTester() {
        }
        #region IDisposable Members

        private void Destroy(){
        }

        /// <summary>
        /// Subclasses can override this; with disposing false nothing runs.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Destroy();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
