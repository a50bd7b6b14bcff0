using System;
using System.Linq;
using System.Windows;
using Autodesk.AutoCAD.CustomMigrator;
using System.IO;

namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// A class that allows use of Vertical CustomizationMigrator.
    /// </summary>
    public class VerticalMigratorManager
    {
        #region Private Constants
        /// <summary>
        /// The file name of the vertical application's .net dll.
        /// </summary>
        private const string VERTICAL_ADMIGRATOR_DLL = "VerticalAdMigrator.dll";
        #endregion

        #region Private Data
        /// <summary>
        /// Singleton instance of the manager
        /// </summary>
        private static VerticalMigratorManager s_manager;
        #endregion

        //--------------------------------------------------------------------
        #region Private Properties
        /// <summary>
        /// The path to the the assembly containing the vertical migrator.
        /// </summary>
        private string VerticalDLLPath { get; set; }
        /// <summary>
        /// The .net assembly which contains the verticals migrator.
        /// </summary>
        private System.Reflection.Assembly VerticalAssembly { get; set; }
        #endregion

        //--------------------------------------------------------------------
        #region Public Properties
        /// <summary>
        /// Indicates if a vertical application migrator is availible.
        /// </summary>
        public bool IsVerticalMigration { get; private set; }
        #endregion

        //--------------------------------------------------------------------
        #region Private Constructor
        /// <summary>
        /// Creates and initializes an instance of the VerticalMigratorManager
        /// </summary>
        private VerticalMigratorManager()
        {
        }
        #endregion

        //--------------------------------------------------------------------
        #region Private Methods
        /// <summary>
        /// Finds the Vertical migrator dll and sets the approprate member variables.
        /// </summary>
        private void Initialize()
        {

            // Look for VerticalAdMigrator.dll in the Product Specific locations
            VerticalDLLPath = ProductSpecificFilePaths.Instance.GetProductSpecificFilePath(VERTICAL_ADMIGRATOR_DLL);
            // An empty result means the product-specific lookup found nothing, so the executable's
            // folder is tried next.
            if (string.Compare(VerticalDLLPath, string.Empty) == 0)
            {
                // Not found in a Product Specific location so look in the same folder as 
                // the application executable itself
                string appDirectory = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                VerticalDLLPath = Path.Combine(appDirectory, VERTICAL_ADMIGRATOR_DLL);
            }

            // This only records that the file exists; the assembly is loaded on first call.
            IsVerticalMigration = File.Exists(VerticalDLLPath);
        }

        /// <summary>
        /// Loads the .net dll with the vertical migrator
        /// </summary>
        private void LoadVerticalAssembly()
        {
            // Create an assembly object from the vertical migrator.
            VerticalAssembly = System.Reflection.Assembly.LoadFrom(VerticalDLLPath);
        }
        #endregion

        //--------------------------------------------------------------------
        #region Public Methods
        /// <summary>
        /// Returns a singleton of the VerticalMigratorManager.
        /// </summary>
        /// <returns> A singleton of the VerticalMigratorManager. </returns>
        public static VerticalMigratorManager GetManager()
        {
            // Creation is not locked, so two threads calling at once could each build and
            // initialize an instance.
            if (s_manager == null)
            {
                s_manager = new VerticalMigratorManager();
                s_manager.Initialize();
            }

            return s_manager;
        }

        /// <summary>
        /// Calls a specified method on the vertical migrator.
        /// </summary>
        /// <param name="methodName"> The name of the method to call. </param>
        /// <param name="parameters"> An array of objects to be passed tto the method. </param>
        /// <param name="returnVal"> The object, which is returned by the specified method. </param>
        /// <returns> 
        /// True, if the specified method is successfully called on
        /// the Vertical migrator.
        /// </returns>
        public bool CallVerticalMigration(string methodName, object[] parameters, out object returnVal)
        {
            bool processedSuccessfully = false;
            returnVal = null;

            try
            {
                if (null == VerticalAssembly)
                {
                    LoadVerticalAssembly();
                }

                // All of the classes within the .net assembly.
                Type[] assemblyTypes = VerticalAssembly.GetTypes();
                foreach (Type type in assemblyTypes)
                {
                    // Only the type with this exact full name is searched for the method.
                    if (type.FullName == "VerticalAdMigrator.VertAdMigrator")
                    {
                        // Create an instance of the type of object we're looking for
                        // using reflection.
                        object verticalBaseObj = Activator.CreateInstance(type);

                        // All of the methods for the current .net object we're looking at.
                        System.Reflection.MethodInfo[] methodInfos = type.GetMethods();
                        foreach (System.Reflection.MethodInfo methodInfo in methodInfos)
                        {
                            // If the method we're looking for does exist,
                            // call it using reflection.
                            if (methodInfo.Name == methodName)
                            {
                                // The method is invoked on the instance created above (a static
                                // method ignores it).
                                returnVal = methodInfo.Invoke(verticalBaseObj, parameters);
                                processedSuccessfully = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (SystemException)
            {
                // Any load, reflection or invoke failure turns off vertical migration for later
                // callers, and false is returned.
                IsVerticalMigration = false;
            }

            return processedSuccessfully;
        }
        
        public bool CallVerticalMigration(string methodName, object[] parameters)
        {
            object unused = null;
            return CallVerticalMigration(methodName, parameters, out unused);
        }        
        #endregion

        //--------------------------------------------------------------------
        #region Storage Migrator

        public ProfileStorageMigrator GetProfileStorageMigrator(IXmlLog logger, string srcRegRootKey, string dstRegRootKey, string profileName)
        {
            object verticalProfileStorageMigrator = null;
            object[] parameters = { logger, srcRegRootKey, dstRegRootKey, profileName};

            CallVerticalMigration("GetProfileStorageMigrator", parameters, out verticalProfileStorageMigrator);

            // A missing method or a result of another type gives null.
            return verticalProfileStorageMigrator as ProfileStorageMigrator;
        }

        #endregion

    }
}
