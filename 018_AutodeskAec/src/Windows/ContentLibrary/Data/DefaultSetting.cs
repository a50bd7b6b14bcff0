/*
 * A fallback setting that applies to every class on one side of the split made by
 * Utilites.IsMEPStyleClass; IsForACAObjects chooses the side.
 */
using System.Xml.Serialization;
using System.Windows.Markup;
using System.Xml.Linq;

namespace Autodesk.Aec.Windows.ContentLibrary.Data
{
    [ContentProperty("LibraryItems")]
    public class DefaultSetting : SettingBase, IContentLibrarySetting
    {
        /// <summary>
        /// XAML loading uses this constructor, so a Default without the property set counts as for
        /// ACA objects.
        /// </summary>
        public DefaultSetting() 
        { 
            this.IsForACAObjects = true; 
        }

        public DefaultSetting(bool bForACAStyle) 
        {
            this.IsForACAObjects = bForACAStyle; 
        }

        internal static DefaultSetting CreateFrom(XElement xElement, bool bIsForACAObjects)
        {
            return SettingBase.CreateFrom(xElement, (DefaultSetting setting) =>
            {
                setting.IsForACAObjects = bIsForACAObjects;
            });
        }

        /// <summary>
        /// With IsForACAObjects true, IsMEPObjectClass is false, so this matches the classes for
        /// which IsMEPStyleClass returns false.
        /// </summary>
        public bool isApplicableFor(string className)
        {
            return this.IsMEPObjectClass == Autodesk.Aec.Windows.Data.Utilites.IsMEPStyleClass(className);
        }

        public bool IsForACAObjects { get; set; }

        protected override bool IsMEPObjectClass
        {
            get { return !this.IsForACAObjects; }
        }
    }
}
