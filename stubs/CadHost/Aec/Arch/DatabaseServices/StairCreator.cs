// Stand-in for the host's StairCreator (Autodesk.Aec.Arch.DatabaseServices): not the real host.

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class StairCreator
    {
        public StairCreator() { }
    }
}
