using System;
using System.Collections;

namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// Picks the ObjectProps kind of a value from its type: string-like first, then ordered lists,
    /// then unordered collections, then the host's customization objects; anything else is
    /// compared by its string form.
    /// </summary>
    public class ObjectPropsGenerator
    {
        public static ObjectProps GetObjectProps(Type type, object obj)
        {
            if (type == typeof(string) || type.IsPrimitive || type.IsEnum)
                return new StringLikeProperty(obj);
            if (typeof(IList).IsAssignableFrom(type))
                return new ListProperty(obj);
            if (typeof(ICollection).IsAssignableFrom(type))
                return new CollectionProperty(obj);
            if (type.Namespace == "Autodesk.AutoCAD.Customization")
                return new CustomizationProperty(obj);
            return new StringLikeProperty(obj);
        }
    }
}
