// Stand-in for the host CAD program's DBVisualStyle: not the real host. A named visual style, kept in the named
// objects dictionary's ACAD_VISUALSTYLE dictionary (text drawing: `DBVisualStyle Owner=<dict> Key=Realistic`).
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class DBVisualStyle : DBObject
    {
        public DBVisualStyle() { }
    }
}
