/*
 * Looks up localized strings in the assembly's embedded resources, using the culture of the host
 * product's language. The manager and the culture are created together on first use of any public
 * member, and GetString falls back to the requested key when no string is found.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using static Autodesk.AutoCAD.Runtime.SystemObjects;

namespace AecbExtendCommandLine
{
    public static class StringResourceManager
    {
        #region Public Methods

        /// <summary>
        /// A missing manifest resource, a missing satellite assembly or a null result makes this
        /// return name unchanged, so a missing DuctSystem label shows as DuctSystem; other
        /// exceptions propagate.
        /// </summary>
        public static string GetString(string name)
        {
            initializeResourceManager();

            String sysErrorMsg = null, obtainedString = null;

            try
            {
                obtainedString = m_resourceManager.GetString(name, m_cultureInfo);
                if (obtainedString != null)
                    return obtainedString;
            }
            catch (MissingManifestResourceException mme)
            {
                sysErrorMsg = mme.Message;
            }
            catch (MissingSatelliteAssemblyException msa)
            {
                sysErrorMsg = msa.Message;
            }

            return name;
        }

        #endregion

        #region Public Properties

        public static ResourceManager ResourceManager
        {
            get
            {
                initializeResourceManager();
                return m_resourceManager;
            }
        }

        public static CultureInfo CultureInfo
        {
            get
            {
                initializeResourceManager();
                return m_cultureInfo;
            }
        }

        #endregion

        #region Private Methods

        static void initializeResourceManager()
        {
            // The culture field alone guards creation, because both fields are set in the same
            // block.
            if (m_cultureInfo == null)
            {
                m_cultureInfo = new CultureInfo(DynamicLinker.ProductLcid, true);

                Assembly execAssembly = Assembly.GetExecutingAssembly();
                String baseName = "AecbCmdLineSearcher.res.Strings.AecbCmdLineSearcherStrings";

                m_resourceManager = new ResourceManager(baseName, execAssembly);
            }
        }

        #endregion

        #region Private Data

        private static CultureInfo m_cultureInfo;
        private static ResourceManager m_resourceManager;

        #endregion
    }
}
