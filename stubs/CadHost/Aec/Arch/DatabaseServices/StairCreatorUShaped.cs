// Stand-in for the host's StairCreatorUShaped (Autodesk.Aec.Arch.DatabaseServices): not the real host.

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class StairCreatorUShaped : StairCreator
    {
        public StairCreatorUShaped() { }
        public bool Counterclockwise { get; set; }
    }
}
