// Stand-in for the building-design layer's list of display representation ids: not the real host.
using System.Collections.ObjectModel;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class DisplayRepresentationIdCollection : Collection<Autodesk.AutoCAD.DatabaseServices.ObjectId>
    {
    }
}
