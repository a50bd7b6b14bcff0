/*
 * Gives lazy access to the embedded string table. The first read of ResourceManager creates a
 * manager for the named resource in this assembly, and later reads return that same instance.
 */
using System.Resources;

namespace Autodesk.AutoCAD.CustomMigrator.Properties
{
    /// <summary>
    /// The embedded string table Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager s_resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (s_resourceManager == null)
                    s_resourceManager = new ResourceManager("Autodesk.AutoCAD.CustomMigrator.Properties.Resources",
                        typeof(Resources).Assembly);
                return s_resourceManager;
            }
        }
    }
}
