using System;

namespace Autodesk.AutoCAD.WebServices.CloudRender.Commands
{
    /// <summary>
    /// Runs work on the thread of the host's command line. The render command's steps all start on
    /// that thread, between two commands, so the work is run there at once.
    /// </summary>
    public class CommandThreadDispatcher
    {
        public object BeginInvoke(Delegate method, params object[] args)
        {
            return method.DynamicInvoke(args);
        }
    }
}
