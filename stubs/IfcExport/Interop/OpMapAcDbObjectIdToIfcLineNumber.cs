// Stand-in for the host IFC export module's OpMapAcDbObjectIdToIfcLineNumber: not the real host.
using System.Collections.Generic;
using Autodesk.Aec.Ifc.Common.Interface;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>The IFC line number each exported drawing object got; 0 for an object not exported.</summary>
    public class OpMapAcDbObjectIdToIfcLineNumber : ICleanable
    {
        private static readonly OpMapAcDbObjectIdToIfcLineNumber m_instance = new OpMapAcDbObjectIdToIfcLineNumber();
        private readonly Dictionary<ObjectId, ulong> m_map = new Dictionary<ObjectId, ulong>();

        public static OpMapAcDbObjectIdToIfcLineNumber GetInstance() => m_instance;

        public ulong this[ObjectId id]
        {
            get => m_map.TryGetValue(id, out var line) ? line : 0;
            set => m_map[id] = value;
        }

        public void Initialize() => m_map.Clear();
        public void Cleanup() => m_map.Clear();
    }
}
