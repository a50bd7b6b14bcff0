/*
 * Looks up localized strings by key in resources embedded in this assembly, using the culture of
 * the running product's LCID. The resource manager and culture are created on first use by any
 * member and then shared by all callers. A missing key or missing resource falls back to the key
 * itself. The named properties read fixed "Common." keys and repeat the lookup on every read.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Resources;
using System.Globalization;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
   public static class StringResourceManager
	{
      private static CultureInfo m_cultureInfo;
      private static ResourceManager m_resourceManager;

      public static string GetString(string name)
      {
         initializeResourceManager();

         string resourceMissingErrorMsg = null;
         string str = null;

         try
         {
            // Only the two missing-resource exceptions are caught; any other exception from the
            // lookup reaches the caller.
            str = m_resourceManager.GetString(name, m_cultureInfo);
            if (str != null)
               return str;
         }
         catch (MissingManifestResourceException e)
         {
            resourceMissingErrorMsg = e.Message;
         }
         catch (MissingSatelliteAssemblyException e)
         {
            resourceMissingErrorMsg = e.Message;
         }

         // Falling back to the key means a missing "Grid.NumberBaysZ" shows up as that literal
         // text instead of failing.
         return name;
      }

		public static string Origin
		{
         get { return GetString("Common.Origin"); }
		}

		public static string Position
		{
         get { return GetString("Common.Position"); }
		}

		public static string Vertices
		{
         get { return GetString("Common.Vertices"); }
		}

		public static string Unnamed
		{
         get { return GetString("Common.Unnamed"); }
		}

		public static string Unknown
		{
         get { return GetString("Common.Unknown"); }
		}

		public static string Material
		{
         get { return GetString("Common.Material"); }
		}

		public static string Materials
		{
         get { return GetString("Common.Materials"); }
		}

		public static string Other
		{
         get { return GetString("Common.Other"); }
		}

      public static ResourceManager ResourceManager
      {
         get {
            initializeResourceManager();
            return m_resourceManager;
         }
      }

      public static CultureInfo CultureInfo
      {
         get {
            initializeResourceManager();
            return m_cultureInfo;
         }
      }

      private static void initializeResourceManager()
      {
         // The culture field serves as the initialized flag, so both fields are set together on
         // the first call only.
         if (m_cultureInfo == null)
         {
            m_cultureInfo = new CultureInfo(SystemObjects.DynamicLinker.ProductLcid, true); 
            Assembly assembly = Assembly.GetExecutingAssembly(); 
            string assemblyName = Path.GetFileNameWithoutExtension(assembly.ManifestModule.Name); 
            // For a module file "Props.dll", the base name is the fixed prefix, a dot, and then
            // "Props".
            string resourceName = String.Format("{0}.{1}", "Autodesk.ADT.AecCustomPropertyManagement", assemblyName);
            m_resourceManager = new ResourceManager(resourceName, assembly);
         }
      }
	}
}
