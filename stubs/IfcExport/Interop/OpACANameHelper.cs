// Stand-in for the host IFC export module's OpACANameHelper: not the real host.
using System;
using System.Linq;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>Makes names valid as the building layer's style names (no characters it refuses).</summary>
    public class OpACANameHelper
    {
        private static readonly OpACANameHelper m_instance = new OpACANameHelper();
        private static readonly char[] Invalid = "<>/\\\":;?*|,=`".ToCharArray();
        public static OpACANameHelper GetInstance() => m_instance;

        public string convertToACAvalidString(Type type, string name) =>
            new string(name.Select(c => Invalid.Contains(c) ? '_' : c).ToArray()).Trim();
    }
}
