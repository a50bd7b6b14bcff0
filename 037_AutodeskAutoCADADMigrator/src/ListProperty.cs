using System.Collections;

namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// A property whose value is an ordered list (IList): compared item by item, in order.
    /// </summary>
    public class ListProperty : ObjectProps
    {
        public ListProperty(string name, object obj)
            : base(name, obj)
        {
        }

        public ListProperty(object obj)
            : base(obj)
        {
        }

        public override string GetBriefString()
        {
            IList list = TheObject as IList;
            return list == null ? "" : TheObject.GetType().Name + " (" + list.Count + ")";
        }
    }
}
