// Stand-in for the host's StairCreatorSpiral (Autodesk.Aec.Arch.DatabaseServices): not the real host.

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class StairCreatorSpiral : StairCreator
    {
        public StairCreatorSpiral() { }
        public bool Counterclockwise { get; set; }
    }
}
