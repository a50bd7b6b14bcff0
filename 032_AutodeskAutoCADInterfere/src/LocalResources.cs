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
        /// This shares mResourceManager with GetString, so the first call fixes the resource set.
        /// If GetString ran first, later calls read LocalResources. If GetObject ran first,
        /// GetString reads GlobalResources.
        /// </summary>
        public static object GetObject(string name)
        {
            if (mResourceManager == null)
            {
                mResourceManager = new ResourceManager(typeof(GlobalResources));
            }
            return mResourceManager.GetObject(name,
                                             CultureInfo.InvariantCulture);
        }

        static ResourceManager mResourceManager;

    }
}
