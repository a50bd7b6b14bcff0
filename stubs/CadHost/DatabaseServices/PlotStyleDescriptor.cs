// Stand-in for the host CAD program's PlotStyleDescriptor (a plot style: by layer, by block or a named one): not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct PlotStyleDescriptor
    {
        public PlotStyleDescriptor(ObjectId id, PlotStyleNameType type) { PlotStyleNameId = id; Type = type; }
        public ObjectId PlotStyleNameId { get; }
        public PlotStyleNameType Type { get; }

        /// <summary>By layer, by block, the default, or the named style's id.</summary>
        public override string ToString() => Type == PlotStyleNameType.PlotStyleNameById ? PlotStyleNameId.ToString() : Type.ToString();
    }
}
