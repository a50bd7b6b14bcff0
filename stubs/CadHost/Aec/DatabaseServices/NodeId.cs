// Stand-in for the host's NodeId (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public class NodeId
    {
        public NodeId() { }
        public Autodesk.Aec.Structural.DatabaseServices.RelativeEnd RelativeEnd { get; set; }
        public short Index { get; set; }
    }
}
