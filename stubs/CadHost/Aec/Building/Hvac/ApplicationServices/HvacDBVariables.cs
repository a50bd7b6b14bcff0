// Stand-in for the building-systems layer's HVAC drawing settings (one object in the named objects dictionary): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.Hvac.ApplicationServices
{
    public class HvacDBVariables : DBObject
    {
        private ObjectId defaultPartCatalogPreferenceStyle;

        /// <summary>The duct part catalog preference style used when a duct names none.</summary>
        public ObjectId DefaultPartCatalogPreferenceStyle
        {
            get => defaultPartCatalogPreferenceStyle;
            set { AssertWriteEnabled(); defaultPartCatalogPreferenceStyle = value; }
        }

        /// <summary>The drawing's settings object (NOD key "AECB_HVAC_VARIABLES"), made when asked for and absent.</summary>
        public static ObjectId GetInstance(Database db, bool createIfNotFound) =>
            Autodesk.Aec.ApplicationServices.DrawingSetupVariables.Instance<HvacDBVariables>(db, "AECB_HVAC_VARIABLES", createIfNotFound);
    }
}
