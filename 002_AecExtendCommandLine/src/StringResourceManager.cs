using System;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Reflection;
using System.Resources;
using static Autodesk.AutoCAD.Runtime.SystemObjects;

namespace AecExtendCommandLine
{
    /// <summary>
    /// Reads localized strings for the host product's culture rather than the thread's UI culture.
    /// </summary>
    public static class StringResourceManager
    {
        static private CultureInfo m_cultureInfo;
        static private ResourceManager m_resourceManager;

        /// <summary>
        /// Reverse lookup: returns the key of the first resource whose text equals name ordinally,
        /// or null. It looks only in the resource set already loaded for m_cultureInfo, without
        /// parent cultures.
        /// </summary>
        public static string GetKey(string name)
        {
            initializeResourceManager();
            ResourceSet rs = m_resourceManager.GetResourceSet(m_cultureInfo, false, false);
            foreach (object obj in rs)
            {
                DictionaryEntry de = (DictionaryEntry)obj;
                if (string.Compare(name, de.Value.ToString(), StringComparison.Ordinal) == 0)
                    return de.Key.ToString();
            }

            return null;
        }

        /// <summary>
        /// Return the localizd resource string associated with the resource
        /// identifier name
        /// </summary>
        public static string GetString(string name)
        {
            // Make sure that the ResourceManager has been initialized
            initializeResourceManager();

            // Locate the string in the resources
            string exceptionMessage = null;
            string retString = null;
            try
            {
                retString = m_resourceManager.GetString(name, m_cultureInfo);

                if (retString != null)
                {
                    return retString;
                }

            }
            catch (MissingManifestResourceException ex)
            {
                exceptionMessage = ex.Message;
            }
            catch (MissingSatelliteAssemblyException ex)
            {
                exceptionMessage = ex.Message;
            }

            // If the string could not be found, return the identifier itself.
            return name;
        }

        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Make sure that the ResourceManager has been initialized
                initializeResourceManager();

                return m_resourceManager;
            }
        }

        public static System.Globalization.CultureInfo CultureInfo
        {
            get
            {
                // Make sure that the ResourceManager has been initialized
                initializeResourceManager();

                return m_cultureInfo;
            }
        }

        private static void initializeResourceManager()
        {
            // Only m_cultureInfo is checked, because both fields are set together on the first
            // call.
            if (m_cultureInfo == null)
            {
#pragma warning disable 618
                m_cultureInfo = new CultureInfo(DynamicLinker.ProductLcid, true);
#pragma warning restore 618
                Assembly curAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                // Base name of the embedded resources. If it doesn't match the assembly's resource
                // path, every GetString returns its identifier.
                String defRes = "AecCmdLineSearcher.res.Strings.AecCmdLineSearcherStrings";
                m_resourceManager = new System.Resources.ResourceManager(defRes, curAssembly);
            }
        }
    }
}
