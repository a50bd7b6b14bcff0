/*
 * Provides helpers for the ribbon UI: finding a typed ancestor in a WPF visual tree, reading a
 * descriptor-exposed property with a fallback, and getting the COLORTHEME system variable binding.
 */
using Autodesk.AutoCAD.Windows.Data;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace Autodesk.Aec.UI.Ribbon
{
    public static class CommonUtils
    {
        
        /// <summary>
        /// The search starts at the parent, so obj itself is never returned. Returns the nearest
        /// match, or null when the root is reached.
        /// </summary>
        public static T GetVisualAncestor<T>(DependencyObject obj)
                                  where T : DependencyObject
        {
            T ancestor = null;
            DependencyObject parent = obj;
            while (ancestor == null && (parent = VisualTreeHelper.GetParent(parent)) != null) { ancestor = parent as T; }
            return ancestor;
        }


        /// <summary>
        /// Every failure returns fallbackValue, whether the source has no descriptor, the property
        /// is missing, the getter throws or the cast fails. The name lookup ignores case.
        /// </summary>
        public static T GetDynamicPropertySafely<T>(object source, string propertyName, T fallbackValue)
        {
            try
            {
                ICustomTypeDescriptor typeDescriptor = source as ICustomTypeDescriptor;
                if (typeDescriptor == null) return fallbackValue;

                PropertyDescriptorCollection properties = typeDescriptor.GetProperties();
                if (properties == null) return fallbackValue;

                PropertyDescriptor def = properties.Find(propertyName, true);
                if (def == null) return fallbackValue;

                return (T)def.GetValue(source);
            }
            catch
            {
                return fallbackValue;
            }
        }
        /// <summary>
        /// Looked up again on every get.
        /// </summary>
        public static SystemVariable ColorTheme
        {
            get
            {
                return Autodesk.AutoCAD.ApplicationServices.Application.UIBindings.SystemVariables["COLORTHEME"];
            }
        }
    }
}
