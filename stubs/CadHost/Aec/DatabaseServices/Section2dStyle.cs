// Stand-in for the host's Section2dStyle (Autodesk.Aec.DatabaseServices): not the real host.
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class Section2dStyle : AcDb.DBObject
    {
        public Section2dStyle() { }
        public LineWorkComponentCollection LineWorkComponents { get; } = new LineWorkComponentCollection();
        public LineWorkRuleCollection LineWorkRules { get; } = new LineWorkRuleCollection();
        private bool m_useObjectDisplayProperty;
        public bool UseObjectDisplayProperty { get => m_useObjectDisplayProperty; set { AssertWriteEnabled(); m_useObjectDisplayProperty = value; } }
    }
}
