using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// A property whose value is a customization object: compared member by member through its
    /// public properties.
    /// </summary>
    public class CustomizationProperty : ObjectProps
    {
        public CustomizationProperty(string name, object obj)
            : base(name, obj)
        {
        }

        public CustomizationProperty(object obj)
            : base(obj)
        {
        }

        /// <summary>
        /// The public readable instance properties of the object, in declaration order, each
        /// described by the ObjectProps kind of its declared type.
        /// </summary>
        public List<PropertyValuePair> GetNameValuePairs()
        {
            List<PropertyValuePair> pairs = new List<PropertyValuePair>();
            if (TheObject == null)
                return pairs;
            foreach (PropertyInfo info in TheObject.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!info.CanRead || info.GetIndexParameters().Length > 0)
                    continue;
                ObjectProps props = ObjectPropsGenerator.GetObjectProps(info.PropertyType, info.GetValue(TheObject, null));
                props.Name = info.Name;
                pairs.Add(new PropertyValuePair(info, props));
            }
            return pairs;
        }

        /// <summary>
        /// The type name and the string-like members, e.g. "PopMenuItem ElementID=ID_Line Name=Line".
        /// </summary>
        public override string GetBriefString()
        {
            if (TheObject == null)
                return "null";
            StringBuilder brief = new StringBuilder(TheObject.GetType().Name);
            foreach (PropertyValuePair pair in GetNameValuePairs())
            {
                if (pair.PropertyInfo is StringLikeProperty && pair.PropertyInfo.TheObject != null)
                    brief.Append(" " + pair.PropertyInfo.Name + "=" + pair.PropertyInfo.ToString());
            }
            return brief.ToString();
        }
    }
}
