// Stand-in for the building-systems layer's part catalog query: not the real host.
using System.Collections.Generic;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public class DataQuery
    {
        internal readonly Dictionary<int, BuiltInShape> PortShapes = new Dictionary<int, BuiltInShape>();
        internal readonly Dictionary<int, ConnectionType> ConnectionTypes = new Dictionary<int, ConnectionType>();
        /// <summary>Size parameters in the order given: context, index (port), value.</summary>
        internal readonly List<KeyValuePair<KeyValuePair<Context, int>, double>> Sizes = new List<KeyValuePair<KeyValuePair<Context, int>, double>>();

        public Domain Domain { get; set; }
        public Type Type { get; set; }
        public QueryFlagState EccentricFlag { get; set; }
        public string PartGuid { get; set; }

        public void SetPortShape(int port, BuiltInShape shape) => PortShapes[port] = shape;
        public void SetConnectionType(int port, ConnectionType type) => ConnectionTypes[port] = type;
        public void AddSizeParameter(Context context, int index, double value) =>
            Sizes.Add(new KeyValuePair<KeyValuePair<Context, int>, double>(new KeyValuePair<Context, int>(context, index), value));

        /// <summary>The last value given for the context and index, or null.</summary>
        internal double? Size(Context context, int index)
        {
            double? v = null;
            foreach (var s in Sizes) if (s.Key.Key == context && s.Key.Value == index) v = s.Value;
            return v;
        }
    }
}
