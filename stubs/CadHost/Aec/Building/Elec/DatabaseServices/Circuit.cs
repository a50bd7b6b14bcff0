// Stand-in for the building-systems layer's electrical Circuit (a circuit of a panel): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
    public class Circuit : DBObject
    {
        private string alternateName = string.Empty, description = string.Empty;
        private ObjectId panelId;

        /// <summary>The circuit's name on its panel (e.g. "3").</summary>
        public string AlternateName { get => alternateName; set { AssertWriteEnabled(); alternateName = value ?? string.Empty; } }
        public string Description { get => description; set { AssertWriteEnabled(); description = value ?? string.Empty; } }
        public ObjectId PanelId { get => panelId; set { AssertWriteEnabled(); panelId = value; } }
    

        private string belongsToPanelName = "";

        /// <summary>The name of the panel that owns the circuit.</summary>
        public string BelongsToPanelName { get => belongsToPanelName; set { AssertWriteEnabled(); belongsToPanelName = value; } }
    }
}
