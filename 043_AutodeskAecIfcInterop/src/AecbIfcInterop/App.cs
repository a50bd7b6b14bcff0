// For IExtensionApplication
using Autodesk.AutoCAD.Runtime;

// For Application
using Autodesk.AutoCAD.ApplicationServices;

// For startup
using Autodesk.Aec.Ifc.FrameWork;


namespace AecbIfcInterop
{
    // A class which inherits IExtensionApplication and having generic overridden methods, is
    // required to initialize or terminate stuff when the dll is loaded/unloaded 
    class App : IExtensionApplication
    {
        /// <summary>
        /// This method gets called when this dll is loaded
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// This method gets called when this dll is unloaded
        /// </summary>
        public void Terminate()
        {
        }
    }
}
