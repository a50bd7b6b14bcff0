using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ExportLayout.Wrappers;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// Sorts the objects to export: custom objects are drawn (their drawn geometry is exported),
    /// everything else is cloned. Nothing is exploded by default.
    /// </summary>
    internal sealed class CloneClassifier
    {
        internal CloneClassifier()
        {
            ClonableObjects = new ObjectIdCollection();
            DrawableObjects = new ObjectIdCollection();
            ExlodableObjects = new ObjectIdCollection();
        }

        internal ObjectIdCollection ClonableObjects { get; private set; }
        internal ObjectIdCollection DrawableObjects { get; private set; }
        internal ObjectIdCollection ExlodableObjects { get; private set; }

        internal void Classify(ObjectIdCollection ids)
        {
            foreach (ObjectId id in ids)
            {
                if (id.IsNull || id.IsErased)
                {
                    continue;
                }
                if (DatabaseHelper.IsCustomObject(id))
                {
                    DrawableObjects.Add(id);
                }
                else
                {
                    ClonableObjects.Add(id);
                }
            }
        }
    }
}
