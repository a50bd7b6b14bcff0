// Stand-in for the building-systems layer's duct part catalog preference style (which catalog part to use for which ends): not the real host.
using Autodesk.Aec.Building.DatabaseServices;

namespace Autodesk.Aec.Building.Hvac.DatabaseServices
{
    public class DuctPartCatalogPreferenceStyle : Autodesk.Aec.DatabaseServices.DictionaryRecord
    {
        private PartCatalogPreferenceCollection partCatalogPreferences = new PartCatalogPreferenceCollection();

        public PartCatalogPreferenceCollection PartCatalogPreferences
        {
            get => partCatalogPreferences;
            set { AssertWriteEnabled(); partCatalogPreferences = value; }
        }
    }
}
