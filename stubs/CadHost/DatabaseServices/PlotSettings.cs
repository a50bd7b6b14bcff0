// Stand-in for the host CAD program's PlotSettings: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class PlotSettings : DBObject
    {
        private bool modelType;

        public bool ModelType { get => modelType; set { AssertWriteEnabled(); modelType = value; } }
    }
}
