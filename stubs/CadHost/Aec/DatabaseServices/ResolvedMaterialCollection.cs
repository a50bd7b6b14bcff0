// Stand-in for the host's ResolvedMaterialCollection (Autodesk.Aec.DatabaseServices): not the real host.
using System.Collections.Generic;

namespace Autodesk.Aec.DatabaseServices
{
    public class ResolvedMaterialCollection : List<ResolvedMaterial>
    {
        public ResolvedMaterialCollection() { }
    }
}
