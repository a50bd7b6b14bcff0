/*
 * A setting tied to one object class by name. It applies only on an exact, case-sensitive match of
 * ClassName, and its IsMEPObjectClass comes from Utilites.IsMEPStyleClass on that name.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Markup;
using System.Xml.Linq;

namespace Autodesk.Aec.Windows.ContentLibrary.Data
{
    [ContentProperty("LibraryItems")]
    public class ObjectClassSetting : SettingBase, IContentLibrarySetting
    {
        public ObjectClassSetting()
        {}

        internal static ObjectClassSetting CreateFrom(XElement xElement)
        {
            return SettingBase.CreateFrom(xElement, (ObjectClassSetting setting) =>
            {
                // A missing name attribute throws here, which fails the enclosing load.
                setting.ClassName = xElement.Attribute("name").Value;
            });
        }

        public string ClassName { get; set; }

        public bool isApplicableFor(string className)
        {
            return string.Equals(this.ClassName, className);
        }

        protected override bool IsMEPObjectClass
        {
            get { return Autodesk.Aec.Windows.Data.Utilites.IsMEPStyleClass(this.ClassName); }
        }
    }
}
