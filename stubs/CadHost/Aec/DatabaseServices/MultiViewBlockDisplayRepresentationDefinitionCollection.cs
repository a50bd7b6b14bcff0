// Stand-in for the host's MultiViewBlockDisplayRepresentationDefinitionCollection (Autodesk.Aec.DatabaseServices): not the real host.
using System.Collections.Generic;

namespace Autodesk.Aec.DatabaseServices
{
    public class MultiViewBlockDisplayRepresentationDefinitionCollection : List<MultiViewBlockDisplayRepresentationDefinition>
    {
        public MultiViewBlockDisplayRepresentationDefinitionCollection() { }
    }
}
