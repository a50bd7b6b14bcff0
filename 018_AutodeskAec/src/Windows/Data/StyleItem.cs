using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows.Data;

namespace Autodesk.Aec.Windows.Data
{
    /// <summary>
    /// One style of a style file (a drawing outside the current one): its name, the file's path, the
    /// style object and the object and style classes. The gallery shows it; the import command takes it.
    /// </summary>
    public class StyleItem : IStyleItem, IDataItem, INamedValue
    {
        public StyleItem(ObjectId objectId, string name, string fullPath, RXClass objectType, RXClass styleType)
        {
            ObjectId = objectId;
            Name = name;
            FullPath = fullPath;
            ObjectType = objectType;
            StyleType = styleType;
        }

        public ObjectId ObjectId { get; private set; }

        public string Name { get; private set; }

        public string FullPath { get; private set; }

        public RXClass ObjectType { get; private set; }

        public RXClass StyleType { get; private set; }
    }
}
