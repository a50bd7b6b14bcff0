// Stand-in for the building-systems layer's catalog part entry: not the real host.
using System.Collections.Generic;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public class DataPartLookup
    {
        internal string Guid;
        internal string Name;
        internal Domain Domain;
        internal Type Type;
        internal bool Eccentric;
        internal BuiltInShape StartShape, EndShape;
        /// <summary>The part table's fields, and the values of constant lists.</summary>
        internal List<DataField> Fields = new List<DataField>();
        internal Dictionary<DataField, List<double>> Lists = new Dictionary<DataField, List<double>>();

        /// <summary>The shape of the part's end at the position (ShapePosition).</summary>
        public BuiltInShape GetShape(uint position) => position == (uint)ShapePosition.kEnd ? EndShape : StartShape;
    }
}
