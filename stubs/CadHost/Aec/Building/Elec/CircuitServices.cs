// Stand-in for the building-systems layer's CircuitServices (circuit lookups): not the real host.
using Autodesk.Aec.Building.Elec.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.Elec
{
    public static class CircuitServices
    {
        /// <summary>The circuit the device is on (empty when none).</summary>
        public static ObjectIdCollection GetCircuitsOnDevice(ObjectId deviceId)
        {
            var ids = new ObjectIdCollection();
            if (deviceId.GetObject(OpenMode.ForRead) is Device d && d.CircuitId.IsValid && !d.CircuitId.IsErased) ids.Add(d.CircuitId);
            return ids;
        }

        /// <summary>The circuits of the drawing whose panel is this one.</summary>
        public static ObjectIdCollection GetCircuitsOnPanel(ObjectId panelId)
        {
            var ids = new ObjectIdCollection();
            foreach (var o in panelId.Database.AllObjects())
                if (o is Circuit c && !c.IsErased && c.PanelId == panelId) ids.Add(c.ObjectId);
            return ids;
        }
    }
}
