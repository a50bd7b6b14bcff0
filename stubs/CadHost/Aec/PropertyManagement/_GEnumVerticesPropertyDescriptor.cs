// Stand-in for the host's property framework (_GEnumVerticesPropertyDescriptor): not the real host.
// Its value is the list of the positions of the entity's vertex objects (the ids it enumerates).
using System.Collections;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement
{
    public class _GEnumVerticesPropertyDescriptor<TENTITY, TVERTEX> : SimplePropertyDescriptor
        where TENTITY : Entity, IEnumerable
        where TVERTEX : Vertex
    {
        public _GEnumVerticesPropertyDescriptor(string property, LocalizableString locName)
        {
            Name = property;
            DisplayName = locName.LocalText;
            Description = DisplayName;
            ValueProvider = this;
        }

        public override object getPropertyValue(object obj)
        {
            TENTITY entity = obj as TENTITY;
            if (entity == null) return null;
            ArrayList points = new ArrayList();
            foreach (object item in entity)
            {
                if (item is ObjectId id && id.GetObject(OpenMode.ForRead) is TVERTEX vertex)
                    points.Add(vertex.Position);
            }
            return points;
        }
    }
}
