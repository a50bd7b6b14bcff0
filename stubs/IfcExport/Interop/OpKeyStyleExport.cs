// Stand-in for the host IFC export module's OpKeyStyleExport: not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>Key of an exported style in the style cache: equal keys share one IFC type.</summary>
    public class OpKeyStyleExport
    {
        public OpKeyStyleExport(ObjectId styleId) { StyleId = styleId; }
        public ObjectId StyleId { get; }
        public override bool Equals(object obj) => obj is OpKeyStyleExport k && k.StyleId == StyleId;
        public override int GetHashCode() => StyleId.GetHashCode();
    }
}
