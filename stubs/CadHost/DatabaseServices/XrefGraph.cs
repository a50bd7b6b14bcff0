// Stand-in for the host CAD program's XrefGraph: not the real host. Node 0 is the host drawing, then one node
// for each external-reference block of it.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class XrefGraph
    {
        private readonly List<XrefGraphNode> nodes = new List<XrefGraphNode>();

        internal void Add(XrefGraphNode node) => nodes.Add(node);

        public int NumNodes => nodes.Count;
        public XrefGraphNode GetXrefNode(int index) => nodes[index];
        public XrefGraphNode HostDrawing => nodes[0];
    }
}
