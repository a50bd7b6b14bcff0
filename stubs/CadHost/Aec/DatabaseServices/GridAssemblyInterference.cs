// Stand-in for the host's GridAssemblyInterference (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public class GridAssemblyInterference : ImpObject
    {
        public GridAssemblyInterference() { }
    }
}
