// Stand-in for the host's Space (Autodesk.Aec.Arch.DatabaseServices): not the real host. It keeps the number of
// zones it is attached to, which the ribbon reads (drawing text: "Space ZoneCount=2").

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class Space : Autodesk.Aec.DatabaseServices.Geo
    {
        private int zoneCount;
        public int ZoneCount { get => zoneCount; set { AssertWriteEnabled(); zoneCount = value; } }
    }
}
