/*
 * Hooks cloud rendering into AutoCAD's extension load and unload: loading configures the web
 * service clients, then starts the info center job-status handling, which unloading disposes.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.WebServices.Clients;

namespace Autodesk.AutoCAD.WebServices.CloudRender
{
    public class CloudRenderApplication : IExtensionApplication
    {
        #region IExtensionApplication Members

        void IExtensionApplication.Initialize()
        {
            ServiceConfigurator.Configure();

            InfoCenterManager.Current.Initialize();
        }

        void IExtensionApplication.Terminate()
        {
            InfoCenterManager.Current.Dispose();
        }

        #endregion
    }
}
