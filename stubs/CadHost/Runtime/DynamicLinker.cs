// Stand-in for the host's DynamicLinker (Autodesk.AutoCAD.Runtime): not the real host.

namespace Autodesk.AutoCAD.Runtime
{
    public class DynamicLinker
    {
        public DynamicLinker() { }
        /// <summary>The language of the running product (1033: English, US).</summary>
        public int ProductLcid { get; set; } = 1033;
    }
}
