/*
 * Returns named resource objects through one ResourceManager, which is built on the first call and
 * then kept in a static field.
 */
using System.Resources;
using System.Globalization;

namespace Autodesk.AutoCAD.Interfere
{
    // Reads resources for the invariant culture.
    internal class GlobalResources
    {
        public static object GetObject(string name)
        {
            if (mResourceManager == null)
            {
                mResourceManager = new ResourceManager(typeof(GlobalResources));
            }
            // Every lookup passes InvariantCulture, so the current UI culture never changes which
            // value comes back.
            return mResourceManager.GetObject(name,
                                             CultureInfo.InvariantCulture);
        }
        static ResourceManager mResourceManager;
    }
}
