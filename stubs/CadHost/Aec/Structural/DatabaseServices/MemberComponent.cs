// Stand-in for the host's MemberComponent (Autodesk.Aec.Structural.DatabaseServices): not the real host.

namespace Autodesk.Aec.Structural.DatabaseServices
{
    public class MemberComponent
    {
        public MemberComponent() { }
        public MemberNodeComponent StartNode { get; set; } = new MemberNodeComponent();
        public MemberNodeComponent EndNode { get; set; } = new MemberNodeComponent();
        public double StartOffset { get; set; }
        public double EndOffset { get; set; }
    }
}
