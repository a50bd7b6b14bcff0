using System.Resources;
using System.Globalization;

namespace Autodesk.AutoCAD.Interfere
{
    /// <summary>
    /// Utility class used to acces localized string resources.
    /// </summary>
    internal class LocalResources
    {
        /// <summary>
        /// Static member that returns the string with the specified name.
        /// </summary>
        public static string GetString(string name)
        {
            if (mResourceManager == null)
            {
                mResourceManager = new ResourceManager(typeof(LocalResources));
            }
            // Looks the string up for the current UI culture.
            return mResourceManager.GetString(name);
        }
        /// <summary>
        /// Reads the layout values of GlobalResources, through its own manager so GetString keeps
        /// reading LocalResources.
        /// </summary>
        public static object GetObject(string name)
        {
            if (mGlobalResourceManager == null)
            {
                mGlobalResourceManager = new ResourceManager(typeof(GlobalResources));
            }
            return mGlobalResourceManager.GetObject(name,
                                             CultureInfo.InvariantCulture);
        }

        static ResourceManager mResourceManager;
        static ResourceManager mGlobalResourceManager;

    }
}
