// Stand-in for the host's MultiViewBlockViewDefinitionCollection (Autodesk.Aec.DatabaseServices): not the real host.
using System.Collections.Generic;

namespace Autodesk.Aec.DatabaseServices
{
    public class MultiViewBlockViewDefinitionCollection : List<MultiViewBlockViewDefinition>
    {
        public MultiViewBlockViewDefinitionCollection() { }
    }
}
