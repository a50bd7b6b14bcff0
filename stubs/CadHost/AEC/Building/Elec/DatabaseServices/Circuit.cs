// Stand-in for the building-systems layer's electrical circuit: not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
    public class Circuit : DBObject
    {
        private ObjectId panelId;
        private string belongsToPanelName = "";

        /// <summary>The panel the circuit is connected to (null when it is not).</summary>
        public ObjectId PanelId { get => panelId; set { AssertWriteEnabled(); panelId = value; } }

        /// <summary>The name of the panel that owns the circuit.</summary>
        public string BelongsToPanelName { get => belongsToPanelName; set { AssertWriteEnabled(); belongsToPanelName = value; } }
    }
}
