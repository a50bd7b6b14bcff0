using System.Collections;

namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// A property whose value is an unordered collection (ICollection but not IList): compared by
    /// matching items regardless of their order.
    /// </summary>
    public class CollectionProperty : ObjectProps
    {
        public CollectionProperty(string name, object obj)
            : base(name, obj)
        {
        }

        public CollectionProperty(object obj)
            : base(obj)
        {
        }

        public override string GetBriefString()
        {
            ICollection collection = TheObject as ICollection;
            return collection == null ? "" : TheObject.GetType().Name + " (" + collection.Count + ")";
        }
    }
}
