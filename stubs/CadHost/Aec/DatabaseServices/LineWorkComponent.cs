// Stand-in for the host's LineWorkComponent (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public class LineWorkComponent
    {
        public LineWorkComponent() { }
        public short Id { get; set; }
        public string Name { get; set; }
    }
}
