using System.Resources;

namespace Autodesk.Aec.UI.Ribbon
{
	/// <summary>
	/// Strings come from the embedded resource set, looked up in the product's culture. The manager
	/// and culture are created together on first use and then reused.
	/// </summary>
	public static class StringResourceManager
	{ 
        //Summary:
        //  Instantiate a Strings object, which eases the potential cost of multiple 
        //  resource lookups, when a single object will do.

        //Parameters:
        //   name        - string name representing string resource
        
        //Returns:
        //  string representing by the input name, or the name a failure.
        public static string GetString(string name)
        {
            initializeResourceManager();
            string msg = null;

            string ret = null;
            try
            {
                // The lookup uses the product culture rather than the thread's UI culture, so
                // strings follow the host program's language.
                ret = m_resourceManager.GetString(name, m_cultureInfo);
                if (null != ret)
                    return ret;
            }
            catch (MissingManifestResourceException ex)
            {
                msg = ex.Message;
            }
            catch (MissingSatelliteAssemblyException ex)
            {
                msg = ex.Message;
            }

            // A missing key, a missing resource set or a missing satellite assembly all fall back
            // to returning the key itself.
            return name;
        }

        //Summary:
        //  Instantiate a ResourceManager, of its not already allocated.

        //Returns:
        //  ResourceManager object associated with this class.
        public static ResourceManager ResourceManager
        {
            get
            {
                initializeResourceManager();
                return m_resourceManager;
            }
        }

        //Summary:
        //  Instantiate a CultureInfo, of its not already allocated.

        //Returns:
        //  CultureInfo object associated with this class.
        public static System.Globalization.CultureInfo CultureInfo
        {
            get
            {
                initializeResourceManager();
                return m_cultureInfo;
            }
        }

        //Summary:
        //  Instantiate a ResourceManager, of its not already allocated.
        private static void initializeResourceManager()
        {
            // Both fields are only assigned inside this block, so testing the culture alone
            // decides whether either needs creating.
            if (m_cultureInfo == null)
            {
                int productLcid = Autodesk.AutoCAD.Runtime.SystemObjects.DynamicLinker.ProductLcid;
                
                // Passing true lets the user's overrides of the culture settings apply.
                m_cultureInfo = new System.Globalization.CultureInfo(productLcid, true);
                
                // define base for Resource Locator object (ResourceManager)
                System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                // This base name has to match the embedded resources' name. Satellite lookups for
                // the culture are resolved from it.
                string rawResourceName = "Autodesk.Aec.UI.Ribbon.res.Strings.AecRibbonStrings";

                // create Resource Locator object
                m_resourceManager = new System.Resources.ResourceManager(rawResourceName, assembly);
            }
        }

        private static System.Globalization.CultureInfo m_cultureInfo;
        private static System.Resources.ResourceManager m_resourceManager;
	}
}
