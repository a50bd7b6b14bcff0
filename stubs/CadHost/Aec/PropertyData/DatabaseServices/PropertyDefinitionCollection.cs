// Stand-in for the host's PropertyDefinitionCollection (Autodesk.Aec.PropertyData.DatabaseServices): not the real host.
using System.Collections.Generic;

namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public class PropertyDefinitionCollection : List<PropertyDefinition>
    {
        public PropertyDefinitionCollection() { }
    }
}
