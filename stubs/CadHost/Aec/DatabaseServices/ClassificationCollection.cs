// Stand-in for the building-design layer's ClassificationCollection (the classifications of an object or
// style): not the real host.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class ClassificationCollection : Autodesk.AutoCAD.Runtime.DisposableWrapper
    {
        private readonly List<Autodesk.AutoCAD.DatabaseServices.ObjectId> ids = new List<Autodesk.AutoCAD.DatabaseServices.ObjectId>();

        public int Count => ids.Count;
        public Autodesk.AutoCAD.DatabaseServices.ObjectId this[int index] => ids[index];

        /// <summary>The classifications named by hex handles separated by commas or spaces (the drawing text's form).</summary>
        internal static ClassificationCollection FromHandles(Database db, string handles)
        {
            var c = new ClassificationCollection();
            if (db == null || string.IsNullOrEmpty(handles)) return c;
            foreach (var h in handles.Split(new[] { ',', ' ' }, System.StringSplitOptions.RemoveEmptyEntries))
                if (db.TryGetObjectId(new Handle(System.Convert.ToInt64(h, 16)), out var id)) c.ids.Add(id);
            return c;
        }
    }
}
