using System;
using System.Drawing;

namespace Autodesk.Aec.Windows.Data
{
    internal partial class StylePreviewWorker
    {
        /// <summary>
        /// The native worker renders the preview into a bitmap handle; null when it gave none.
        /// </summary>
        public unsafe Bitmap GetPreview()
        {
            IntPtr hBitmap = UnmanagedInterop.GetPreview(this.m_pWorker);
            GC.KeepAlive(this);
            return hBitmap == IntPtr.Zero ? null : Image.FromHbitmap(hBitmap);
        }

        private unsafe void ReleaseWorker()
        {
            if (this.m_pWorker != null)
            {
                UnmanagedInterop.Release(this.m_pWorker);
                this.m_pWorker = null;
            }
        }
    }
}
