// Stand-in for the host CAD program's graphics KernelDescriptor: not the real host. Holds the requirements.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.GraphicsSystem
{
    public class KernelDescriptor
    {
        private readonly List<ulong> requirements = new List<ulong>();
        public void addRequirement(ulong requirement) { if (!requirements.Contains(requirement)) requirements.Add(requirement); }
        public bool HasRequirement(ulong requirement) => requirements.Contains(requirement);
    }
}
