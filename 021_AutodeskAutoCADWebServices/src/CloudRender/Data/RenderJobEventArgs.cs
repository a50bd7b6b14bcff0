/*
 * Event data that hands a single render job to status-change handlers.
 */
using System;

namespace Autodesk.AutoCAD.WebServices.CloudRender.Data
{
    public class RenderJobEventArgs : EventArgs
    {
        public RenderJobEventArgs(RenderJob renderJob)
        {
            RenderJob = renderJob;
        }

        public RenderJob RenderJob { get; private set; }
    }
}
