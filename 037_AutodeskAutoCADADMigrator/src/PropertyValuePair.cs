/*
 * Pairs a reflected member with the ObjectProps that wraps its value. CustomizationCompare
 * compares the PropertyInfo of pairs at the same position.
 */
using System.Reflection;

namespace Autodesk.AutoCAD.ADMigrator
{
    public class PropertyValuePair
    {
        public MemberInfo Name { get; set; }
        public ObjectProps PropertyInfo { get; set; }
        public PropertyValuePair(MemberInfo name, ObjectProps value)
        {
            this.Name = name;
            this.PropertyInfo = value;
        }
    }
}
